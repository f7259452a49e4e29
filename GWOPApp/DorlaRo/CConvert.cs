/*
 * Static helpers that convert between typed values and a fixed text format: dates as
 * year.month.day, decimals as whole hundredths, booleans as T or N, and NULL or empty text for
 * missing values. Each writer has a reader meant to reverse it, and StringToDate splits its input
 * using the shared SEPARATOR field.
 */
using System;
using System.ComponentModel;

namespace DorlaRo
{
    public static class CConvert
    {
        public static string DateToString( DateTime dtData )
        {
            // The year is padded to four digits and the month and day to two, joined by the dots
            // that StringToDate splits on.
            return String.Format( "{0:0000}.{1:00}.{2:00}", dtData.Year, dtData.Month, dtData.Day );
        }
        //---------------------------------------------------
        public static string NullableDateToString( DateTime? dtData )
        {
            if ( dtData == null )
                return "NULL";

            return DateToString( (DateTime) dtData );
        }
        /// <summary>
        /// Konwertuje napis postaci rrrr.mm.dd do daty
        /// </summary>
        /// <param name="wartosc"></param>
        /// <returns></returns>
        public static DateTime? StringToDate( string wartosc )
        {
            DateTime? retData = null;
            if (!string.IsNullOrEmpty(wartosc))
            {
                // Only the first three parts are read, and fewer than three make lista[2] fail
                // inside the try.
                string[] lista = wartosc.Split( SEPARATOR );
                try
                {
                    int nRok = Convert.ToInt32( lista[0] );
                    int nMiesiac = Convert.ToInt32( lista[1] );
                    int nDzien = Convert.ToInt32( lista[2] );

                    retData = new DateTime( nRok, nMiesiac, nDzien );
                }
                catch ( Exception exp )
                {
                    // Any failure, such as missing parts, non-numeric text or month 13, is
                    // rethrown as a plain Exception that keeps only the original message.
                    throw new Exception( "Błąd konwersji: " + exp.Message );
                }
            }
            else
                return null;

            return retData;
        }

        /// <summary>
        /// Any conversion failure yields default(T), so a failed parse looks the same as a parsed
        /// zero or null.
        /// </summary>
        public static T Parse<T>( string val )
        {
            T convertTo = default( T );

            // Get the TypeConverter for this type
            TypeConverter typeConverter = TypeDescriptor.GetConverter( typeof( T ) );

            try
            {
                // convert back to the type so we can return it.
                object result = typeConverter.ConvertFrom( val );

                return (T) result;

            }
            catch
            {
                return convertTo;
            }
        }

        public static DateTime? StringToNullableDate( string wartosc )
        {
            if ( wartosc == "NULL" || wartosc == "" )
                return null;

            return StringToDate( wartosc );
        }
        /// <summary>
        /// Konwersja decimal [zz,ggghh, itd ...] na napis - [zzggghh, itd ...]
        /// </summary>
        /// <param name="dWartosc"></param>
        /// <returns></returns>
        public static string DecimalToString( decimal dWartosc )
        {
            // The value is stored as whole hundredths, so 12.34 becomes "1234"; further digits are
            // rounded to the nearest integer with ties to even, so 0.125 becomes "12".
            return Convert.ToInt64( dWartosc * 100 ).ToString();
        }
        public static string NullableDecimalToString( decimal? dWartosc )
        {
            // A missing decimal is written as empty text, not as NULL the way dates are.
            if ( dWartosc == null )
                return "";

            return String.Format( "{0}", Convert.ToInt64( dWartosc * 100 ) );
        }
        public static decimal StringToDecimal( string wartosc )
        {
            // Reverses DecimalToString, so "1234" gives 12.34, while empty text throws.
            return Convert.ToDecimal( wartosc ) / 100;
        }
        public static decimal? StringToNullableDecimal( string wartosc )
        {
            if ( wartosc == "NULL" || wartosc == "" )
                return null;

            return Convert.ToDecimal( wartosc ) / 100;
        }
        public static uint? StringToNullableUInt( string wartosc )
        {
            if ( wartosc == "NULL" || wartosc == "" )
                return null;

            // Integer division drops the fraction, so "1299" gives 12.
            return Convert.ToUInt32( wartosc ) / 100;
        }
        /// <summary>
        /// Konstanta do podziału napisu na części
        /// </summary>
        public static char[] SEPARATOR = new char[] { '.' };
        /// <summary>
        /// Konwertuje string T\N do bool
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool StringToBool( string strValue )
        {
            // Only T or t gives true; any other text gives false, and a null string throws.
            if ( strValue.ToUpperInvariant() == "T" )
                return true;

            return false;
        }
        /// <summary>
        /// Konwertuje bool do string T\N
        /// </summary>
        /// <param name="bValue"></param>
        /// <returns></returns>
        public static string BoolToString( bool bValue )
        {
            if ( bValue )
                return "T";

            return "N";
        }
    }
}
