/*
 * Text conversions in which null, zero and other values each get their own form: null becomes
 * NULL, zero becomes an empty string, and other numbers become scaled integers. The readers
 * reverse this by mapping NULL to null and empty text to zero. Date handling is passed on to
 * CConvert.
 */
using System;

namespace DorlaRo
{
    public class CConvert_v2
    {
        public static decimal StringToDecimal( string wartosc )
        {
            if ( wartosc == "" )
                return 0;

            return Convert.ToDecimal( wartosc ) / 100;
        }
        public static string DecimalToString( decimal dWartosc )
        {
            // Zero is written as an empty string, which StringToDecimal reads back as 0.
            if ( dWartosc == 0 )
                return "";

            return String.Format( "{0}", Convert.ToInt64( dWartosc * 100 ) );
        }
        //---------------------------------------------------
        public static string NullableDecimalToString( decimal? dWartosc )
        {
            if ( dWartosc == null )
                return "NULL";

            if ( dWartosc == 0 )
                return "";

            // Null is checked before zero, so the three cases come out as "NULL", "" and, for
            // 12.34, "1234".
            return String.Format( "{0}", Convert.ToInt64( dWartosc * 100 ) );
        }
        //---------------------------------------------------
        public static decimal? StringToNullableDecimal( string wartosc )
        {
            if ( wartosc == "NULL" )
                return null;

            if ( wartosc == "" )
                return 0;

            return Convert.ToDecimal( wartosc ) / 100;
        }
        //---------------------------------------------------
        public static string NullableDecimalPREC10ToString( decimal? dWartosc )
        {
            if ( dWartosc == null )
                return "NULL";

            if ( dWartosc == 0 )
                return "";

            // Scales to ten decimal places, so 1.5 becomes "15000000000"; a magnitude beyond about
            // 922 million overflows Int64 and throws.
            return String.Format( "{0}", Convert.ToInt64( dWartosc * 10000000000 ) );
        }
        //---------------------------------------------------
        public static decimal? StringToNullableDecimalPREC10( string wartosc )
        {
            if ( wartosc == "NULL" )
                return null;

            if ( wartosc == "" )
                return 0;

            // Reverses the ten-place scaling, so "15000000000" gives 1.5.
            return Convert.ToDecimal( wartosc ) / 10000000000;
        }
        //---------------------------------------------------
        public static DateTime? StringToNullableDate( string wartosc )
        {
            if ( wartosc == "NULL" || wartosc == "" )
                return null;

            return CConvert.StringToDate( wartosc );
        }
        //---------------------------------------------------
        public static string NullableDateToString( DateTime? dtData )
        {
            if ( dtData == null )
                return "NULL";

            return CConvert.DateToString( (DateTime) dtData );
        }
        //---------------------------------------------------
        public static string NullableIntToString( int? nWartosc )
        {
            if ( nWartosc == null )
                return "NULL";

            if ( nWartosc == 0 )
                return "";

            // Integers are written without scaling, so 42 becomes "42".
            return String.Format( "{0}", nWartosc );
        }
        //---------------------------------------------------
        public static int? StringToNullableInt( string wartosc )
        {
            // NULL gives null and empty text gives 0, matching what NullableIntToString writes.
            if ( wartosc == "NULL" )
                return null;
            
            if ( wartosc == "" )
                return 0;

            return Convert.ToInt32( wartosc );
        }
        //---------------------------------------------------
    }
}
