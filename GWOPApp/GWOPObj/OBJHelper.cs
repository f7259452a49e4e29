using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace GWOPObj
{
    /// <summary>
    /// Zapis i odczyt wniosku w pliku XML.
    /// </summary>
    public class OBJHelper
    {
        /// <summary>
        /// Wczytuje wniosek; z normalizuj ujednolica raz końce wierszy w tekstach. Plik, który nie
        /// jest wnioskiem, daje wyjątek z komunikatem dla użytkownika.
        /// </summary>
        public static CWniosek OtworzZXML(string fileName, bool normalizuj)
        {
            CWniosek wniosek;
            XmlSerializer serializer = new XmlSerializer(typeof(CWniosek));
            using (FileStream fs = File.OpenRead(fileName))
            using (XmlTextReader xr = new XmlTextReader(fs))
            {
                xr.XmlResolver = null;
                try
                {
                    wniosek = (CWniosek)serializer.Deserialize(xr);
                }
                catch (InvalidOperationException ex)
                {
                    throw new Exception("Plik " + fileName + " nie jest wnioskiem o płatność: "
                        + (ex.InnerException ?? ex).Message, ex);
                }
            }

            if (normalizuj)
                GWPBaseObj.Helper.NormalizeStrings(wniosek);

            return wniosek;
        }

        /// <summary>
        /// Zapisuje wniosek (UTF-8); z addSignature wpisuje SumaKontrolna: skrót MD5 (hex) pliku,
        /// jaki powstałby z pustą sumą kontrolną. Bez niego suma kontrolna jest pusta.
        /// </summary>
        public static void ZapiszDoXML(string fileName, CWniosek wniosek, bool addSignature)
        {
            wniosek.SumaKontrolna = "";
            if (addSignature)
            {
                using (MD5 md5 = MD5.Create())
                {
                    wniosek.SumaKontrolna = BitConverter.ToString(md5.ComputeHash(DoBajtow(wniosek))).Replace("-", "");
                }
            }

            File.WriteAllBytes(fileName, DoBajtow(wniosek));
        }

        private static byte[] DoBajtow(CWniosek wniosek)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CWniosek));
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    serializer.Serialize(writer, wniosek);
                }
                return ms.ToArray();
            }
        }
    }
}
