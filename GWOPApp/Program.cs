/*
 * Starts the Windows Forms application with a context holding the dictionaries and a new empty
 * request. If the first argument names a file that opens, that request replaces the empty one.
 */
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
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, or it throws an
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            CAppContext appCtx = new CAppContext();
            appCtx.Slowniki = new CSlowniki();
            appCtx.Wniosek = new CWniosek();

            // Wniosek podany przy uruchomieniu (np. otwarty z menedżera plików).
            if (args.Length > 0)
            {
                CWniosek wniosek = COperacje.OtworzWniosek(args[0]);
                // A null result keeps the empty request, and the path is stored only on a request
                // that was actually loaded.
                if (wniosek != null)
                {
                    wniosek.FILE_NAME = args[0];
                    appCtx.Wniosek = wniosek;
                }
            }

            Application.Run(new Forms.GWOPMain(appCtx));
        }
    }
}
