/*
 * Filters dictionary tables by an element's string value and clears bound values that a grid could
 * not show, returning the old value through a ref parameter.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace MinoZa
{
    public static class CDictionariesUtils
    {

        /// <summary>
        /// Selects rows whose valuestr column matches WARTOSC_2 under LIKE; single quotes are
        /// doubled so a'b becomes a''b, and a null value becomes an empty string. A null element
        /// yields null.
        /// </summary>
        public static DataTable FiltrujPoKodzie(CSlownikElement slownik_element, CSlownik cSlownik)
        {
            if (slownik_element == null)
            {
                return null;
            }

            string valueStr = (slownik_element.WARTOSC_2 ?? "").Replace("'", "''");
            DataTable cSlownikDT = cSlownik.DataTable;

            DataRow[] dataRows =  cSlownikDT.Select(String.Format("valuestr like '{0}'", valueStr));
            return TalvoBex.Utils.TablicaDataRow2DataTable(cSlownikDT, dataRows);
        }

        /// <summary>
        /// WARTOSC_2 must have at least three dot-separated parts, the second and third numeric;
        /// these are reparsed to drop leading zeros and joined, so 1.02.03 gives 23, which is
        /// matched against the value column.
        /// </summary>
        public static DataTable FiltrujWskazniki(CSlownikElement slownik_element_dzialanie, CSlownik cSlownikWskazniki)
        {
            if (slownik_element_dzialanie == null)
            {
                return null;
            }
            string[] sItems = slownik_element_dzialanie.WARTOSC_2.Split('.');
            
            string strVal = Convert.ToInt16(sItems[1]).ToString() + Convert.ToInt16(sItems[2]).ToString();


            DataTable cSlownikDT = cSlownikWskazniki.DataTable;
            DataRow[] dataRows =  cSlownikDT.Select(String.Format("value = '{0}'", strVal));

            return  TalvoBex.Utils.TablicaDataRow2DataTable(cSlownikDT, dataRows);
            
        }

        /// <summary>
        /// Reads the bound object's property behind the failing cell into poprzednia_wartosc, then
        /// sets that property to an empty string.
        /// </summary>
        public static void PrzetwarzajWyjatekGrida_BrakElementuWSlowniku(DataGridViewDataErrorEventArgs e
                                          , DataGridView dataGridView
                                          , ref string poprzednia_wartosc)
        {
            


            // control name
            DataGridViewCell cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // column name
            DataGridViewColumn column = dataGridView.Columns[e.ColumnIndex];

            // object
            object item = dataGridView.Rows[e.RowIndex].DataBoundItem;

            // property
            string nazwa = column.DataPropertyName;

            // current value
            poprzednia_wartosc = TalvoBex.Utils.GetValue(ref item, nazwa);

            // ustawienie  pustej wartości obiektu
            TalvoBex.Utils.SetValidValue("", ref item, nazwa);
        }

    }


}
