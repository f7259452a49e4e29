// Stand-in for Microsoft SQL Server, as far as LanraTro.Classes.SQLHelper (System.Data.SqlClient)
// uses it for the dictionaries kept in the database (MinoZa.CSlownik.ZapiszDoBazy and Usun,
// MinoZa.CSlowniki.DodajSlownik). It speaks TDS 7.4 on 127.0.0.1:<port> without TLS (PRELOGIN
// answers ENCRYPT_NOT_SUP), takes any login, and runs SQL batches of these forms only:
//   [dbo].[OM_InsertDictElem] 'dict', 'name', 'valuestr'     -> one row: the new id
//   [dbo].[OM_UpdateDictElem] id, 'dict', 'name', 'valuestr'
//   [dbo].[OM_DeleteDictElem] 'dict', id
//   select * from [dbo].[dict]                               -> value (int), name, valuestr
// (an id may be written as a number or as a string; '' escapes a quote). Each dictionary is a
// table kept in memory, created by its first insert; its ids count up like an identity column.
// Anything else gets a TDS ERROR token. Start: mono SqlServer.exe <port>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStub
{
    class Tabela
    {
        public int Nastepny = 1;
        public List<object[]> Wiersze = new List<object[]>();
    }

    class BladSql : Exception
    {
        public int Numer;
        public BladSql(int numer, string tekst) : base(tekst) { Numer = numer; }
    }

    class Program
    {
        static Dictionary<string, Tabela> m_dTabele = new Dictionary<string, Tabela>(StringComparer.OrdinalIgnoreCase);

        static void Main(string[] args)
        {
            TcpListener oListener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            oListener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + args[0]);
            while (true)
            {
                TcpClient oKlient = oListener.AcceptTcpClient();
                new Thread(() => Obsluz(oKlient)) { IsBackground = true }.Start();
            }
        }

        static void Obsluz(TcpClient oKlient)
        {
            using (oKlient)
            {
                try
                {
                    NetworkStream s = oKlient.GetStream();
                    byte typ;
                    byte[] dane;
                    while ((dane = CzytajKomunikat(s, out typ)) != null)
                    {
                        MemoryStream ms = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(ms, Encoding.Unicode);
                        if (typ == 0x12) Prelogin(w);
                        else if (typ == 0x10) Login(w, dane);
                        else if (typ == 0x01) Wsad(w, Encoding.Unicode.GetString(dane, BitConverter.ToInt32(dane, 0), dane.Length - BitConverter.ToInt32(dane, 0)));
                        else if (typ == 0x06) Done(w, 0xFD, 0x20, 0, 0);
                        else { Blad(w, 4002, "Unsupported TDS message type " + typ); Done(w, 0xFD, 0x02, 0, 0); }
                        Wyslij(s, ms.ToArray());
                    }
                }
                catch (IOException) { }
            }
        }

        /// <summary>
        /// Joins the packets of one message (up to the one with the EOM status bit).
        /// </summary>
        static byte[] CzytajKomunikat(Stream s, out byte typ)
        {
            MemoryStream ms = new MemoryStream();
            byte[] naglowek = new byte[8];
            typ = 0;
            do
            {
                if (!Czytaj(s, naglowek)) return null;
                typ = naglowek[0];
                byte[] b = new byte[(naglowek[2] << 8 | naglowek[3]) - 8];
                if (!Czytaj(s, b)) return null;
                ms.Write(b, 0, b.Length);
            } while ((naglowek[1] & 1) == 0);
            return ms.ToArray();
        }

        static bool Czytaj(Stream s, byte[] b)
        {
            for (int n = 0, k; n < b.Length; n += k)
                if ((k = s.Read(b, n, b.Length - n)) <= 0) return false;
            return true;
        }

        /// <summary>
        /// Sends a tabular result (type 4) in packets of at most 4096 bytes, the last one with EOM.
        /// </summary>
        static void Wyslij(Stream s, byte[] dane)
        {
            // The packet size the client asks for in LOGIN7 is never read. Replies always go out
            // in packets of at most 4096 bytes and no packet-size ENVCHANGE is sent, whereas SQL
            // Server answers the login with the packet size it settled on.
            byte nr = 1;
            for (int i = 0; i == 0 || i < dane.Length; i += 4088)
            {
                int n = Math.Min(4088, dane.Length - i);
                byte[] p = new byte[n + 8];
                p[0] = 0x04;
                p[1] = (byte)(i + n >= dane.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                // Header bytes 4 and 5, the session id, stay zero here, while SQL Server fills in
                // the SPID of the connection.
                p[6] = nr++;
                Array.Copy(dane, i, p, 8, n);
                s.Write(p, 0, p.Length);
            }
        }

        /// <summary>
        /// Options VERSION, ENCRYPTION (NOT_SUP: no TLS, not even for the login), INSTOPT, MARS (off).
        /// </summary>
        static void Prelogin(BinaryWriter w)
        {
            w.Write(new byte[] { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
                15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 });
        }

        /// <summary>
        /// Any user and password are accepted; the database named in LOGIN7 becomes current.
        /// </summary>
        static void Login(BinaryWriter w, byte[] login)
        {
            // The database name from LOGIN7 is echoed in the ENVCHANGE without any check, so every
            // name logs in. SQL Server instead fails the login with error 4060 when the requested
            // database cannot be opened.
            string baza = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), 2 * BitConverter.ToUInt16(login, 70));
            byte[] env = Tekst(x => { x.Write((byte)1); BVarchar(x, baza); BVarchar(x, "master"); });
            w.Write((byte)0xE3);
            w.Write((ushort)env.Length);
            w.Write(env);
            byte[] ack = Tekst(x => { x.Write((byte)1); x.Write(new byte[] { 0x74, 0, 0, 0x04 }); BVarchar(x, "SqlServer stand-in"); x.Write(new byte[] { 15, 0, 0x07, 0xD0 }); });
            w.Write((byte)0xAD);
            w.Write((ushort)ack.Length);
            w.Write(ack);
            Done(w, 0xFD, 0, 0, 0);
        }

        static void Wsad(BinaryWriter w, string sql)
        {
            try
            {
                List<string> t = Tokeny(sql);
                int i = 0;
                if (t[0].Equals("exec", StringComparison.OrdinalIgnoreCase) || t[0].Equals("execute", StringComparison.OrdinalIgnoreCase)) i++;
                if (i == 0 && t[0].Equals("select", StringComparison.OrdinalIgnoreCase))
                {
                    if (t.Count < 4 || t[1] != "*" || !t[2].Equals("from", StringComparison.OrdinalIgnoreCase)) throw Skladnia(t.Count > 1 ? t[1] : "select");
                    i = 3;
                    string tabela = Nazwa(t, ref i);
                    Koniec(t, i);
                    lock (m_dTabele)
                    {
                        List<object[]> wiersze = DajTabele(tabela, false).Wiersze;
                        Wyniki(w, new[] { "value", "name", "valuestr" }, wiersze);
                        Done(w, 0xFD, 0x10, 0xC1, wiersze.Count);
                    }
                    return;
                }
                string proc = Nazwa(t, ref i);
                List<string> arg = new List<string>();
                while (i < t.Count && t[i] != ";")
                {
                    if (arg.Count > 0 && t[i++] != ",") throw Skladnia(t[i - 1]);
                    int liczba;
                    if (i >= t.Count || !(t[i].StartsWith("'") || int.TryParse(t[i], out liczba))) throw Skladnia(i < t.Count ? t[i] : proc);
                    arg.Add(t[i].StartsWith("'") ? t[i].Substring(1) : t[i]);
                    i++;
                }
                Koniec(t, i);
                int ile;
                ushort polecenie;
                lock (m_dTabele) ile = Procedura(w, proc, arg, out polecenie);
                Done(w, 0xFF, 0x11, polecenie, ile);
                w.Write((byte)0x79);
                w.Write(0);
                Done(w, 0xFE, 0, 0xE0, 0);
            }
            catch (BladSql ex)
            {
                Blad(w, ex.Numer, ex.Message);
                Done(w, 0xFD, 0x02, 0, 0);
            }
        }

        /// <summary>
        /// Runs one of the three dictionary procedures; returns the count of rows it touched and
        /// the kind of its last statement (select of the new id, update, delete).
        /// </summary>
        static int Procedura(BinaryWriter w, string proc, List<string> arg, out ushort polecenie)
        {
            int[] liczbaArg = { 3, 4, 2 };
            int nr = Array.FindIndex(new[] { "OM_InsertDictElem", "OM_UpdateDictElem", "OM_DeleteDictElem" }, p => p.Equals(proc, StringComparison.OrdinalIgnoreCase));
            if (nr < 0) throw new BladSql(2812, "Could not find stored procedure '" + proc + "'.");
            if (arg.Count != liczbaArg[nr]) throw new BladSql(8144, "Procedure or function " + proc + " has a wrong number of arguments specified.");
            polecenie = new ushort[] { 0xC1, 0xC5, 0xC4 }[nr];
            if (nr == 0)
            {
                Tabela tab = DajTabele(arg[0], true);
                object[] nowy = { tab.Nastepny++, arg[1], arg[2] };
                tab.Wiersze.Add(nowy);
                Wyniki(w, new[] { "id" }, new List<object[]> { new object[] { nowy[0] } });
                return 1;
            }
            Tabela t = DajTabele(arg[nr == 1 ? 1 : 0], false);
            int id;
            if (!int.TryParse(arg[nr == 1 ? 0 : 1], out id)) throw new BladSql(8114, "Error converting data type varchar to int.");
            if (nr == 2) return t.Wiersze.RemoveAll(r => (int)r[0] == id);
            List<object[]> doZmiany = t.Wiersze.FindAll(r => (int)r[0] == id);
            foreach (object[] r in doZmiany)
            {
                r[1] = arg[2];
                r[2] = arg[3];
            }
            return doZmiany.Count;
        }

        static Tabela DajTabele(string nazwa, bool utworz)
        {
            Tabela tab;
            if (!m_dTabele.TryGetValue(nazwa, out tab))
            {
                if (!utworz) throw new BladSql(208, "Invalid object name '" + nazwa + "'.");
                m_dTabele[nazwa] = tab = new Tabela();
            }
            return tab;
        }

        /// <summary>
        /// Splits a batch into words, numbers, single punctuation marks, [names] and 'strings' (the
        /// last two given as their opening mark and the text with ]] or '' undone).
        /// </summary>
        static List<string> Tokeny(string sql)
        {
            List<string> t = new List<string>();
            for (int i = 0; i < sql.Length;)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == 'N' && i + 1 < sql.Length && sql[i + 1] == '\'') c = sql[++i];
                if (c == '\'' || c == '[')
                {
                    char z = c == '[' ? ']' : '\'';
                    StringBuilder sb = new StringBuilder(c.ToString());
                    int poczatek = i;
                    for (i++; ; i += 2)
                    {
                        int j = sql.IndexOf(z, i);
                        if (j < 0) throw new BladSql(105, "Unclosed quotation mark after the character string '" + sql.Substring(poczatek + 1) + "'.");
                        sb.Append(sql, i, j - i);
                        i = j;
                        if (j + 1 >= sql.Length || sql[j + 1] != z) break;
                        sb.Append(z);
                    }
                    i++;
                    t.Add(sb.ToString());
                    continue;
                }
                int k = i;
                while (k < sql.Length && (char.IsLetterOrDigit(sql[k]) || sql[k] == '_' || sql[k] == '-' && k == i)) k++;
                if (k == i) k++;
                t.Add(sql.Substring(i, k - i));
                i = k;
            }
            if (t.Count == 0) throw Skladnia("");
            return t;
        }

        /// <summary>
        /// Reads name or dbo.name (each part bracketed or not) and returns the name.
        /// </summary>
        static string Nazwa(List<string> t, ref int i)
        {
            string nazwa = Czesc(t, i++);
            if (i < t.Count && t[i] == ".")
            {
                string schemat = nazwa;
                nazwa = Czesc(t, i + 1);
                i += 2;
                if (!schemat.Equals("dbo", StringComparison.OrdinalIgnoreCase)) throw new BladSql(208, "Invalid object name '" + schemat + "." + nazwa + "'.");
            }
            return nazwa;
        }

        static string Czesc(List<string> t, int i)
        {
            if (i < t.Count && t[i].StartsWith("[")) return t[i].Substring(1);
            if (i < t.Count && (char.IsLetter(t[i][0]) || t[i][0] == '_')) return t[i];
            throw Skladnia(i < t.Count ? t[i] : t[i - 1]);
        }

        static void Koniec(List<string> t, int i)
        {
            if (i < t.Count && t[i] == ";") i++;
            if (i < t.Count) throw Skladnia(t[i]);
        }

        static BladSql Skladnia(string przy)
        {
            return new BladSql(102, "Incorrect syntax near '" + przy.TrimStart('\'', '[') + "'.");
        }

        /// <summary>
        /// COLMETADATA and ROW tokens: one int column "id", or the table's value (int), name and
        /// valuestr (nvarchar(4000)).
        /// </summary>
        static void Wyniki(BinaryWriter w, string[] kolumny, List<object[]> wiersze)
        {
            w.Write((byte)0x81);
            w.Write((ushort)kolumny.Length);
            foreach (string k in kolumny)
            {
                w.Write(0);
                w.Write((ushort)1);
                if (k == "value" || k == "id") w.Write(new byte[] { 0x26, 4 });
                else w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                BVarchar(w, k);
            }
            foreach (object[] r in wiersze)
            {
                w.Write((byte)0xD1);
                w.Write((byte)4);
                w.Write((int)r[0]);
                for (int i = 1; i < r.Length; i++)
                {
                    w.Write((ushort)(2 * ((string)r[i]).Length));
                    w.Write(Encoding.Unicode.GetBytes((string)r[i]));
                }
            }
        }

        static void Done(BinaryWriter w, byte token, ushort status, ushort polecenie, long ile)
        {
            w.Write(token);
            w.Write(status);
            w.Write(polecenie);
            w.Write(ile);
        }

        static void Blad(BinaryWriter w, int numer, string tekst)
        {
            byte[] b = Tekst(x => { x.Write(numer); x.Write((byte)1); x.Write((byte)16); x.Write((ushort)tekst.Length); x.Write(Encoding.Unicode.GetBytes(tekst)); BVarchar(x, "stand-in"); BVarchar(x, ""); x.Write(1); });
            w.Write((byte)0xAA);
            w.Write((ushort)b.Length);
            w.Write(b);
        }

        static void BVarchar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        static byte[] Tekst(Action<BinaryWriter> pisz)
        {
            MemoryStream ms = new MemoryStream();
            pisz(new BinaryWriter(ms, Encoding.Unicode));
            return ms.ToArray();
        }
    }
}
