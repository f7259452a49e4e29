/*
 * Shows Tabela 7 in a separate dialog bound directly to the wniosek's visible and additional
 * Zal2_6 rows, so each edit changes those objects at once. Before building any control, the
 * constructor uses reflection to copy the properties named in KOLUMNY from every row into
 * m_dWartosci. When the dialog closes with any result other than OK, FormClosed writes that copy
 * back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GWOPCtx;
using GWOPObj;

namespace GWOPForms
{
    /// <summary>
    /// Tabela 7 w osobnym, większym oknie, na tych samych wierszach wniosku. OK zostawia zmiany;
    /// Anuluj przywraca wartości wierszy sprzed otwarcia okna.
    /// </summary>
    public class WskaznikiTabela7 : Form
    {
        /// <summary>
        /// Property names that are read and restored by reflection, in this order. Each one must be
        /// a public string property of CZal2_6Pozycja: a missing name makes GetProperty return null
        /// and the call throw, and a non-string property fails the cast.
        /// </summary>
        private static readonly string[] KOLUMNY = { "Nazwa", "WDW_Gui", "Mr_K_Gui", "Mr_M_Gui", "Mr_O_Gui",
                                                     "Mp_K_Gui", "Mp_M_Gui", "Mp_O_Gui", "SRW_Gui" };
        private CAppContext m_oAppCtx;
        /// <summary>
        /// Keyed by row object. A row that appears in both lists keeps the copy from the later
        /// loop.
        /// </summary>
        private Dictionary<CZal2_6Pozycja, string[]> m_dWartosci = new Dictionary<CZal2_6Pozycja, string[]>();
        private PostepRzeczowyTabela7 ctrlTabela7;
        private Panel pnlPrzyciski;
        private Button btnOK;
        private Button btnAnuluj;

        public WskaznikiTabela7(CAppContext appCtx)
        {
            m_oAppCtx = appCtx;
            // The copy is taken before the table control is bound, so it holds the values from
            // before any edit.
            foreach (CZal2_6Pozycja pozycja in appCtx.Wniosek.Pozycje_Zal2_6_TylkoWidoczne)
                m_dWartosci[pozycja] = Wartosci(pozycja);
            foreach (CZal2_6Pozycja pozycja in appCtx.Wniosek.Pozycje_Zal2_6_Dodatkowe)
                m_dWartosci[pozycja] = Wartosci(pozycja);

            this.ctrlTabela7 = new PostepRzeczowyTabela7();
            this.pnlPrzyciski = new Panel();
            this.btnOK = new Button();
            this.btnAnuluj = new Button();
            this.pnlPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlTabela7
            // 
            this.ctrlTabela7.Dock = DockStyle.Fill;
            this.ctrlTabela7.Name = "ctrlTabela7";
            this.ctrlTabela7.NewWindowsFlag = true;
            this.ctrlTabela7.Wniosek = appCtx.Wniosek;
            this.ctrlTabela7.Zal27PozycjeDataSource = appCtx.Wniosek.Pozycje_Zal2_6_TylkoWidoczne;
            this.ctrlTabela7.Zal27PozycjeDodatkoweDataSource = appCtx.Wniosek.Pozycje_Zal2_6_Dodatkowe;
            // 
            // btnOK, btnAnuluj
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(8, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnAnuluj.DialogResult = DialogResult.Cancel;
            this.btnAnuluj.Location = new Point(90, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Text = "Anuluj";
            // 
            // pnlPrzyciski
            // 
            this.pnlPrzyciski.Controls.Add(this.btnOK);
            this.pnlPrzyciski.Controls.Add(this.btnAnuluj);
            this.pnlPrzyciski.Dock = DockStyle.Bottom;
            this.pnlPrzyciski.Height = 36;
            // 
            // WskaznikiTabela7
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.ctrlTabela7);
            this.Controls.Add(this.pnlPrzyciski);
            this.Name = "WskaznikiTabela7";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tabela 7. Postęp rzeczowy";
            this.FormClosed += new FormClosedEventHandler(this.WskaznikiTabela7_FormClosed);
            this.pnlPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static string[] Wartosci(CZal2_6Pozycja pozycja)
        {
            // Returns values aligned with KOLUMNY: for example, index 0 holds Nazwa and index 8
            // holds SRW_Gui.
            return Array.ConvertAll(KOLUMNY, k => (string)typeof(CZal2_6Pozycja).GetProperty(k).GetValue(pozycja, null));
        }

        private void WskaznikiTabela7_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
                return;

            // Wartości są wpisywane w kolejności kolumn i tylko tam, gdzie się zmieniły, więc
            // kolumny wyliczane z poprzednich wracają same.
            foreach (KeyValuePair<CZal2_6Pozycja, string[]> para in m_dWartosci)
            {
                for (int i = 0; i < KOLUMNY.Length; i++)
                {
                    PropertyInfo pi = typeof(CZal2_6Pozycja).GetProperty(KOLUMNY[i]);
                    // String comparison by value. For example, if only Mr_K_Gui was edited, only
                    // index 2 is written back.
                    if ((string)pi.GetValue(para.Key, null) != para.Value[i])
                        pi.SetValue(para.Key, para.Value[i], null);
                }
            }
        }
    }
}
