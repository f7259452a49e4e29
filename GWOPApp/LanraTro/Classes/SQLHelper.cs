/*
 * Runs queries against SQL Server with the connection string given at construction, using a new
 * SqlConnection for each call. ProvideDataSet fills a DataSet, ProvideValue reads the first cell
 * from it, and ExecuteQuery runs a statement that returns no rows. ProvideDataSet and ExecuteQuery
 * rethrow failures as a plain Exception carrying only the message.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace LanraTro.Classes
{
    public class SQLHelper : DB
    {
        private string m_sqlConnectionString = "";

        public SQLHelper(string sqlConnectionString)
            : base()
        {
            m_sqlConnectionString = sqlConnectionString;
        }


        public DataSet ProvideDataSet(string sqlQuery)
        {
            try
            {
                DataSet ds = new DataSet();

                SqlConnection sqlCon = new SqlConnection(m_sqlConnectionString);
                SqlDataAdapter da = new SqlDataAdapter(sqlQuery, sqlCon);
                
                da.Fill(ds);

                return ds;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        internal object ProvideValue(string p)
        {
            try
            {
                DataSet ds = ProvideDataSet(p);

                // Reads the first column of the first row of the first table. An empty result
                // makes the indexer throw, and the catch turns that into null, the same as for any
                // query error; a SQL NULL cell comes back as DBNull.Value, not null.
                return ds.Tables[0].Rows[0][0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// ExecuteNonQuery, unlike Fill, needs the connection already open; it is closed again
        /// after the query, also when the query fails.
        /// </summary>
        public void ExecuteQuery(string str)
        {
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(m_sqlConnectionString))
                {
                    if(sqlCon.State != System.Data.ConnectionState.Open )
                    {
                        sqlCon.Open();
                    }
                    
                    SqlCommand oCommand = new SqlCommand(str, sqlCon);
                    oCommand.ExecuteNonQuery();
                }
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }


    }
}
