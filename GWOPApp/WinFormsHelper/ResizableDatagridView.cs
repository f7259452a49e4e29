/*
 * Grid that blocks editing of cells in listed columns or at listed positions by cancelling the
 * start of the edit. On every size change it stretches one chosen column to fill the width the
 * other visible columns leave free. Both behaviours read the public lists and indexes at event
 * time, so changes to them take effect on the next edit or resize.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WinFormsHelper
{
    /// <summary>
    /// Siatka, której jedna kolumna (ResizableColumnIndex) wypełnia wolną szerokość, a zablokowane
    /// kolumny (BlockedColumns) i komórki (BlockedCells) nie dają się edytować.
    /// </summary>
    public class ResizableDatagridView : DataGridView
    {
        private List<int> m_lBlockedColumns = new List<int>();

        public bool AllowToAddRowsOnPaste { get; set; }
        public bool AllowToResize { get; set; }
        public List<Point> BlockedCells { get; set; }
        /// <summary>
        /// The setter replaces null with an empty list so the Contains call in CzyZablokowana never
        /// meets null; BlockedCells has no such guard and is checked there.
        /// </summary>
        public List<int> BlockedColumns { get { return m_lBlockedColumns; } set { m_lBlockedColumns = value ?? new List<int>(); } }
        public int CurrentIndex { get; set; }
        public string ErrorMessage { get; set; }
        public string FilePath { get; set; }
        public bool MultiPasteCells { get; set; }
        public bool MultiPasteRows { get; set; }
        public string NazwaZadania { get; set; }
        public int PageSize { get; set; }
        public int ResizableColumnIndex { get; set; }
        public bool RowCopy { get; set; }
        public int RowsNumber { get; set; }
        public int StartWidth { get; set; }

        /// <summary>
        /// Komórka w zablokowanej kolumnie lub na liście BlockedCells (X = kolumna, Y = wiersz).
        /// </summary>
        public bool CzyZablokowana(int kolumna, int wiersz)
        {
            // With BlockedCells holding Point(2, 5), only column 2 of row 5 is blocked, while a 2
            // in BlockedColumns blocks every row.
            return m_lBlockedColumns.Contains(kolumna)
                || (BlockedCells != null && BlockedCells.Contains(new Point(kolumna, wiersz)));
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (CzyZablokowana(e.ColumnIndex, e.RowIndex))
            {
                e.Cancel = true;
                // Returning before the base call also skips the CellBeginEdit event, so handlers
                // never see a blocked edit.
                return;
            }
            base.OnCellBeginEdit(e);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            // Returns early when resizing is off or the index is out of range, so
            // Columns[ResizableColumnIndex] below cannot throw.
            if (!AllowToResize || ResizableColumnIndex < 0 || ResizableColumnIndex >= Columns.Count)
                return;

            // Counts the row header width and every other visible column; hidden columns take no
            // space.
            int szerokosc = RowHeadersVisible ? RowHeadersWidth : 0;
            foreach (DataGridViewColumn kolumna in Columns)
            {
                if (kolumna.Visible && kolumna.Index != ResizableColumnIndex)
                    szerokosc += kolumna.Width;
            }
            // A client width of 600 with 40 for headers and 300 for other columns leaves 258; if
            // StartWidth is 300, the column gets 300 instead, and it never drops below 5.
            int wolne = ClientSize.Width - szerokosc - 2;
            Columns[ResizableColumnIndex].Width = wolne > StartWidth ? wolne : System.Math.Max(StartWidth, 5);
        }
    }
}
