/*
 * Base for the helpers: each overload fills a new DataSet from one query through a data adapter,
 * which opens the given connection if it is closed and closes it again afterwards.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;


namespace LanraTro.Classes
{
    public class DB
    {
        public DB()
        { }

        protected DataSet ProvideDataSet(string sqlQuery, OleDbConnection conn)
        {
            DataSet ds = new DataSet();

            OleDbDataAdapter da = new OleDbDataAdapter(sqlQuery, conn);
            
            da.Fill(ds);

            return ds;
        }

        protected DataSet ProvideDataSet(string sqlQuery, OdbcConnection conn)
        {
            DataSet ds = new DataSet();

            OdbcDataAdapter da = new OdbcDataAdapter(sqlQuery, conn);
            
            da.Fill(ds);

            return ds;
        }
    }
}
