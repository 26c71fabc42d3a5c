using System;
using System.Configuration;
using Borland.Data.Provider;
using SYLELIN.Utility.Logging;

namespace Sylelin.ServiceTool.DuplicateSopInstance.Model
{
    /// <summary>
    /// The product's database
    /// </summary>
    public static class Db
    {
        #region Constants
        /// <summary>
        /// Tables of the schema (Schema.sql) that the tool reads and writes
        /// </summary>
        private static readonly string[] Tables = { "PATIENT_ID_NAMESPACE", "SYSTEM", "PATIENT", "EXTERNAL_FILE" };

        /// <summary>
        /// SYSDBA's password: the setting DatabasePassword (App.config)
        /// </summary>
        internal static readonly string Password = ConfigurationManager.AppSettings["DatabasePassword"];
        #endregion Constants

        #region Methods
        /// <summary>
        /// Check that the database holds the tables of the schema
        /// </summary>
        /// <param name="dbPath">Database path (host/instance:file)</param>
        /// <returns>True for such a database, false for any other file</returns>
        public static bool CheckSchema(string dbPath)
        {
            // Any failure, a file that is no database or a refused login among them, is logged and
            // read as the wrong database.
            BdpConnection connection = Connect(dbPath);
            try
            {
                connection.Open();
                BdpCommand command = new BdpCommand();
                // Counts how many of the named tables exist; names must be written as the system
                // table stores them (upper case when unquoted) and listed once, or the count
                // cannot equal Tables.Length.
                command.CommandText = "select count(*) from rdb$relations where rdb$relation_name in ('" + string.Join("', '", Tables) + "')";
                command.Connection = connection;
                // The unboxing cast needs exactly an Int32; any other type throws and so ends as
                // false.
                return (int)command.ExecuteScalar() == Tables.Length;
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Check schema: ", ex);
                return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Connection to the database as SYSDBA, not yet open
        /// </summary>
        /// <param name="dbPath">Database path (host/instance:file)</param>
        internal static BdpConnection Connect(string dbPath)
        {
            BdpConnection connection = new BdpConnection();
            connection.ConnectionString = string.Format("database={0};username=SYSDBA;password={1}", dbPath, Password);
            return connection;
        }
        #endregion Methods
    }
}
