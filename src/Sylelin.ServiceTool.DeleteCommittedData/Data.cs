using Borland.Data.Provider;

namespace Sylelin.ServiceTool.DeleteCommittedData
{
    /// <summary>
    /// The scans of the product's database
    /// </summary>
    public class Data
    {
        #region Constants
        /// <summary>
        /// DICOM_ARCHIVE_STATUS of a scan whose DICOM archive is committed (0 none, 1 pending, 2 processing)
        /// </summary>
        private const int _COMMITTED = 3;
        #endregion Constants

        #region Class Fields
        private readonly string _ConnectionString;
        #endregion Class Fields

        #region Constructors
        /// <summary>
        /// Works on the database given
        /// </summary>
        /// <param name="databasePath">Path of the database file</param>
        /// <param name="user">Database user</param>
        /// <param name="password">Database password</param>
        public Data(string databasePath, string user, string password)
        {
            _ConnectionString = string.Format("database={0};username={1};password={2}", databasePath, user, password);
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Delete the committed scans
        /// </summary>
        public void Purge()
        {
            BdpConnection connection = new BdpConnection();
            connection.ConnectionString = _ConnectionString;
            try
            {
                connection.Open();
                BdpCommand command = new BdpCommand();
                command.CommandText = "delete from external_file where dicom_archive_status = " + _COMMITTED;
                command.Connection = connection;
                command.ExecuteScalar();
            }
            finally
            {
                connection.Close();
            }
        }
        #endregion Methods
    }
}
