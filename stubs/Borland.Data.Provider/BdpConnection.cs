// Stand-in for BdpConnection of Borland's data provider (BDP) for InterBase: it hands on to
// FirebirdClient, with a Firebird server standing in for the InterBase server (see README.md).
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Borland.Data.Provider
{
    /// <summary>
    /// Connection to an InterBase database, made through FirebirdClient
    /// </summary>
    public class BdpConnection
    {
        #region Class Fields
        /// <summary>
        /// Firebird's port, on which the InterBase instance is served
        /// </summary>
        private const int _PORT = 3050;
        private string _ConnectionString;
        internal readonly FbConnection Connection = new FbConnection();
        #endregion Class Fields

        #region Properties
        /// <summary>
        /// BDP's connection string: database=host/instance:path (or a local path);username=…;password=…
        /// </summary>
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set
            {
                _ConnectionString = value;
                Connection.ConnectionString = ToFirebird(value);
            }
        }

        /// <summary>
        /// BDP's own connection options, which Firebird does not need
        /// </summary>
        public string ConnectionOptions { get; set; }

        /// <summary>
        /// Whether the connection is open
        /// </summary>
        public ConnectionState State
        {
            get { return Connection.State; }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Attach to the database
        /// </summary>
        public void Open()
        {
            Connection.Open();
        }

        /// <summary>
        /// Detach from the database
        /// </summary>
        public void Close()
        {
            Connection.Close();
        }

        /// <summary>
        /// Make FirebirdClient's connection string of BDP's; the keys that are BDP's own are passed over
        /// </summary>
        private static string ToFirebird(string connectionString)
        {
            FbConnectionStringBuilder builder = new FbConnectionStringBuilder { DataSource = "localhost", Port = _PORT, Pooling = false };

            foreach (string pair in connectionString.Split(';'))
            {
                int equals = pair.IndexOf('=');
                string value = pair.Substring(equals + 1).Trim();

                switch (pair.Substring(0, equals + 1).Trim().ToLowerInvariant())
                {
                    case "database=":
                        // host/instance:path, or a path on this machine (a drive's colon is the second character)
                        int colon = value.IndexOf(':');
                        if (colon > 1)
                        {
                            builder.DataSource = value.Substring(0, colon).Split('/')[0];
                            value = value.Substring(colon + 1);
                        }
                        builder.Database = value;
                        break;
                    case "username=":
                        builder.UserID = value;
                        break;
                    case "password=":
                        builder.Password = value;
                        break;
                }
            }
            return builder.ToString();
        }
        #endregion Methods
    }
}
