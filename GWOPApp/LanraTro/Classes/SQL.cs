/*
 * Holds connection settings that XmlSerializer writes to and reads from an XML file with a
 * SQL_CONFIG root and one attribute per setting, and hands out query helpers built from them.
 * SaveConfig writes the current object, and OpenConfig reads a new one, by default from cfg.xml in
 * the SQLCfg folder beside the running assembly. SQLOper, DBFOper and ODBCOper each create their
 * helper on first use from the settings at that moment and keep it, so later changes to the
 * settings do not reach a helper already made.
 */
using System;

using System.Xml;
using System.Xml.Serialization;

using System.Reflection;
using System.IO;

namespace LanraTro.Classes
{
    [XmlRoot(ElementName="SQL_CONFIG",IsNullable=false)]
    public class SQL
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s.
        /// </summary>
        static public string String2SQL(string str)
        {
            return str.Replace("'", "''");
        }

        private SQLHelper m_sqlOperSQL;
                
        public SQLHelper SQLOper
        {
            get
            {
                if (m_sqlOperSQL==null)
                {
                    m_sqlOperSQL = new SQLHelper(GetConnectionStringSQL());
                }
                    
                return m_sqlOperSQL;
            }
        }


        #region SQL params

        private string m_strServerName = "";
        [XmlAttribute("SERVER")]
        public string SERVER
        {
            get { return m_strServerName; }
            set { m_strServerName = value; }
        }

        private string m_strUserName = "";
        [XmlAttribute("USER")]
        public string USER
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

        private string m_strPass = "";
        [XmlAttribute("PASS")]
        public string PASS
        {
            get { return m_strPass; }
            set { m_strPass = value; }
        }

        private string m_strDb = "";
        [XmlAttribute("DB")]
        public string DB
        {
            get { return m_strDb; }
            set { m_strDb = value; }
        }

        public string GetConnectionStringSQL()
        {
            // With SERVER=srv, DB=main, USER=u and PASS=p, this yields "Data Source=srv;Initial
            // Catalog=main; User Id=u;Pwd=p", with each value inserted as it stands.
            return string.Format("Data Source={0};Initial Catalog={1}; User Id={2};Pwd={3}", m_strServerName, m_strDb,m_strUserName,m_strPass);
        }

        #endregion

        #region Config File system

        public void SaveConfig(string filename)
        {
            XmlSerializer ser = new XmlSerializer(GetType());
            // StreamWriter creates or overwrites the file, and its constructor throws if the
            // SQLCfg folder does not exist.
            TextWriter w = new StreamWriter(filename);
            ser.Serialize(w, this);
            w.Close();
        }

        static public SQL OpenConfig(string filename)
        {
            // Attributes missing from the file keep their "" defaults.
            SQL o;

            XmlSerializer ser = new XmlSerializer(typeof(SQL));

            using (TextReader r = new StreamReader(filename))
            {
                o = (SQL)ser.Deserialize(r);
                r.Close();
            }

            return o;
        }

        static public SQL OpenConfig()
        {
            return OpenConfig(ProvideFileName());
        }

        /// <summary>
        /// Looks only in the SQLCfg folder next to the executing assembly, and GetFiles throws if
        /// that folder is missing. If cfg.xml is absent, the loop never runs and an empty name is
        /// returned, which the StreamReader in OpenConfig rejects.
        /// </summary>
        static string ProvideFileName()
        {
            string strApp = Assembly.GetExecutingAssembly().Location;
            strApp = Path.GetDirectoryName(strApp);
            DirectoryInfo oDir=new DirectoryInfo(strApp+"\\SQLCfg");
                        
            FileInfo[] oFiles=oDir.GetFiles("cfg.xml");
            
            foreach(FileInfo fl in oFiles)
            {
                return fl.FullName;
            }

            return "";
        }

        #endregion

        #region DBF params
        private OLEDBHelper m_sqlOperDBF;

        public OLEDBHelper DBFOper
        {
            get
            {
                if (m_sqlOperDBF == null)
                {
                    m_sqlOperDBF = new OLEDBHelper(GetConnectionStringDBF());
                }

                return m_sqlOperDBF;
            }
        }

        private string m_strDBF = "";
        [XmlAttribute("DBF")]
        public string DBF
        {
            get { return m_strDBF; }
            set { m_strDBF = value; }
        }

        public string GetConnectionStringDBF()
        {
            // The DBF setting becomes the Jet data source; for dBase IV, this is the folder
            // holding the .dbf files, and each file is read as a table.
            return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=dBASE IV;User ID=Admin;Password=", m_strDBF);
        }

        #endregion

        #region ODBC params
        private ODBCDBHelper m_sqlOperODBC;

        public ODBCDBHelper ODBCOper
        {
            get
            {
                if (m_sqlOperODBC == null)
                {
                    m_sqlOperODBC = new ODBCDBHelper(GetConnectionStringODBC());
                }

                return m_sqlOperODBC;
            }
        }

        private string m_strODBC = "";
        [XmlAttribute("ODBC")]
        public string ODBC
        {
            get { return m_strODBC; }
            set { m_strODBC = value; }
        }

        public string GetConnectionStringODBC()
        {
            // Uses Replace rather than string.Format, because Format would take the braces around
            // the driver name as a format item and throw.
            return "Driver={Microsoft dBase Driver (*.dbf)};SourceType=DBF;SourceDB={0};Exclusive=No; Collate=Machine;NULL=NO;DELETED=NO;BACKGROUNDFETCH=NO;".Replace("{0}",m_strODBC);
        }

        #endregion

    }
}
