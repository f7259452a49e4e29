/*
 * Runs OLE DB queries the same way: the stored connection string feeds a new connection per call,
 * the base overload fills the DataSet, and any error comes back as a plain Exception holding only
 * its message.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace LanraTro.Classes
{
    public class OLEDBHelper : DB
    {
        private string m_sqlConnectionString = "";

        public OLEDBHelper(string sqlConnectionString)
            : base()
        {
            m_sqlConnectionString = sqlConnectionString;
        }


        public DataSet ProvideDataSet(string sqlQuery)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(m_sqlConnectionString);
                return ProvideDataSet(sqlQuery, conn);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


    }
}
