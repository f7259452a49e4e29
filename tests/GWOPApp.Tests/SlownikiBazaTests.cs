/*
 * Integration tests for saving, deleting and loading dictionaries in a database, and for the SQL
 * and DBF settings windows. SerwerSqlFixture starts SqlServer.exe under mono on a free local port,
 * waits for its first output line, and exposes a SQL configuration pointing at it. xunit shares
 * that one fixture across all tests of SlownikiBazaTests and disposes it afterwards, which kills
 * the process. Tests therefore use separately named tables, written through ZapisanySlownik and
 * read back with Tabela. The settings test writes cfg.xml before opening a window and restores the
 * previous file afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

using LanraTro.Classes;
using LanraTro.Forms;
using MinoZa;
using Xunit;

namespace GWOPApp.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free port and stops it after the tests.
    /// </summary>
    public class SerwerSqlFixture : IDisposable
    {
        public readonly SQL Sql;
        private readonly Process m_oSerwer;

        public SerwerSqlFixture()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so the server process can take that port.
            TcpListener oWolny = new TcpListener(IPAddress.Loopback, 0);
            oWolny.Start();
            int port = ((IPEndPoint)oWolny.LocalEndpoint).Port;
            oWolny.Stop();
            string katalog = Path.GetDirectoryName(new Uri(typeof(SerwerSqlFixture).Assembly.CodeBase).LocalPath);
            m_oSerwer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(katalog, "SqlServer.exe") + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line, which serves as the signal that it is
            // ready.
            m_oSerwer.StandardOutput.ReadLine();
            // SERVER uses the host,port form. Usun_KasujeWskazaneWiersze turns the comma into a
            // colon to match TCP endpoints.
            Sql = new SQL { SERVER = "127.0.0.1," + port, USER = "sa", PASS = "sa", DB = "GWOP" };
        }

        public void Dispose()
        {
            // Runs once, after every test in the class, when xunit disposes the class fixture.
            m_oSerwer.Kill();
            m_oSerwer.Dispose();
        }
    }

    /// <summary>
    /// One fixture instance serves the whole class, so all tests share one server and must write to
    /// distinct table names.
    /// </summary>
    public class SlownikiBazaTests : IClassFixture<SerwerSqlFixture>
    {
        private readonly SQL m_oSql;

        public SlownikiBazaTests(SerwerSqlFixture serwer)
        {
            m_oSql = serwer.Sql;
        }

        private CSlownik ZapisanySlownik(string nazwa, params string[] nazwy)
        {
            CSlownik oSlownik = new CSlownik { NazwaSlownika = nazwa };
            // Each element starts with value 0 and WARTOSC_2 set to its name plus "!".
            // ZapiszDoBazy is expected to fill in the ids.
            oSlownik.ListaDoEdycji = nazwy.Select(n => new CSlownikElement(n, 0, n + "!")).ToList();
            oSlownik.ZapiszDoBazy(m_oSql);
            return oSlownik;
        }

        private DataRowCollection Tabela(string nazwa)
        {
            // The brackets make the table name read as one identifier.
            return m_oSql.SQLOper.ProvideDataSet("select * from [" + nazwa + "]").Tables[0].Rows;
        }

        [Fact]
        public void ZapiszDoBazy_NoweDostajaId_DrugiZapisZmienia()
        {
            // The apostrophe checks that names reach the table intact.
            CSlownik oSlownik = ZapisanySlownik("zapis", "O'Brien", "b");
            Assert.Equal(new[] { 1, 2 }, oSlownik.ListaDoEdycji.Select(e => e.Wartosc));

            oSlownik.ListaDoEdycji[1].WARTOSC_2 = "zmieniony";
            // Once the ids exist, a second save updates rows instead of inserting them, so the row
            // count stays 2.
            oSlownik.ZapiszDoBazy(m_oSql);

            DataRowCollection wiersze = Tabela("zapis");
            Assert.Equal(2, wiersze.Count);
            Assert.Equal("O'Brien", wiersze[0]["name"]);
            Assert.Equal("zmieniony", wiersze[1]["valuestr"]);
        }

        [Fact]
        public void Usun_KasujeWskazaneWiersze()
        {
            CSlownik oSlownik = ZapisanySlownik("usun", "a", "b", "c");
            // Deleting the first two of the ids 1, 2 and 3 leaves only the row with value 3.
            oSlownik.Usun(m_oSql, oSlownik.ListaDoEdycji.GetRange(0, 2));

            DataRowCollection wiersze = Tabela("usun");
            Assert.Single(wiersze);
            Assert.Equal(3, wiersze[0]["value"]);

            // Każde usunięcie oddaje połączenie do puli, więc następne nie otwiera nowego.
            oSlownik = ZapisanySlownik("usun20", Enumerable.Range(0, 20).Select(i => "e" + i).ToArray());
            oSlownik.Usun(m_oSql, oSlownik.ListaDoEdycji);
            Assert.Empty(Tabela("usun20"));
            // Counts established TCP connections whose remote endpoint equals the server's
            // host:port; 1 or 2 must remain after 20 deletes.
            Assert.InRange(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections().Count(c => c.State == TcpState.Established
                && c.RemoteEndPoint.ToString() == m_oSql.SERVER.Replace(',', ':')), 1, 2);
        }

        [Fact]
        public void DodajSlownik_WczytujeTabeleZBazy()
        {
            ZapisanySlownik("wczytaj", "a", "b");
            CSlowniki oSlowniki = new CSlowniki();
            // The name carries a schema and brackets. The assertion below expects the table's rows
            // to become elements with their id as Wartosc and their stored text as WARTOSC_2.
            oSlowniki.DodajSlownik("dbo.[wczytaj]", m_oSql.SQLOper);

            List<CSlownikElement> lista = oSlowniki.DajSlownik("dbo.[wczytaj]").ListaDoEdycji;
            Assert.Equal(new[] { "a|1|a!", "b|2|b!" }, lista.Select(e => e.NAZWA + "|" + e.Wartosc + "|" + e.WARTOSC_2));
        }

        [Theory]
        [InlineData(typeof(FormSQLParams), "sERVERTextBox", "127.0.0.1,1")]
        [InlineData(typeof(FormDBFParams), "dBTextBox", "/dbf")]
        public void OknoUstawien_PokazujeIZapisujeCfg(Type typOkna, string pole, string wczytana)
        {
            // The config file sits in SQLCfg next to the SQL assembly, the file SQL.OpenConfig is
            // expected to read.
            string plik = Path.Combine(Path.GetDirectoryName(typeof(SQL).Assembly.Location), "SQLCfg", "cfg.xml");
            // Under xunit's shadow copy the program's folder is the copy, which has no SQLCfg yet.
            Directory.CreateDirectory(Path.GetDirectoryName(plik));
            // Any existing config is kept here and written back in finally.
            string stary = File.Exists(plik) ? File.ReadAllText(plik) : null;
            try
            {
                new SQL { SERVER = "127.0.0.1,1", USER = "u", PASS = "p", DB = "d", DBF = "/dbf" }.SaveConfig(plik);
                BASE oOkno = (BASE)Activator.CreateInstance(typOkna);
                oOkno.Show();
                // Controls[pole] looks only at direct children of the window.
                TextBox oPole = (TextBox)oOkno.Controls[pole];
                Assert.Equal(wczytana, oPole.Text);

                oPole.Focus();
                oPole.Text = "nowa";
                Button oPrzycisk = (Button)oOkno.Controls["button1"];
                // Focus moves to the button before the click, as it would with a user's click.
                oPrzycisk.Focus();
                oPrzycisk.PerformClick();

                Assert.Equal(DialogResult.OK, oOkno.DialogResult);
                SQL oZapisany = SQL.OpenConfig();
                Assert.Equal(new[] { "u", "p", "d" }, new[] { oZapisany.USER, oZapisany.PASS, oZapisany.DB });
                // Only the edited field changes; USER, PASS and DB keep their saved values.
                Assert.Equal("nowa", pole == "dBTextBox" ? oZapisany.DBF : oZapisany.SERVER);
            }
            finally
            {
                if (stary == null) File.Delete(plik);
                else File.WriteAllText(plik, stary);
            }
        }
    }
}
