// Stand-in for BdpCommand of Borland's data provider (BDP) for InterBase: it hands on to
// FirebirdClient (see README.md). With no transaction begun, each command commits by itself, as BDP's did.
using FirebirdSql.Data.FirebirdClient;

namespace Borland.Data.Provider
{
    /// <summary>
    /// SQL statement run on a BdpConnection
    /// </summary>
    public class BdpCommand
    {
        #region Class Fields
        private FbCommand _Command;
        #endregion Class Fields

        #region Properties
        /// <summary>
        /// The SQL statement
        /// </summary>
        public string CommandText { get; set; }

        /// <summary>
        /// The open connection on which the statement runs
        /// </summary>
        public BdpConnection Connection { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Prepare the statement on the server
        /// </summary>
        public void Prepare()
        {
            Command().Prepare();
        }

        /// <summary>
        /// Run a query
        /// </summary>
        /// <returns>The reader of its rows</returns>
        public BdpDataReader ExecuteReader()
        {
            return new BdpDataReader(Command().ExecuteReader());
        }

        /// <summary>
        /// Run a statement
        /// </summary>
        /// <returns>The first column of the first row, if any</returns>
        public object ExecuteScalar()
        {
            return BdpDataReader.ToInterBase(Command().ExecuteScalar());
        }

        /// <summary>
        /// Release the statement
        /// </summary>
        public void Close()
        {
            if (_Command != null)
            {
                _Command.Dispose();
                _Command = null;
            }
        }

        /// <summary>
        /// Firebird's command for the current text and connection
        /// </summary>
        private FbCommand Command()
        {
            if (_Command == null || _Command.CommandText != CommandText || _Command.Connection != Connection.Connection)
            {
                Close();
                _Command = new FbCommand(CommandText, Connection.Connection);
            }
            return _Command;
        }
        #endregion Methods
    }
}
