using System;
using System.Windows.Forms;
using MinoZa;
using GWOPResources;

namespace LorlaFenEngine
{
    /// <summary>
    /// To jest okno pomocy
    /// </summary>
    public partial class Pomoc : Form
    {
        public Pomoc()
        {
            InitializeComponent();
        }

        public TextBox TextBoxHelp
        {
            get { return textBoxHelp; }
            set { textBoxHelp = value; }
        }

        /// <summary>
        /// Tu przekazujemy referencje do okna głównego
        /// </summary>
        /// <param name="parent"></param>
        public void Inicjuj(Form parent)
        {
        }

        /// <summary>
        /// Ustawia tekst pomocy w oknie
        /// </summary>
        /// <param name="p">Tekst pomocy</param>
        public void PokazPomoc(string p)
        {
            textBoxHelp.Text = p;
        }

        /// <summary>
        /// Jezeli glowne okno zamyka to musi zamknac pomoc bez pytania o nic
        /// W przeciwnym przypadku chowamy okno pomocy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pomoc_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Jezeli glowny formularz zamyka program - to nie pytaj o nic i zamknij
            m_bExitingApp = m_bExitingApp || e.CloseReason == CloseReason.FormOwnerClosing
                || e.CloseReason == CloseReason.WindowsShutDown || e.CloseReason == CloseReason.ApplicationExitCall;
            // Once m_bExitingApp is true it stays true, so every later close goes through. A close
            // caused by the owner form closing, a logoff or shutdown, or Application.Exit also sets it.
            if (m_bExitingApp)
                return;
            //W przeciwnym przypadku chowaj
            //Jezeli nie zamykasz i formularz jest aktywny - to chowaj go
            //a jezeli nie - to ignoruj
            if (!m_bExitingApp && m_bIsShown)
            {
                // Hiding and cancelling keeps this same instance alive, so the engine can go on
                // pushing help into it. When the window was not marked as shown, the close is not
                // cancelled.
                Hide();
                e.Cancel = true;
                m_bIsShown = false; //Ustaw, ze nie jest pokazana
                // Binding an empty element clears the text, so stale help is not seen when the
                // window is shown again.
                cSlownikElementBindingSource.DataSource = new CSlownikElement("", 0, "");
            }
        }

        /// <summary>
        /// Sposób zamykania okna pomocy z programu
        /// </summary>
        public void Zamknij()
        {
            // The flag must be set before Close, or FormClosing would hide the window instead of
            // closing it.
            m_bExitingApp = true;
            Close();
        }

        bool m_bIsShown = false;
        bool m_bExitingApp = false;

        private void Pomoc_Activated(object sender, EventArgs e)
        {
            // FormClosing reads this flag to choose between hiding and letting the close through.
            m_bIsShown = true;
        }

        internal void PokazPomocEx(CSlownikElement elem)
        {
            cSlownikElementBindingSource.DataSource = elem;
            // The false argument refreshes only the bound values, such as WARTOSC_2 shown in
            // textBoxHelp, and keeps the property schema.
            cSlownikElementBindingSource.ResetBindings(false);
        }

        private void Pomoc_Load(object sender, EventArgs e)
        {
            //Dane sie bindują - to jest ustawiane za kazdym wejsciem focus albo 
            //inną kontrolką..
            cSlownikElementBindingSource.DataSource = new CSlownikElement("", 0, "");
        }

        void Zapisz()
        {
            // This cast expects Load to have replaced the designer's type with a CSlownikElement
            // instance.
            CSlownikElement e = (CSlownikElement)cSlownikElementBindingSource.DataSource;
            if ( e.PARENT != null )
                e.PARENT.ZapiszDoXML (e.PARENT.NazwaPliku);
        }

        private void Pomoc_Deactivate(object sender, EventArgs e)
        {
        }
    }
}
