using System;
using System.Windows.Forms;
using GWOPCtx;
using GWOPObj;
using MinoZa;

namespace GWOPApp
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CAppContext appCtx = new CAppContext();
            appCtx.Slowniki = new CSlowniki();
            appCtx.Wniosek = new CWniosek();

            Application.Run(new Forms.GWOPMain(appCtx));
        }
    }
}
