using System;
using System.IO;
using System.IO.Compression;
using System.Xml;
using GWOPObj;

namespace GWOPImpExp
{
    /// <summary>
    /// Import wniosku aplikacyjnego z Generatora Wniosków Aplikacyjnych, zapisanego jako:
    /// &lt;WNIOSEK_APLIKACYJNY&gt;&lt;PROJEKT_PRIORYTET/&gt;&lt;PROJEKT_DZIALANIE/&gt;&lt;WSKAZNIK NAZWA="" WDW="" TYP="" KM_ND=""/&gt;...&lt;/WNIOSEK_APLIKACYJNY&gt;
    /// (TYP: Integer, Decimal albo Percent; KM_ND="true" dla wskaźnika bez podziału na kobiety i mężczyzn).
    /// </summary>
    public class GWAImport
    {
        /// <summary>
        /// Tworzy nowy wniosek z pliku XML wniosku aplikacyjnego albo z pliku ZIP zawierającego
        /// taki XML. Zwraca null, gdy plik nie jest wnioskiem aplikacyjnym.
        /// </summary>
        public static CWniosek ImportWnioskuAplikacyjnegoXML_or_Zip(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                using (FileStream fs = File.OpenRead(fileName))
                {
                    // plik ZIP zaczyna się od "PK"
                    if (fs.ReadByte() == 'P' && fs.ReadByte() == 'K')
                    {
                        fs.Position = 0;
                        using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Read))
                        {
                            foreach (ZipArchiveEntry entry in zip.Entries)
                            {
                                if (entry.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                                {
                                    using (Stream s = entry.Open())
                                    {
                                        doc.Load(s);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        fs.Position = 0;
                        doc.Load(fs);
                    }
                }
            }
            catch (XmlException)
            {
                return null;
            }
            catch (InvalidDataException)
            {
                return null;
            }

            if (doc.DocumentElement == null || doc.DocumentElement.Name != "WNIOSEK_APLIKACYJNY")
            {
                return null;
            }

            CWniosek wniosek = new CWniosek();
            wniosek.PROJEKT_PRIORYTET = doc.DocumentElement.SelectSingleNode("PROJEKT_PRIORYTET")?.InnerText ?? "";
            wniosek.PROJEKT_DZIALANIE = doc.DocumentElement.SelectSingleNode("PROJEKT_DZIALANIE")?.InnerText ?? "";
            foreach (XmlElement el in doc.DocumentElement.SelectNodes("WSKAZNIK"))
            {
                KSIController.DajPozycje(wniosek, el.GetAttribute("NAZWA"), el).WDW_Gui = el.GetAttribute("WDW");
            }
            return wniosek;
        }
    }
}
