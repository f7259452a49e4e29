/*
 * Drives the main window through its menu. Each test gives a new CAppContext fresh dictionaries
 * and a fresh application, builds and shows a GWOPMain on it, clicks a menu item found by name and
 * checks the result. The window is closed in finally, so a failed assertion does not leave it open
 * for the next test.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GWOPApp.Forms;
using GWOPCtx;
using GWOPForms;
using GWOPObj;
using MinoZa;
using Xunit;

namespace GWOPApp.Tests
{
    public class GlowneOknoTests
    {
        private static GWOPMain OtworzOkno(CAppContext appCtx)
        {
            appCtx.Slowniki = new CSlowniki();
            appCtx.Wniosek = new CWniosek();
            GWOPMain okno = new GWOPMain(appCtx);
            okno.Show();
            return okno;
        }

        /// <summary>
        /// Only the drop-down items of each top-level menu entry are searched, one level deep.
        /// Single throws unless exactly one item has the name, so a renamed or duplicated item
        /// fails the test here rather than at the click.
        /// </summary>
        private static ToolStripItem Pozycja(GWOPMain okno, string nazwa)
        {
            return okno.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                       .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == nazwa);
        }

        [Fact]
        public void OknoGlowneMaMenuIOtwieraProjektZPrzyciskiemPaska()
        {
            CAppContext appCtx = new CAppContext();
            GWOPMain okno = OtworzOkno(appCtx);
            try
            {
                Assert.Equal(new[] { "miPlik", "miWskazniki", "miWniosek", "miPomoc" },
                             okno.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name).ToArray());

                Pozycja(okno, "miProjekt").PerformClick();

                // The opened form is found in the context's table of forms under its type's full
                // name, the same key used to look up its toolbar button.
                Projekt projekt = (Projekt)appCtx.htFormsDialogs[typeof(Projekt).ToString()];
                Assert.Same(okno, projekt.MdiParent);
                Assert.True(appCtx.GetButton(typeof(Projekt)).Checked);
            }
            finally
            {
                okno.Close();
            }
        }

        [Fact]
        public void ZapiszZMenuZapisujeWniosekDoJegoPliku()
        {
            CAppContext appCtx = new CAppContext();
            GWOPMain okno = OtworzOkno(appCtx);
            string plik = Path.GetTempFileName();
            try
            {
                appCtx.Wniosek.PROJEKT_PRIORYTET = "Priorytet VI Rynek pracy otwarty dla wszystkich";
                // FILE_NAME points the save at the temp file, and the priority text set above is
                // what the test then looks for in that file.
                appCtx.Wniosek.FILE_NAME = plik;

                Pozycja(okno, "miZapisz").PerformClick();

                Assert.False(appCtx.Wniosek.MODYFIKOWANO);
                Assert.Contains("Priorytet VI", File.ReadAllText(plik));
            }
            finally
            {
                okno.Close();
                // The temp file exists from GetTempFileName even if the save failed, so it is
                // deleted whatever happened.
                File.Delete(plik);
            }
        }
    }
}
