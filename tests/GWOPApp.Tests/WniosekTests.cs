/*
 * Tests for opening, saving, checking and calculating a claim (CWniosek) read from the
 * Dane/wniosek.xml fixture. Kontekst rereads the fixture on every call, so a test can change its
 * claim without affecting the others. Some tests work through the main window and the Projekt
 * dialog. Others reach the private SprawdzWniosek by reflection, or set row properties by name to
 * check parsing and formatting rules. Round-trip tests write to temporary files and delete them at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using GWOPApp.Forms;
using GWOPCtx;
using GWOPForms;
using GWOPObj;
using MinoZa;
using OMErrorHelper;
using Xunit;
using T6 = GWOPObj.CWniosek.TypeOfRow6;

namespace GWOPApp.Tests
{
    public class WniosekTests
    {
        /// <summary>
        /// Builds a fixture path from the test assembly's folder: three levels up, then into Dane.
        /// CodeBase is a URI, so it goes through Uri.LocalPath to become a file system path.
        /// </summary>
        private static string Dane(string plik)
        {
            return Path.Combine(Path.GetDirectoryName(new Uri(typeof(WniosekTests).Assembly.CodeBase).LocalPath), "../../../Dane", plik);
        }

        /// <summary>
        /// Each call builds a new context with fresh dictionaries and a newly opened fixture claim,
        /// so changes made by one test never reach another.
        /// </summary>
        private static CAppContext Kontekst()
        {
            CAppContext ctx = new CAppContext();
            ctx.Slowniki = new CSlowniki();
            ctx.Wniosek = OBJHelper.OtworzZXML(Dane("wniosek.xml"), true);
            return ctx;
        }

        [Fact]
        public void OtworzWniosek_ZmienPriorytet_ZapiszIOtworzPonownie()
        {
            CAppContext ctx = Kontekst();
            string plik = Path.GetTempFileName();
            using (GWOPMain main = new GWOPMain(ctx))
            {
                // Opening through COperacje registers the Projekt dialog in ctx.htFormsDialogs
                // under its full type name, which is how the next line finds it.
                COperacje.OtworzWniosek(Dane("wniosek.xml"), ctx, main);
                Projekt projekt = (Projekt)ctx.htFormsDialogs[typeof(Projekt).ToString()];
                // The fixture opens with one error recorded on Projekt's label7, and with two rows
                // in each of tables 6 and 8.
                Assert.Equal("label7", projekt.OError.ControlName);
                Assert.Equal(2, ctx.Wniosek.Pozycje_Zal2_6.Count);
                Assert.Equal(2, ctx.Wniosek.Pozycje_Zal2_8.Count);

                ComboBox cbPriorytet = (ComboBox)projekt.Controls.Find("cbPriorytet", true)[0];
                ComboBox cbDzialanie = (ComboBox)projekt.Controls.Find("cbDzialanie", true)[0];
                Assert.Equal(ctx.Wniosek.PROJEKT_DZIALANIE, cbDzialanie.Text);
                // Picking another priority clears the claim's action and reloads cbDzialanie with
                // that priority's two actions; index 1 is the action checked after reloading.
                cbPriorytet.SelectedIndex = cbPriorytet.FindStringExact("Priorytet VII Promocja integracji społecznej");
                Assert.Equal("", ctx.Wniosek.PROJEKT_DZIALANIE);
                Assert.Equal(2, cbDzialanie.Items.Count);
                cbDzialanie.SelectedIndex = 1;
                // The claim is saved without a checksum, and the dialog is closed before the using
                // block disposes the main window.
                COperacje.ZapiszWniosek(plik, ref ctx, false);
                projekt.Close();
            }

            // Reopening from the temporary file means the asserts check what was written to disk:
            // priority, action, and row 1 of table 6 keeping percent mode, KM_ND and 60%.
            CWniosek wniosek = COperacje.OtworzWniosek(plik);
            Assert.Equal("Priorytet VII Promocja integracji społecznej", wniosek.PROJEKT_PRIORYTET);
            Assert.Equal("7.2 Przeciwdziałanie wykluczeniu i wzmocnienie sektora ekonomii społecznej", wniosek.PROJEKT_DZIALANIE);
            Assert.Equal(T6.Percent, wniosek.Pozycje_Zal2_6[1].Row.Mode);
            Assert.True(wniosek.Pozycje_Zal2_6[1].Row.KM_ND);
            Assert.Equal("60%", wniosek.Pozycje_Zal2_6[1].Mp_O_Gui);
            File.Delete(plik);

            // Normalizacja po otwarciu schodzi w listy; napis w liście (indeksator znaków) jej nie przerywa.
            CZal2_6Pozycja p = new CZal2_6Pozycja { Nazwa = "a\nb" };
            // NormalizeStrings goes into the List inside the Tuple; the plain string "x" ahead of
            // p must not stop it, and p's lone \n becomes \r\n.
            GWPBaseObj.Helper.NormalizeStrings(Tuple.Create(new List<object> { "x", p }));
            Assert.Equal("a\r\nb", p.Nazwa);
        }

        [Fact]
        public void ZapiszWniosek_ZSumaKontrolna()
        {
            CAppContext ctx = Kontekst();
            string zSuma = Path.GetTempFileName(), bezSumy = Path.GetTempFileName();
            // Passing true writes the checksum into the file, in the KONTROLA attribute that the
            // next lines check.
            COperacje.ZapiszWniosek(zSuma, ref ctx, true);
            string suma = OBJHelper.OtworzZXML(zSuma, false).SumaKontrolna;
            // 32 uppercase hex digits, which is the length of an MD5 hash written without
            // separators.
            Assert.Matches("^[0-9A-F]{32}$", suma);
            Assert.Contains("KONTROLA=\"" + suma + "\"", File.ReadAllText(zSuma));

            // Suma jest skrótem tego samego wniosku zapisanego bez sumy.
            COperacje.ZapiszWniosek(bezSumy, ref ctx, false);
            // Hashes the bytes of the same claim saved without a checksum. BitConverter gives
            // "AB-CD-…", so the dashes are removed before comparing.
            using (MD5 md5 = MD5.Create())
                Assert.Equal(suma, BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(bezSumy))).Replace("-", ""));
            File.Delete(zSuma);
            File.Delete(bezSumy);
        }

        [Theory]
        [InlineData("To nie jest wniosek")]
        [InlineData("<Slownik nazwa=\"priorytety\" />")]
        public void OtworzZXML_PlikNieJestWnioskiem(string tresc)
        {
            // Two inputs must be rejected: plain text, and well-formed XML whose root is a
            // dictionary element. ThrowsAny accepts any exception type as long as the message
            // contains the expected phrase.
            string plik = Path.GetTempFileName();
            File.WriteAllText(plik, tresc);
            Exception ex = Assert.ThrowsAny<Exception>(() => OBJHelper.OtworzZXML(plik, true));
            Assert.Contains("nie jest wnioskiem o płatność", ex.Message);
            File.Delete(plik);
        }

        [Fact]
        public void SprawdzWniosek_UstawiaStatusWydruku()
        {
            // SprawdzWniosek is private and static, so it is found by reflection. The args array
            // holds the claim and a null second argument.
            MethodInfo sprawdz = typeof(COperacje).GetMethod("SprawdzWniosek", BindingFlags.NonPublic | BindingFlags.Static);
            CWniosek wniosek = Kontekst().Wniosek;
            object[] args = new object[] { wniosek, null };
            sprawdz.Invoke(null, args);
            // The unchanged fixture passes the check and leaves the print status empty.
            Assert.Equal("", wniosek.STATUS_WYDRUKU);

            // Blanking the action and row 0's Mp_K is enough to switch the status to the
            // trial-print constant.
            wniosek.PROJEKT_DZIALANIE = "";
            wniosek.Pozycje_Zal2_6[0].Mp_K_Gui = "";
            sprawdz.Invoke(null, args);
            Assert.Equal(GWPBaseObj.CWniosekBase.STATUS_WYDRUKU_PROBNY, wniosek.STATUS_WYDRUKU);

            List<CError> bledy = new List<CError>();
            // The public Sprawdz adds errors to the list in a fixed order: the action combo on
            // Projekt first, then table 6's grid on Zalacznik2Form, each text starting with
            // "WNIOSEK - Brak".
            CWniosek.Sprawdz(wniosek, null, typeof(Projekt), null, null, null, null, null, typeof(Zalacznik2Form), ref bledy);
            Assert.Equal(new[] { "cbDzialanie", "dg_6" }, bledy.ConvertAll(b => b.ControlName));
            Assert.Equal(new[] { typeof(Projekt), typeof(Zalacznik2Form) }, bledy.ConvertAll(b => b.TypeForm));
            Assert.All(bledy, b => Assert.StartsWith("WNIOSEK - Brak", b.ErrorDecription));
        }

        /// <summary>
        /// Each case sets a string property by name on a row with the given mode and KM_ND.
        /// Expected output examples: "2.50" in Decimal mode reads back as "2,5", and "12" in
        /// Percent mode as "12%". With KM_ND set, an empty Mr_K reads "Nie dotyczy" and "3" is
        /// refused.
        /// </summary>
        [Theory]
        [InlineData(T6.Integer, false, "Mr_K_Gui", "12", "12")]
        [InlineData(T6.Integer, false, "Mp_K_Gui", "-4", "-4")]
        [InlineData(T6.Integer, false, "Mr_K_Gui", "1,5", null)]
        [InlineData(T6.Integer, false, "WDW_Gui", "abc", null)]
        [InlineData(T6.Integer, false, "WDW_Gui", "5%", null)]
        [InlineData(T6.Decimal, false, "WDW_Gui", "2.50", "2,5")]
        [InlineData(T6.Percent, false, "Mr_O_Gui", "12", "12%")]
        [InlineData(T6.Integer, true, "Mr_O_Gui", "7", "7")]
        [InlineData(T6.Integer, true, "Mr_K_Gui", "", "Nie dotyczy")]
        [InlineData(T6.Integer, true, "Mr_K_Gui", "3", "!Nie dotyczy")]
        public void Tabela7_WartosciKomorek(T6 mode, bool kmNd, string wlasciwosc, string wpis, string wynik)
        {
            CZal2_6Pozycja p = new CZal2_6Pozycja();
            p.Row.Mode = mode;
            p.Row.KM_ND = kmNd;
            PropertyInfo pi = typeof(CZal2_6Pozycja).GetProperty(wlasciwosc);
            // A null expected value means the entry is rejected with any message. A value starting
            // with "!" means rejected with a message containing the rest of that value.
            if (wynik == null || wynik.StartsWith("!"))
            {
                // Setting through reflection wraps the setter's exception in
                // TargetInvocationException, so the Row6Exception is taken from InnerException.
                Exception ex = Assert.Throws<TargetInvocationException>(() => pi.SetValue(p, wpis, null)).InnerException;
                Assert.IsType<CWniosek.Row6Exception>(ex);
                // For null, Substring(1) of "!" is "", which every message contains, so that case
                // checks only the exception type.
                Assert.Contains((wynik ?? "!").Substring(1), ex.Message);
            }
            else
            {
                pi.SetValue(p, wpis, null);
                Assert.Equal(wynik, pi.GetValue(p, null));
            }
        }

        [Theory]
        [InlineData(T6.Integer, false, "Mr_K_Gui", true)]
        [InlineData(T6.Integer, false, "Mr_O_Gui", false)]
        [InlineData(T6.Percent, false, "Mp_O_Gui", true)]
        [InlineData(T6.Decimal, true, "Mp_M_Gui", false)]
        [InlineData(T6.Decimal, true, "Mp_O_Gui", true)]
        [InlineData(T6.Integer, false, "SRW_Gui", false)]
        public void Tabela7_EdytowalneKomorki(T6 mode, bool kmNd, string wlasciwosc, bool edytowalna)
        {
            CZal2_6Pozycja.CRow6 row = new CZal2_6Pozycja.CRow6();
            row.Mode = mode;
            row.KM_ND = kmNd;
            // The integer and decimal checks are true only for editable cells: Integer mode gives
            // integers, Percent and Decimal give decimals. O columns stay closed except Mp_O in
            // Percent or Decimal mode, and SRW is closed here.
            Assert.Equal(edytowalna, row.IsEditable(wlasciwosc));
            Assert.Equal(edytowalna && mode == T6.Integer, row.IsInteger(wlasciwosc));
            Assert.Equal(edytowalna && mode != T6.Integer, row.IsDecimal(wlasciwosc));
        }

        [Fact]
        public void Tabela7_OgolemISRW()
        {
            // With K = 20 and M empty, O stays empty. Once M = 30, O is computed as 50, and the
            // hand-typed "1" does not replace it.
            CZal2_6Pozycja p = new CZal2_6Pozycja();
            p.Mp_K_Gui = "20";
            Assert.Equal("", p.Mp_O_Gui);
            p.Mp_M_Gui = "30";
            p.Mp_O_Gui = "1";
            Assert.Equal("50", p.Mp_O_Gui);
            p.WDW_Gui = "200";
            p.WyliczSRW();
            // 50 of 200 gives "25,00"; WDW = 0 gives "Nie dotyczy" instead of a division.
            Assert.Equal("25,00", p.SRW_Gui);
            p.WDW_Gui = "0";
            p.WyliczSRW();
            Assert.Equal("Nie dotyczy", p.SRW_Gui);
            p.UstawNieOkreslono();
            p.WyliczSRW();
            Assert.Equal("Nie określono", p.WDW_Gui);
            Assert.Equal("Nie określono", p.SRW_Gui);
        }

        [Fact]
        public void Tabela8_WyliczaneKolumny()
        {
            // The expected values come from the fixture's two table 8 rows. The second row covers
            // the "Nie dotyczy" and "Nie określono" outputs.
            CWniosek wniosek = Kontekst().Wniosek;
            CZal2_8Pozycja p1 = wniosek.Pozycje_Zal2_8[0], p2 = wniosek.Pozycje_Zal2_8[1];
            Assert.Equal(new[] { "20", "10", "60%", "40%", "50%", "100%" },
                new[] { p1.ZakonczylyO, p1.KontynuujaO, p1.EfektywnoscK, p1.EfektywnoscM, p1.EfektywnoscO, p1.StopienRealizacjiWskaznika });
            Assert.Equal(new[] { "25%", "Nie dotyczy", "Nie określono" }, new[] { p2.EfektywnoscK, p2.EfektywnoscM, p2.StopienRealizacjiWskaznika });
            // Called directly rather than by reflection, so the Row6Exception arrives unwrapped.
            Assert.Throws<CWniosek.Row6Exception>(() => p1.ZakonczylyK = "x");
            p1.UstawWartoscDocelowaNieokreslona();
            Assert.Equal("Nie określono", p1.StopienRealizacjiWskaznika);

            // User rows are numbered after the two standard rows, as 3 and 4. Deleting the first
            // one renumbers the remaining row to "3".
            wniosek.Zal2_8_Uzytkownika_Dodaj();
            wniosek.Zal2_8_Uzytkownika_Dodaj();
            wniosek.Zal2_8_Uzytkownika_Usuń(wniosek.Pozycje_Zal2_8_Uzytkownika[0]);
            Assert.Equal("3", wniosek.Pozycje_Zal2_8_Uzytkownika[0].Lp);
        }
    }
}
