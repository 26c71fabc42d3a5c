// Stand-in for BdpDataReader of Borland's data provider (BDP) for InterBase: it hands on to
// FirebirdClient (see README.md).
using System;
using FirebirdSql.Data.FirebirdClient;

namespace Borland.Data.Provider
{
    /// <summary>
    /// Forward-only reader of a query's rows
    /// </summary>
    public class BdpDataReader
    {
        #region Class Fields
        private readonly FbDataReader _Reader;
        #endregion Class Fields

        #region Constructors
        internal BdpDataReader(FbDataReader reader)
        {
            _Reader = reader;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// The value of the named column in the current row
        /// </summary>
        public object this[string name]
        {
            get { return ToInterBase(_Reader[name]); }
        }

        /// <summary>
        /// The value of the column at the index in the current row
        /// </summary>
        public object this[int index]
        {
            get { return ToInterBase(_Reader[index]); }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Move to the next row
        /// </summary>
        /// <returns>False after the last row</returns>
        public bool Read()
        {
            return _Reader.Read();
        }

        /// <summary>
        /// Close the reader
        /// </summary>
        public void Close()
        {
            _Reader.Close();
        }

        /// <summary>
        /// InterBase answers COUNT(*) as a 32-bit integer and Firebird as a 64-bit one: hand it on as InterBase does
        /// </summary>
        internal static object ToInterBase(object value)
        {
            return value is long ? Convert.ToInt32(value) : value;
        }
        #endregion Methods
    }
}
