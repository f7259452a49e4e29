/*
 * Runs ODBC queries with a connection string fixed at construction; each call builds a new
 * connection for the base overload and rethrows any failure as a plain Exception with only its
 * message.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;

namespace LanraTro.Classes
{
    public class ODBCDBHelper : DB
    {
        private string m_sqlConnectionString = "";

        public ODBCDBHelper(string sqlConnectionString)
            : base()
        {
            m_sqlConnectionString = sqlConnectionString;
        }


        public DataSet ProvideDataSet(string sqlQuery)
        {
            try
            {
                OdbcConnection conn = new OdbcConnection(m_sqlConnectionString);
                return ProvideDataSet(sqlQuery, conn);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


    }
}
