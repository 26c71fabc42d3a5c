using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using Borland.Data.Provider;

namespace Sylelin.ServiceTool.DuplicateSopInstance.Model
{
    /// <summary>
    /// Finds and corrects the SOP Instance UIDs that more than one file of the database holds
    /// </summary>
    public class SopInstanceUids
    {
        #region Nested Types
        /// <summary>
        /// A SOP Instance UID that more than one file holds
        /// </summary>
        public class DuplicateFoundEventArgs : EventArgs
        {
            /// <summary>
            /// A file (EXTERNAL_FILE row) that holds the UID
            /// </summary>
            public class File_
            {
                public int RecordID;
                public string Name;
                public object Type;
            }

            public DuplicateFoundEventArgs(string uid)
            {
                Uid = uid;
                Files = new List<File_>();
            }

            /// <summary>
            /// The duplicated SOP Instance UID
            /// </summary>
            public string Uid { get; private set; }

            /// <summary>
            /// The files that hold it, the first one first
            /// </summary>
            public List<File_> Files { get; private set; }
        }
        #endregion Nested Types

        #region Class Fields
        private readonly string _DatabasePath;
        private readonly Log _Log;
        #endregion Class Fields

        #region Constructors
        /// <summary>
        /// Works on the database given
        /// </summary>
        /// <param name="databasePath">Database path (host/instance:file)</param>
        /// <param name="log">Writes a line to the tool's log</param>
        public SopInstanceUids(string databasePath, Log log)
        {
            _DatabasePath = databasePath;
            _Log = log;
        }
        #endregion Constructors

        #region Events
        /// <summary>
        /// Raised by Check once for each duplicated UID
        /// </summary>
        public event EventHandler<DuplicateFoundEventArgs> DuplicateFound;
        #endregion Events

        #region Properties
        /// <summary>
        /// Number of files checked
        /// </summary>
        public int Total { get; private set; }

        /// <summary>
        /// Number of UIDs found more than once
        /// </summary>
        public int Duplicates { get; private set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Find the duplicated UIDs, raising DuplicateFound for each
        /// </summary>
        /// <returns>False when stopped before the end</returns>
        public bool Check(IProgress progress)
        {
            return progress.Run(stop =>
            {
                Duplicates = 0;
                foreach (DuplicateFoundEventArgs duplicate in Find())
                {
                    if (stop())
                    {
                        return false;
                    }
                    Duplicates++;
                    if (DuplicateFound != null)
                    {
                        DuplicateFound(this, duplicate);
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// Give every file but the first of each duplicated UID a new unique UID
        /// </summary>
        /// <returns>False when stopped before the end</returns>
        public bool CorrectDuplicates(IProgress progress)
        {
            return progress.Run(stop =>
            {
                List<DuplicateFoundEventArgs> duplicates = Find();
                BdpConnection connection = Db.Connect(_DatabasePath);
                try
                {
                    connection.Open();
                    foreach (DuplicateFoundEventArgs duplicate in duplicates)
                    {
                        foreach (DuplicateFoundEventArgs.File_ file in duplicate.Files.GetRange(1, duplicate.Files.Count - 1))
                        {
                            if (stop())
                            {
                                return false;
                            }
                            // DICOM's UID of a UUID: 2.25. and the UUID as a decimal number
                            string uid = "2.25." + BigInteger.Parse("0" + Guid.NewGuid().ToString("N"), NumberStyles.HexNumber);

                            BdpCommand command = new BdpCommand();
                            command.CommandText = string.Format("update external_file set sop_instance_uid = '{0}' where record_id = {1}", uid, file.RecordID);
                            command.Connection = connection;
                            command.ExecuteScalar();

                            _Log("File Name: {0}, SOP Instance UID {1} changed to {2}", file.Name, duplicate.Uid, uid);
                        }
                    }
                    return true;
                }
                finally
                {
                    connection.Close();
                }
            });
        }

        /// <summary>
        /// Name and patient ID of the patient that a file belongs to
        /// </summary>
        /// <param name="recordId">The file's RecordID</param>
        /// <param name="name">Last name, then first name</param>
        /// <param name="patientId">Patient ID</param>
        public void GetPatientDetails(int recordId, out string name, out string patientId)
        {
            name = string.Empty;
            patientId = string.Empty;

            BdpConnection connection = Db.Connect(_DatabasePath);
            try
            {
                connection.Open();
                BdpCommand command = new BdpCommand();
                command.CommandText = "select p.last_name, p.first_name, p.patient_id from patient p join external_file f on f.patient = p.record_id where f.record_id = " + recordId;
                command.Connection = connection;

                BdpDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    name = reader["last_name"] + " " + reader["first_name"];
                    patientId = reader["patient_id"].ToString();
                }
                reader.Close();
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Read the files' UIDs and set Total
        /// </summary>
        /// <returns>The UIDs that more than one file holds</returns>
        private List<DuplicateFoundEventArgs> Find()
        {
            List<DuplicateFoundEventArgs> uids = new List<DuplicateFoundEventArgs>();
            BdpConnection connection = Db.Connect(_DatabasePath);
            try
            {
                connection.Open();
                BdpCommand command = new BdpCommand();
                command.CommandText = "select sop_instance_uid, record_id, name, file_type from external_file where sop_instance_uid is not null order by sop_instance_uid, record_id";
                command.Connection = connection;

                Total = 0;
                BdpDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Total++;
                    string uid = (string)reader[0];
                    if (uids.Count == 0 || uids[uids.Count - 1].Uid != uid)
                    {
                        uids.Add(new DuplicateFoundEventArgs(uid));
                    }
                    uids[uids.Count - 1].Files.Add(new DuplicateFoundEventArgs.File_ { RecordID = (int)reader[1], Name = reader[2] as string, Type = reader[3] });
                }
                reader.Close();
            }
            finally
            {
                connection.Close();
            }
            return uids.FindAll(uid => uid.Files.Count > 1);
        }
        #endregion Methods
    }
}
