using System;
using System.Collections;
using System.Windows.Forms;
using GWOPCtx.Utils;
using GWOPObj;
using MinoZa;

namespace GWOPCtx
{
    /// <summary>
    /// Przycisk paska narzędzi okna głównego, który odpowiada danemu typowi formularza.
    /// </summary>
    public delegate ToolStripButton GetButtonDelegate(Type formType);

    /// <summary>
    /// Kontekst aplikacji: okno główne, otwarte formularze, bieżący wniosek i słowniki.
    /// </summary>
    public class CAppContext
    {
        private Form m_oMainFormReference = null;
        private Hashtable m_htFormsDialogs = new Hashtable();
        private CTempCtrl m_oTempCtrl = new CTempCtrl();
        private CWniosek m_oWniosek = null;
        private CSlowniki m_oSlowniki = null;

        public GetButtonDelegate GetButton = null;

        public Form MainFormReference { get { return m_oMainFormReference; } set { m_oMainFormReference = value; } }
        public Hashtable htFormsDialogs { get { return m_htFormsDialogs; } set { m_htFormsDialogs = value; } }
        public CTempCtrl TempCtrl { get { return m_oTempCtrl; } set { m_oTempCtrl = value; } }
        public CWniosek Wniosek { get { return m_oWniosek; } set { m_oWniosek = value; } }
        public CSlowniki Slowniki { get { return m_oSlowniki; } set { m_oSlowniki = value; } }
    }
}
