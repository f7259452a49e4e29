/*
 * Converts line endings in the string properties of an object graph through reflection, and
 * defines two base classes for XML-serialised data. CWniosekBase carries checksum, print status,
 * version and application metadata, written as XML attributes plus one element. Its runtime-only
 * flags and file name are kept out of the XML. CWniosekChildBase adds an ID element and a PARENT
 * link to a CWniosekBase.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace GWPBaseObj
{
    public static class Helper
    {
        // Converts line endings in all writable string properties, recursing into list items
        public static void NormalizeStrings(object obj)
        {
            if (obj == null)
            {
                return;
            }

            // GetProperties returns properties only, so public fields such as PARENT are never
            // followed by this recursion.
            foreach (PropertyInfo prop in obj.GetType().GetProperties())
            {
                if (prop.CanWrite && prop.PropertyType == typeof(string))
                {
                    // A property whose getter or setter throws is skipped by the empty catch and
                    // left unchanged.
                    try
                    {
                        string s = prop.GetValue(obj, null) as string;
                        if (s != null)
                        {
                            // For example "a\nb" becomes "a\r\nb"; a second call would give
                            // "a\r\r\nb", so run it once per object.
                            prop.SetValue(obj, s.Replace("\n", "\r\n"), null);
                        }
                    }
                    catch
                    { }
                }

                // This checks every property, not just writable ones, so lists exposed through
                // read-only properties still have their items normalised. Indexers, such as a
                // string's characters or a list's items, need arguments and are skipped.
                if (prop.GetIndexParameters().Length > 0)
                    continue;
                // A null or non-list value yields null here, and recursion only happens for IList
                // values.
                IList list = prop.GetValue(obj, null) as IList;
                if (list != null)
                {
                    foreach (object o in list)
                    {
                        NormalizeStrings(o);
                    }
                }
            }
        }
    }

    //PARENT-CHILD
    public class CWniosekChildBase
    {
        /// <summary>
        /// XmlIgnore keeps the back-reference out of the XML, so a deserialised child has a null
        /// PARENT until code sets it.
        /// </summary>
        [XmlIgnore]
        public  CWniosekBase	PARENT;
        private string m_strID = "";
        [XmlElement("ID")]
			public	string ID { get { return 	m_strID  ; }set { 	m_strID 	= value;}}
    }
    
    //BASE
    [Serializable]
    public	class	CWniosekBase	
    {	
        
        private string m_strSumaKontrolna =  "";
        private string m_strFileName = "";
        /// <summary>
        /// The static STATUS_WYDRUKU_PROBNY is initialised before any instance exists, so new
        /// objects start with that status unless the static is reassigned first.
        /// </summary>
        private string m_strStatusWydruku = STATUS_WYDRUKU_PROBNY;
        private string m_strAPPWersja = "5.3.2";    
        private string m_strSCHWersja = string.Empty;
        private string m_strApp = "";
            
        /// <summary>
        /// Starts true and is never serialised, so freshly deserialised objects also report as
        /// modified.
        /// </summary>
        private bool m_MODYFIKOWANO = true;

        public static string STATUS_WYDRUKU_PROBNY = "wydruk próbny";
		public CWniosekBase()	
    {

    }
    
    private bool m_binstytucjePosredniczaceFlag = false;
				[XmlIgnore]
        public bool InstytucjePosredniczaceFlag
        {
            get { return m_binstytucjePosredniczaceFlag; }
            set { m_binstytucjePosredniczaceFlag = value; }
        }
        
        private bool m_WskaznikiPOKLWczytano = false;
				[XmlIgnore]
        public bool WskaznikiPOKLWczytano
        {
            get { return m_WskaznikiPOKLWczytano; }
            set { m_WskaznikiPOKLWczytano = value; }
        }
        
private bool	m_bZalacznik2Flag; [XmlAttribute("FLAGA_ZALACZNIK2")]				public bool FLAGA_ZALACZNIK2 {get { return m_bZalacznik2Flag; }set { m_bZalacznik2Flag = value; }}
[XmlAttribute("KONTROLA")]          public string SumaKontrolna { get { return m_strSumaKontrolna ; } set { m_strSumaKontrolna = value; } }
				[XmlIgnore]          public	string FILE_NAME{ get {return		m_strFileName;}set {		m_strFileName		=value;}}								
[XmlAttribute("STATUS_WYDRUKU")]          public	string STATUS_WYDRUKU{ get {return		m_strStatusWydruku;}set {		m_strStatusWydruku		=value;}}								
[XmlAttribute("APP_WERSJA")]              public	string APP_WERSJA{ get {return		m_strAPPWersja;}set {		m_strAPPWersja		=value;}}								
/// <summary>
/// Unlike the neighbouring metadata, the schema version is written as a child element rather than
/// an attribute.
/// </summary>
[XmlElement("SCHEMAT_WERSJA")]             public	string SCHEMAT_WERSJA{ get {return		m_strSCHWersja;} set {		m_strSCHWersja		=value;}}								
[XmlAttribute("APLIKACJA")]               public	string APLIKACJA{ get { return	m_strApp; } set {	m_strApp	=value;}}									
				[XmlIgnore]          public	bool MODYFIKOWANO {get { return m_MODYFIKOWANO; }set { m_MODYFIKOWANO = value; }}
    }//class CWniosekBase
}//namespace
