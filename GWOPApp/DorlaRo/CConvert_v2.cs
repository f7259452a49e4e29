using System;

namespace DorlaRo
{
    /// <summary>
    /// Unlike CConvert, zero is written as an empty string and a missing value as "NULL", so empty
    /// and null stay distinct.
    /// </summary>
    public class CConvert_v2
    {
        public static decimal StringToDecimal( string wartosc )
        {
            // Empty text reads back as zero, matching DecimalToString.
            if ( wartosc == "" )
                return 0;

            return Convert.ToDecimal( Convert.ToDecimal( wartosc ) / 100 );
        }
        public static string DecimalToString( decimal m_dWartosc )
        {
            if ( m_dWartosc == 0 )
                return "";

            return String.Format( "{0}", Convert.ToInt64( m_dWartosc * 100 ) );
        }
        //---------------------------------------------------
        public static string NullableDecimalToString( decimal? m_dWartosc )
        {
            if ( m_dWartosc == null )
                return "NULL";

            // Zero maps to "" so that StringToNullableDecimal reads it back as 0, while null stays
            // "NULL".
            if ( m_dWartosc == 0 && m_dWartosc != null )
                return "";

            return String.Format( "{0}", Convert.ToInt64( m_dWartosc * 100 ) );
        }
        //---------------------------------------------------
        public static decimal? StringToNullableDecimal( string wartosc )
        {
            if ( wartosc == "NULL" )
                return null;

            if ( wartosc == "" )
                return 0;

            return Convert.ToDecimal( Convert.ToDecimal( wartosc ) / 100 );
        }
        //---------------------------------------------------
        public static string NullableDecimalPREC10ToString( decimal? m_dWartosc )
        {
            if ( m_dWartosc == null )
                return "NULL";

            if ( m_dWartosc == 0 && m_dWartosc != null )
                return "";

            // Scales by ten billion so up to ten decimal places survive, e.g. 1.5 becomes
            // "15000000000".
            return String.Format( "{0}", Convert.ToInt64( m_dWartosc * 10000000000 ) );
        }
        //---------------------------------------------------
        public static decimal? StringToNullableDecimalPREC10( string wartosc )
        {
            if ( wartosc == "NULL" )
                return null;

            if ( wartosc == "" )
                return 0;

            // Reverses the ten-billionths scaling, e.g. "15000000000" becomes 1.5.
            return Convert.ToDecimal( Convert.ToDecimal( wartosc ) / 10000000000 );
        }
        //---------------------------------------------------
        public static DateTime? StringToNullableDate( string wartosc )
        {
            // Empty text gives null for dates, whereas the number readers in this class turn it
            // into zero.
            if ( wartosc == "NULL" || wartosc == "" )
                return null;

            return CConvert.StringToDate( wartosc );
        }
        //---------------------------------------------------
        public static string NullableDateToString( DateTime? m_dtData )
        {
            if ( m_dtData == null )
                return "NULL";

            return CConvert.DateToString( (DateTime) m_dtData );
        }
        //---------------------------------------------------
        public static string NullableIntToString( int? m_nWartosc )
        {
            if ( m_nWartosc == null )
                return "NULL";

            // Zero is written as "" and read back as 0 by StringToNullableInt.
            if ( m_nWartosc == 0 && m_nWartosc != null )
                return "";

            return String.Format( "{0}", m_nWartosc );
        }
        //---------------------------------------------------
        public static int? StringToNullableInt( string wartosc )
        {
            if ( wartosc == "NULL" )
                return null;
            
            if ( wartosc == "" )
                return 0;

            return Convert.ToInt32( wartosc );
        }
        //---------------------------------------------------
    }
}
