/*
 * Two static helpers. One opens a file with the program the system associates with it. The other
 * uses ExcelDataReader to read every sheet of a binary .xls workbook into its sheet name plus rows
 * of cell text. That name-and-rows list is the shape LoadingForm's transfer steps consume.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ExcelDataReader;

namespace GWOP2Excel
{
    public class Helper
    {
        /// <summary>
        /// Otwiera plik programem, który system przypisał do jego rozszerzenia (pod Linuksem przez xdg-open).
        /// </summary>
        public static void OtworzDokument(string fileName)
        {
            // On Unix the path is passed to xdg-open in quotes so that spaces survive; elsewhere
            // Process.Start is given the file name itself.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + fileName + "\"");
            else
                Process.Start(fileName);
        }

        /// <summary>
        /// Czyta wszystkie arkusze pliku .xls: nazwa arkusza i jego wiersze jako teksty komórek.
        /// </summary>
        public static List<KeyValuePair<string, List<string[]>>> WczytajArkusze(string fileName)
        {
            List<KeyValuePair<string, List<string[]>>> arkusze = new List<KeyValuePair<string, List<string[]>>>();

            using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(fs))
            {
                // do/while because the reader starts positioned on the first sheet; each sheet
                // yields one entry, even when it has no rows.
                do
                {
                    List<string[]> wiersze = new List<string[]>();
                    while (reader.Read())
                    {
                        string[] wiersz = new string[reader.FieldCount];
                        for (int i = 0; i < wiersz.Length; i++)
                            wiersz[i] = Convert.ToString(reader.GetValue(i));
                        wiersze.Add(wiersz);
                    }
                    arkusze.Add(new KeyValuePair<string, List<string[]>>(reader.Name, wiersze));
                } while (reader.NextResult());
            }

            return arkusze;
        }
    }
}
