using System;
using System.Data;
using System.Reflection;

namespace TalvoBex
{
    public class Utils
    {
        /// <summary>
        /// Nowa tabela o schemacie dt z kopiami podanych wierszy.
        /// </summary>
        public static DataTable TablicaDataRow2DataTable(DataTable dt, DataRow[] rows)
        {
            DataTable wynik = dt.Clone();
            foreach (DataRow row in rows)
            {
                wynik.ImportRow(row);
            }
            return wynik;
        }

        /// <summary>
        /// Wartość właściwości property obiektu jako tekst; "" gdy jest pusta.
        /// </summary>
        public static string GetValue(ref object obj, string property)
        {
            PropertyInfo pi = obj.GetType().GetProperty(property);
            object value = pi.GetValue(obj, null);
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// Ustawia właściwość property obiektu na value, przekształconą do typu właściwości.
        /// </summary>
        public static void SetValidValue(string value, ref object obj, string property)
        {
            PropertyInfo pi = obj.GetType().GetProperty(property);
            Type typ = pi.PropertyType;
            object wartosc = value;
            if (typ != typeof(string))
                wartosc = value.Length == 0 ? (typ.IsValueType ? Activator.CreateInstance(typ) : null) : Convert.ChangeType(value, typ);
            pi.SetValue(obj, wartosc, null);
        }
    }
}
