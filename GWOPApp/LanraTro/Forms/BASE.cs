/*
 * Shared base for the settings dialogs: subclasses load a SQL object into m_oSQL and bind it, and
 * SAVE writes it to the same SQLCfg\cfg.xml path that OpenConfig reads, then closes the dialog.
 */
using System.Windows.Forms;
using System.Reflection;
using System.IO;

using LanraTro.Classes;

namespace LanraTro.Forms
{
    public partial class BASE : Form
    {
        protected SQL m_oSQL;

        public SQL SQL
        {
            get { return m_oSQL; }
            set { m_oSQL = value; }
        }

        public BASE()
        {
            InitializeComponent();
            // Any close that does not go through SAVE reports Cancel to a ShowDialog caller.
            DialogResult = DialogResult.Cancel;
        }

        protected string GetAppPathSave()
        {
            string strApp = Assembly.GetExecutingAssembly().Location;
            strApp = Path.GetDirectoryName(strApp) + "\\SQLCfg\\cfg.xml";

            return strApp;
        }

        protected void SAVE()
        {
            string filename=GetAppPathSave();

            m_oSQL.SaveConfig(filename);

            DialogResult = DialogResult.OK;
            Close();
        }


    }
}
