using System;
using System.Collections;
using System.Configuration;
using Npgsql;
using PELBETOR.Common;

namespace PELBETOR.ClsPostgres
{
    /// <summary>
    /// Runs SQL against the PostgreSQL database of the connection string "PgSQL" in the config file.
    /// Parameters are named in the SQL as @key.
    /// </summary>
    public static class CmdPgSQL
    {
        private static T Run<T>(string pSQL, Hashtable pPara, Func<NpgsqlCommand, T> pRun)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["PgSQL"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(pSQL, conn))
            {
                if (pPara != null)
                {
                    foreach (DictionaryEntry di in pPara)
                    {
                        cmd.Parameters.AddWithValue(di.Key + "", di.Value ?? DBNull.Value);
                    }
                }
                conn.Open();
                return pRun(cmd);
            }
        }

        /// <summary>
        /// The first cell of the result, or "" when there is none.
        /// </summary>
        public static string GetString(string pSQL, Hashtable pPara = null)
        {
            return Run(pSQL, pPara, cmd => cmd.ExecuteScalar().toVString());
        }

        public static int ExecuteSQL(string pSQL, Hashtable pPara)
        {
            return Run(pSQL, pPara, cmd => cmd.ExecuteNonQuery());
        }

        public static int SaveLargeObject(byte[] pData)
        {
            return Convert.ToInt32(Run("SELECT lo_from_bytea(0, @data)", new Hashtable { { "data", pData } }, cmd => cmd.ExecuteScalar()));
        }

        public static byte[] GetLargeObject(int pOID)
        {
            return (byte[])Run("SELECT lo_get(@oid)", new Hashtable { { "oid", pOID } }, cmd => cmd.ExecuteScalar());
        }

        public static void DeleteLargeObject(int pOID)
        {
            Run("SELECT lo_unlink(@oid)", new Hashtable { { "oid", pOID } }, cmd => cmd.ExecuteScalar());
        }
    }
}
