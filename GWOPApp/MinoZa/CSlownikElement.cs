/*
 * Carries one dictionary entry whose name, string value and numeric value are serialized as the
 * name, valuestr and value attributes. NAZWA and WARTOSC_2 are ignored aliases of the same fields,
 * so each value is written once. PARENT stays unserialized and is set by CSlownik.DodajDoListy.
 */
using System;
using System.Xml.Serialization;

namespace MinoZa
{
	public class CSlownikElement
	{
		// referencja do słownika nadrzędnego
		[XmlIgnore()]
		public CSlownik PARENT = null;

		[XmlAttribute("name")]
		public String Nazwa = "";

        [XmlIgnore()]
        public String NAZWA
        {
            get { return Nazwa; }
            set { Nazwa = value; }
            
        }
        [XmlAttribute("valuestr")]
        public String WartoscS = "";

        [XmlIgnore()]
        public String WARTOSC_2
        {
            get { return WartoscS; }
            set { WartoscS = value; }

        }
        [XmlAttribute("value")]
		public Int32 Wartosc = 0;

		public CSlownikElement()
        { 
        }

        public CSlownikElement(String _Name,
									 Int32 _Value,
                                     String _ValueS
									)
		{
			Nazwa             = _Name;
			Wartosc           = _Value;
            WartoscS          = _ValueS;
		}
	}
}
