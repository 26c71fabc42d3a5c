/*
 * Runs a Windows Forms maintenance tool against an InterBase database file. It checks and corrects
 * duplicate SOP instance UIDs, lists and renames the patient ID issuer, fills in null issuers,
 * resets DICOM archive status, purges committed exams, and backs up or restores the database with
 * gbak. Browsing for the .ib file comes first: it converts the file path into a host/instance
 * connection path, stores it in DatabasePath and configures the shared _Connection, and only a
 * successful browse enables the action buttons. Short operations run on the UI thread, opening
 * _Connection when it is closed and closing it in finally. Longer ones start a worker thread while
 * the UI thread polls _IsProcessRunning every 500 ms, then reads _ErrorMessage to pick the result
 * message.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using SYLELIN.Core.Utilities;
using Sylelin.ServiceTool.DuplicateSopInstance.Model;
using Model = Sylelin.ServiceTool.DuplicateSopInstance.Model;
using Borland.Data.Provider;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SYLELIN.Utility.Logging;
using Microsoft.Win32;
using System.Reflection;
using System.IO;
using System.Security.AccessControl;
using Sylelin.ServiceTool.DeleteCommittedData;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
namespace ServiceTool_DuplicateSOPInstance
{
    /// <summary>
    /// Duplicate Sop instance Uid Tool Form 
    /// </summary>
    public class Tool : Form
    {
        #region Constants
        /// <summary>
        /// User name placed in the connection string, passed to the purge helper and exported to
        /// gbak as ISC_USER.
        /// </summary>
        private const string _USERNAME = "SYSDBA";
        /// <summary>
        /// Read once when the type is initialized, then used everywhere _USERNAME is used:
        /// connection string, purge helper and the ISC_PASSWORD variable for gbak.
        /// </summary>
        private static readonly string _PASSWORD = Model.Db.Password;
        /// <summary>
        /// Constants for Network Path conversion
        /// </summary>
        private const int InfoLevelRemoteName = 2;
        /// <summary>
        /// The first WNetGetUniversalName call in GetUncConnectionPath must return this value,
        /// meaning bufferSize now holds the byte count the real call needs.
        /// </summary>
        private const int ReturnValueMoreDataAvailable = 234;
        /// <summary>
        /// The second WNetGetUniversalName call must return this value; anything else throws.
        /// </summary>
        private const int ReturnValueSuccess = 0;
        #endregion Constants

        #region Class Fields
        /// <summary>
        /// One connection shared by every database handler on the form. It is created in the
        /// constructor and its strings are replaced on each successful browse. Handlers open it
        /// only when it is Closed and close it in their finally blocks, so it normally sits closed
        /// between clicks.
        /// </summary>
        private readonly BdpConnection _Connection = null;
        private string InstanceName = "sylelin_db";
        /// <summary>
        /// Null until a file is browsed. After OpenDbFile it holds the converted host/instance path
        /// rather than the file path, and that converted form is what the duplicate check, backup
        /// and restore receive.
        /// </summary>
        private string DatabasePath = null;
        /// <summary>
        /// Handshake between the UI thread and a worker thread. The UI sets it true before starting
        /// the worker, the worker's finally sets it false, and the UI wait loop spins until it
        /// reads false.
        /// </summary>
        private bool _IsProcessRunning = false;
        /// <summary>
        /// Written by a worker when it fails; empty means success. Each click handler clears it
        /// before starting its worker.
        /// </summary>
        private string _ErrorMessage = "";
        #endregion Class Fields

        #region Designer Fields
        /// <summary>
        /// Owns the context menu strip, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_CorrectDuplicates;
        private System.Windows.Forms.Button button_Browse;
        private System.Windows.Forms.TextBox textBox_DatabasePath;
        private System.Windows.Forms.Button button_CheckDuplicates;
        private System.Windows.Forms.TextBox textBox_Log;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage_IdIssuer;
        private System.Windows.Forms.Button button_EditIssuer;
        private System.Windows.Forms.Button button_ListAllIssuers;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button button_ResetDICOMArchiveStatus;
        private System.Windows.Forms.ListView listView_PatientIdIssuers;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button _btnDeleteCommitted;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button _btnBackupBrowse;
        private System.Windows.Forms.TextBox txt_backupPath;
        private System.Windows.Forms.Button _btnBackup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button _btnRestoreBrowse;
        private System.Windows.Forms.TextBox txt_RestorePath;
        private System.Windows.Forms.Button _btnRestore;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_ConvertNullIssuer;
        private System.Windows.Forms.Button btn_CheckNullIssuer;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        #endregion Designer Fields

        #region Constructors (1) 
        /// <summary>
        /// Construct the instance details from the passed arguments
        /// </summary>
        public Tool()
        {
            // Must run first, because every following line touches controls that it creates.
            InitializeComponent();

            // Kept disabled here and hidden below, so the correct-duplicates path is reachable
            // only if Visible is set again.
            button_CorrectDuplicates.Enabled = false;

            // Created without a connection string; OpenDbFile fills in the string and options
            // before any handler can open it.
            _Connection = new BdpConnection();

            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            AssemblyName aname = currentAssembly.GetName();
            Version ver = aname.Version;

            // The designer title contains a "{0}" placeholder, which this fills with the executing
            // assembly's version.
            this.Text = string.Format(this.Text, ver);


            // Check for the correctives in the removal of SOP instance.
            button_CorrectDuplicates.Visible = false;

            //Issue #22318
            tabControl1.TabPages.Remove(tabPage_IdIssuer);
        }
        #endregion Constructors

        #region Events Handler
        /// <summary>
        /// Browse Database folder
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Exceptions from OpenDbFile (a failed UNC lookup, a UNC path with too few parts) are
            // logged and shown. The Enabled assignments below are then skipped, so buttons keep
            // their previous state.
            try
            {
                // Browse the folder 
                bool opened = OpenDbFile();

                // Every action button follows the OpenDbFile result, so a cancelled dialog or a
                // rejected schema disables them all again. Enabling button_CorrectDuplicates has
                // no visible effect while it stays hidden.
                button_CorrectDuplicates.Enabled = opened;
                button_CheckDuplicates.Enabled = opened;
                button_ListAllIssuers.Enabled = opened;
                button_ResetDICOMArchiveStatus.Enabled = opened;


                // The issuer list belonged to the previously opened database. Edit stays disabled
                // until an item is selected again.
                listView_PatientIdIssuers.Items.Clear();
                button_EditIssuer.Enabled = false;
                // Enabling follows the same rule as the buttons above.
                _btnDeleteCommitted.Enabled = opened;

                _btnBackup.Enabled = opened;
                _btnRestore.Enabled = opened;
                _btnRestoreBrowse.Enabled = opened;
                _btnBackupBrowse.Enabled = opened;
                btn_CheckNullIssuer.Enabled = opened;
                btn_ConvertNullIssuer.Enabled = opened;

            }
            catch (Exception ex)
            {
                Logger.Log.Error("Browse Database: ", ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Open dialog to get the db file
        /// </summary>
        /// <returns>True if valid db file selected and false otherwise</returns>
        private bool OpenDbFile()
        {
            string dataFile = "";

            OpenFileDialog browse = new OpenFileDialog();
            browse.Filter = "Database files (*.ib)|*.ib";
            browse.Title = "Open Database File";

            // Cancel clears the path box and returns false, while DatabasePath and the connection
            // string keep whatever the last browse set.
            if (browse.ShowDialog() != DialogResult.OK)
            {
                textBox_DatabasePath.Text = "";
                return false;
            }

            dataFile = browse.FileName.Trim();

            // Convertedpath reads this field rather than its dbPath argument, so the raw file path
            // must be stored here before the call.
            DatabasePath = dataFile;

            textBox_DatabasePath.Text = dataFile;
           


            // The copy only seeds the variable; Convertedpath overwrites it in every branch.
            string dbPath = string.Copy(DatabasePath);
            dbPath = Convertedpath(dbPath, InstanceName);
            // The connection string and options are set before the schema check, so they already
            // point at the new file even if the check fails.
            _Connection.ConnectionString = GetConnectionString(dbPath);
            _Connection.ConnectionOptions = GetConnectionOptions();
            DatabasePath = dbPath;

            // A false result from CheckSchema clears the path box and returns false, which
            // disables the buttons. DatabasePath and the connection keep the new values.
            if (!Model.Db.CheckSchema(dbPath))
            {
                     MessageBox.Show("Please select valid database", "Invalid database");
                     textBox_DatabasePath.Text = "";
                     return false;
            }
            // dataFile comes from a dialog closed with OK, so this is true unless the chosen name
            // was empty after trimming.
            return (dataFile != string.Empty);
        }
        /// <summary>
        /// Convert the database path to Interbase 2007 format path
        /// </summary>
        /// <param name="dbPath">Database path to be converted</param>
        /// <param name="instanceName">The Conver Local Database Instance</param>
        /// <returns>returns converted database path</returns>
        private string Convertedpath(string dbPath, string instanceName)
        {
            // Branches on the DatabasePath field and handles three cases: a UNC path, a drive
            // letter mapped to a network share, and a local drive.
            if (!UNCValidation.PathIsUNC(DatabasePath))
            {
                if (IsPathMapped(DatabasePath))
                {
                    // Mapped case, e.g. Z: mapped to \\srv\share with file Z:\db\x.ib.
                    // GetUncConnectionPath gives "srv:\!share!\db\x.ib", and inserting
                    // "/sylelin_db" before the first colon yields
                    // "srv/sylelin_db:\!share!\db\x.ib".
                    dbPath = GetUncConnectionPath(DatabasePath);
                    dbPath = dbPath.Insert(dbPath.IndexOf(":"), "/" + instanceName);
                }
                else
                {
                    //For local path convert, replace servicetool running PC IP 127.0.0.1 in this path. 
                    dbPath = string.Format("127.0.0.1/" + instanceName + ":" + DatabasePath);
                }
            }
            else
            {

                // UNC case, e.g. "\\srv\share\db\x.ib" becomes "srv/sylelin_db:\!share!\db\x.ib",
                // the same form the mapped-drive branch produces.
                dbPath = ModifyUNCPath(DatabasePath, instanceName);
            }

            return dbPath;
        }
        /// <summary>
        /// Convert the mapped path to unc path
        /// </summary>
        /// <param name="mappedDatabasePath"></param>
        /// <returns></returns>
        private static string GetUncConnectionPath(string mappedDatabasePath)
        {
            // The first call only asks for the size. With bufferSize 0 it must answer
            // ReturnValueMoreDataAvailable and write the required byte count into bufferSize; any
            // other answer throws.
            int bufferSize = 0;
            if (WNetGetUniversalName(mappedDatabasePath, InfoLevelRemoteName, (IntPtr)IntPtr.Size, ref bufferSize) != ReturnValueMoreDataAvailable)
            {
                throw new Exception(string.Format("Failed WNetGetUniversalName buffer size for {0}", mappedDatabasePath));
            }

            // The unmanaged buffer is freed in finally, even when the second call fails or
            // marshalling throws.
            IntPtr result = Marshal.AllocHGlobal(bufferSize);
            try
            {
                if (WNetGetUniversalName(mappedDatabasePath, InfoLevelRemoteName, result, ref bufferSize) != ReturnValueSuccess)
                {
                    throw new Exception(string.Format("Failed WNetGetUniversalName path name for {0}", mappedDatabasePath));
                }

                // InfoLevelRemoteName selects the Win32 REMOTE_NAME_INFO layout. Its three ANSI
                // string pointers map in order onto UncName's fields, and because UncName is a
                // class, PtrToStructure fills this instance in place.
                UncName uncName = new UncName();
                Marshal.PtrToStructure(result, uncName);

                // ConnectionName looks like "\\srv\share". Skipping the two leading backslashes,
                // the host runs to the next backslash ("srv") and the share is everything after it
                // ("share").
                string networkName = uncName.ConnectionName.Substring(2, uncName.ConnectionName.IndexOf('\\', 2) - 2);
                string path = uncName.ConnectionName.Substring(uncName.ConnectionName.IndexOf('\\', 2) + 1);

                // With RemainingPath "\db\x.ib" this gives "srv:\!share!\db\x.ib". Convertedpath
                // then inserts the instance name before the colon.
                string connectionPath = string.Format(@"{0}:\!{1}!{2}", networkName, path, uncName.RemainingPath);
                return connectionPath;
            }
            finally
            {
                Marshal.FreeHGlobal(result);
            }
        }

        /// <summary>
        /// With the default ANSI string marshalling, the native call matches the LPStr fields of
        /// UncName.
        /// </summary>
        [DllImport("mpr.dll")]
        static extern int WNetGetUniversalName(string localPath, [MarshalAs(UnmanagedType.U4)] int infoLevel, IntPtr buffer, [MarshalAs(UnmanagedType.U4)] ref int bufferSize);

        /// <summary>
        /// Sequential layout keeps the three fields in the native struct's order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class UncName
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string UniversalName = null;

            [MarshalAs(UnmanagedType.LPStr)]
            public string ConnectionName = null;

            [MarshalAs(UnmanagedType.LPStr)]
            public string RemainingPath = null;
        }

        /// <summary>
        /// Check the path is a mapped path (network drive)
        /// </summary>
        /// <param name="databaseConnectionPath">Path to database (format x:<path>)</param>
        /// <returns>True if the path is mapped and false otherwise</returns>
        private static bool IsPathMapped(string databaseConnectionPath)
        {
            // GetPathRoot of "Z:\db\x.ib" is "Z:\". Convertedpath calls this only for non-UNC
            // paths, so DriveInfo always receives a drive root here.
            DriveInfo info = new DriveInfo(Path.GetPathRoot(databaseConnectionPath));
            return (info.DriveType == DriveType.Network);
        }
        /// <summary>
        /// For windows vista updated path to connect database localhost/paths 
        /// </summary>
        /// <param name="databasePath"></param>
        /// <returns></returns>
        private string ModifyForVista(string databasePath)
        {
            if ((Environment.OSVersion.Version.Major >= 6) && new DriveInfo(databasePath.Substring(0, 2)).DriveType != DriveType.Network)
            {
                return string.Format("{0}:{1}", "127.0.0.1", databasePath);
            }
            return databasePath;
        }

        /// <summary>
        /// Generate the UNC path to database
        /// </summary>
        /// <param name="dbpath">UNC database path </param>
        /// <returns>Returns the modified path</returns>
        private string ModifyUNCPath(string dbpath, string instanceName)
        {
            //Remove the '\\'
            dbpath = dbpath.Substring(2);

            // Index of the backslash between host and share; for "srv\share\db\x.ib" it is 3.
            int startIndexOfSharedPath = dbpath.IndexOf("\\");

            //Hostname of network path
            string hostName = dbpath.Substring(0, startIndexOfSharedPath);

            // Index of the backslash after the share; here 9, so the share spans indexes 4 through
            // 8 ("share"). A path with no folder or file after the share gets -1 here and the
            // Substring calls throw.
            int endIndexOfSharedPath = dbpath.IndexOf("\\", startIndexOfSharedPath + 1);

            //Shared path of network path
            string shareDir = dbpath.Substring(startIndexOfSharedPath + 1, endIndexOfSharedPath - startIndexOfSharedPath - 1);

            //Form the database path
            string result = hostName + "/" + instanceName + ":\\!" + shareDir + "!\\" + dbpath.Substring(endIndexOfSharedPath + 1);

            return result;
        }

        /// <summary>
        /// Get the connection options
        /// </summary>
        /// <returns></returns>
        private string GetConnectionOptions()
        {
            // Fixed options applied to every connection. With no arguments, string.Format returns
            // the text unchanged.
            return string.Format("waitonlocks=False;commitretain=False;sqldialect=3;transaction isolation=ReadCommitted;servercharset=win1251;rolename=myrole");
        }
        /// <summary>
        /// Get the connection string
        /// </summary>
        /// <param name="dbPath">database path for the connection string</param>
        /// <returns>the connection string</returns>
        private string GetConnectionString(string dbPath)
        {
            // The database part is the converted host/instance path from Convertedpath, and the
            // credentials are the class constants.
            return string.Format(@"assembly=Borland.Data.Interbase,Version=2.5.0.1,Culture=neutral,PublicKeyToken=13fe3711aa613bc4;vendorclient=gds32.dll;provider=Interbase;MultipleActiveResultset=True;database={0};username={1};password={2}",
                                   dbPath, _USERNAME, _PASSWORD);
        }
        /// <summary>
        /// Correct the duplicate sop instance uids
        /// </summary>
        private void btnDupSop_Click(object sender, EventArgs e)
        {
            // Reachable only if the hidden button is made visible; failures are logged and shown.
            try
            {
                CorrectDuplicateSopInstanceUids();
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Correct Duplicate SOP Instance UID: ", ex);
                MessageBox.Show(ex.Message, "Duplicate SOP Instance UID");
            }
        }
        /// <summary>
        /// Corret the duplicate SOP instance id's
        /// </summary>
        private void CorrectDuplicateSopInstanceUids()
        {
            // Gets the converted path and routes its messages through Log into the log text box.
            SopInstanceUids uids = new SopInstanceUids(DatabasePath, new Model.Log(Log));

            // A false result from CorrectDuplicates yields the not-completed message rather than
            // the success one.
            bool  completed = uids.CorrectDuplicates(new Progress("Correcting duplicate SOP instance UIDs..."));

            if (completed)
            {
                MessageBox.Show("Completed the update of duplicate SOP Instance UID(s).", "Duplicate SOP Instance UID");

                return;
            }
            
            MessageBox.Show("The update of duplicate SOP Instance UID(s) has not been completed!", 
                "Duplicate SOP Instance UID");
            
        }
        /// <summary>
        /// Check for duplicate SOP instance ids
        /// </summary>
        private void ButtonCheckDuplicateSopInstanceUids_Click(object sender, EventArgs e)
        {
            try
            {
                CheckDuplicates();
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Check Duplicate SOP Instance UID: ", ex);
                MessageBox.Show(ex.Message, "Duplicate SOP Instance UID");
            }
        }
        /// <summary>
        /// Check for duplicates
        /// </summary>
        private void CheckDuplicates()
        {
            // The path is logged first, so every report in the log box starts with the database it
            // ran against.
            Log("Database Path: {0}", DatabasePath);
            Log(string.Empty);

            // Creates the progress and raises event.
            SopInstanceUids uids = new Model.SopInstanceUids(DatabasePath, new Model.Log(Log));

            // Subscribed before Check so every duplicate found during the scan is logged. Patient
            // details come from the first file's RecordID only, so all files sharing that UID are
            // reported under that one patient.
            uids.DuplicateFound += delegate(object sender, SopInstanceUids.DuplicateFoundEventArgs e)
            {
                string dlname;
                string patientId =  string.Empty;

                uids.GetPatientDetails(e.Files[0].RecordID, out dlname, out patientId);

                Log("Patient Name : {0}  ID: {1} ", dlname, patientId );
                Log("Duplicate UID: {0}", e.Uid);

                foreach (SopInstanceUids.DuplicateFoundEventArgs.File_ file in e.Files)
                {
                    Log("    File Name: {0},  File Type: {1}",   file.Name, file.Type);

                }
                Log(string.Empty);
            };

            // When Check returns false, the method stops after a message and no totals are
            // reported.
            bool completed = uids.Check(new Progress("Checking duplicate SOP instance UIDs..."));

            if (!completed)
            {
                string message = "Operation has not been completed";
                Log(message);
                MessageBox.Show(message);
                
                return;
            }

            // When there are no duplicates, only the total scanned is reported, e.g. "(in total of
            // 5000)".
            if (uids.Duplicates == 0)
            {
                string message = string.Format("No duplicate SOP Instance UID found (in total of {0})", uids.Total);
                Log(message);
                MessageBox.Show(message, "Duplicate SOP Instance UID");


                return;
            }

            string result = string.Format("Number of duplicate SOP Instance UIDs: {0} (in total of {1})", uids.Duplicates, uids.Total);

            Log("{0}", result);
            MessageBox.Show(result, "Duplicate SOP Instance UID");
        }
        #endregion Events Handler

        #region Methods 
        /// <summary>
        /// Clear all util message log
        /// </summary>
        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Bound to the log box's context menu; it clears only the displayed text.
            textBox_Log.Text = "";
        }

        /// <summary>
        /// Method to append new message to the log window
        /// </summary>
        /// <param name="format">Message string</param>
        /// <param name="args">Message directive parameters</param>
        private void Log(string format, params object[] args)
        {
            // Calls without arguments pass an empty array, so their text goes through
            // string.Format unchanged as long as it has no braces.
            string text = string.Format(format, args);
            textBox_Log.AppendText(text + Environment.NewLine);
            // Pumps messages so each line appears while a long scan is running; other UI events
            // can also run at this point.
            Application.DoEvents();
        }

        /// <summary>
        /// Button event to list all patient id issuers from namespace table
        /// </summary>
        private void _btnListallIssuers_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                BdpCommand dbCommmand = new BdpCommand();

                listView_PatientIdIssuers.Items.Clear();
                button_EditIssuer.Enabled = false;
                
                // Opens only when closed, and the finally block closes the connection again after
                // every click.
                if (_Connection.State == ConnectionState.Closed)
                {
                    _Connection.Open();
                }

                // Returns only the issuer referenced by the system row with record_id 1, so the
                // list normally holds at most one entry.
                dbCommmand.CommandText = "SELECT * from PATIENT_ID_NAMESPACE where record_id  in (select patient_id_namespace from system where record_id =1)";

                dbCommmand.Connection = _Connection;
                dbCommmand.Prepare();

                BdpDataReader reader = dbCommmand.ExecuteReader();

                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // Shows the issuer name; Record_ID goes into Tag so the edit handler can
                        // update that row by key.
                        ListViewItem item = new ListViewItem((reader["Name"]).ToString());
                        item.SubItems.Add((reader["Institution"]).ToString());
                        item.Tag = reader["Record_ID"];
                        listView_PatientIdIssuers.Items.Add(item);
                    }
                }
                if (listView_PatientIdIssuers.Items.Count > 0)
                {
                    // Selecting the first row raises SelectedIndexChanged, which enables Edit.
                    listView_PatientIdIssuers.Items[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("List Id Issuer: ", ex);
                MessageBox.Show(ex.Message, "Patient ID issuer");
            }
            finally
            {
                _Connection.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Select the selected first item from the list view.
        /// </summary>
        private void _IdIssuerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so Edit is enabled exactly when one issuer is selected.
            if (listView_PatientIdIssuers.SelectedItems.Count == 0)
            {
                button_EditIssuer.Enabled = false;
                return;
            }
            button_EditIssuer.Enabled = true;
        }
        /// <summary>
        /// Edit Patient ID issuer click event
        /// </summary>
        private void _btnEditIssuer_Click(object sender, EventArgs e)
        {

            try
            {
                // Guards against a click with nothing selected.
                if (listView_PatientIdIssuers.SelectedItems.Count == 0)
                {
                    return;
                }

                UpdateIdIssuer update = new UpdateIdIssuer();

                // The dialog starts with the current name both as the original and as the editable
                // value.
                update.IDIssuer = listView_PatientIdIssuers.SelectedItems[0].Text;
                update.ChangeIDIssuer = listView_PatientIdIssuers.SelectedItems[0].Text;

                // The connection is opened before the dialog is shown, and finally closes it
                // whether the user confirms or cancels.
                if (_Connection.State == ConnectionState.Closed)
                {
                    _Connection.Open();
                } 

                if (update.ShowDialog() == DialogResult.OK)
                { 

                    BdpCommand dbcommand = new BdpCommand();
                    // The new name is trimmed and single quotes are doubled for the SQL literal,
                    // e.g. O'Brien becomes O''Brien. The row key comes from the item's Tag.
                    dbcommand.CommandText = "update PATIENT_ID_NAMESPACE set name = '" + update.ChangeIDIssuer.Trim().Replace("'", "''") +
                        "' where record_id = '" + listView_PatientIdIssuers.SelectedItems[0].Tag + "'";
                    dbcommand.Connection = _Connection;
                    // ExecuteScalar only runs the update; its result is ignored.
                    dbcommand.ExecuteScalar();
                    // The list text changes only after the update ran without throwing.
                    listView_PatientIdIssuers.SelectedItems[0].Text = update.ChangeIDIssuer.Trim();
                    MessageBox.Show("Updated Patient ID issuer: " + update.ChangeIDIssuer.Trim(), "Edit ID issuer");
                }

            }
            catch (Exception ex)
            {
                Logger.Log.Error("Edit ID issuer: ", ex);
                MessageBox.Show(ex.Message, "Edit ID issuer");
            }
            finally
            {
                _Connection.Close();
            }
        }
        /// <summary>
        /// Reset DICOM archive status
        /// </summary>
        private void ResetDICOMArchiveStatus()
        {
            // Runs on the worker thread started by its click handler. Errors go into _ErrorMessage
            // instead of a message box, and the UI thread shows them after the wait loop ends.
            try
            {
                BdpCommand dbCommand = new BdpCommand();

                //Resetting only the DICOM archive status in the database which has
                //(Status of DICOM archiving is pending (1) or processing(2)) and (non uploaded images)  or (Status of DICOM archiving is pending (1) or processing(2)) and (uploaded images) 
                dbCommand.CommandText = "update external_file set dicom_archive_status = 0 where ((dicom_archive_status = 2 or dicom_archive_status = 1) and cleared = 0) or (archive_volume !=0 and (dicom_archive_status = 2 or dicom_archive_status = 1) and cleared =1)";

                // Opened from the worker thread. The worker leaves it open, and the click
                // handler's finally closes it.
                if (_Connection.State == ConnectionState.Closed)
                {
                    _Connection.Open();
                }

                dbCommand.Connection = _Connection;
                dbCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Reset DICOM archive status: ", ex);
                _ErrorMessage = ex.Message;
            }
            finally
            {
                // Always cleared, even on failure, so the UI wait loop ends.
                _IsProcessRunning = false;
            }
        }
        /// <summary>
        /// Reset DICOM Archive status click event
        /// </summary>
        private void _btnResetDICOMArchiveStatus_Click(object sender, EventArgs e)
        {

            // The thread is created before the try block and started only after the flag and
            // dialog are ready.
            Thread workerThread = new Thread(new ThreadStart(ResetDICOMArchiveStatus));
            WaitDialog waitDialog = new WaitDialog();
            try
            {
                // Must be set before Start. A worker that finished first would otherwise have its
                // false overwritten, and the wait loop would never end.
                _IsProcessRunning = true;
                _ErrorMessage = "";

                // Disabling the form blocks other clicks, which DoEvents in the wait loop would
                // otherwise dispatch while the worker uses the shared connection and flags.
                Enabled = false;
                Cursor = Cursors.WaitCursor;

                waitDialog.MessageText = "Resetting DICOM archive status";
                waitDialog.Show();

                workerThread.Start();

                // Polls every 500 ms and pumps messages in between, so the wait dialog keeps
                // painting.
                while (_IsProcessRunning)
                {
                    Application.DoEvents();
                    Thread.Sleep(500);
                }

                waitDialog.Close();

                // A non-empty _ErrorMessage means the worker failed, and its message is shown
                // instead of the success text.
                if (_ErrorMessage.Length > 0)
                {
                    MessageBox.Show(this, _ErrorMessage, "DICOM Archive");
                }
                else
                    MessageBox.Show(this, "DICOM archive status reset successfully.", "DICOM Archive");
            }
            catch (Exception except)
            {
                Logger.Log.Error("Reset DICOM archive status: ", except);
                waitDialog.Close();
                MessageBox.Show(this, except.Message, "Reset DICOM archive status");
            }
            finally
            {
                // Closes the connection the worker opened, then re-enables the form.
                _Connection.Close();
                waitDialog.Close();
                Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Delete Committed Exams
        /// </summary>
        private void DeleteCommittedExams()
        {
            try
            {
                // Passes the path text box value, i.e. the file as browsed, not the converted
                // DatabasePath, together with the class credentials.
                Data data = new Data(textBox_DatabasePath.Text.Trim(), _USERNAME, _PASSWORD);
                data.Purge();
            }
            catch (Exception e)
            {
                // The failure is recorded for the UI thread to show after its wait loop.
                _ErrorMessage = e.Message;
                Logger.Log.Error("Purge Data:" + e);
            }
            finally
            {
                // Ends the UI wait loop whether Purge succeeded or not.
                _IsProcessRunning = false;
            }

        }
        /// <summary>
        /// Delete Committed scan
        /// </summary>
        private void _btnDeleteCommitted_Click(object sender, EventArgs e)
        {
            // Follows the same worker and polling pattern as the DICOM archive reset.
            WaitDialog waitDialog = new WaitDialog();

            try
            {
                Cursor = Cursors.WaitCursor;

                Thread workerThread = new Thread(new ThreadStart(this.DeleteCommittedExams));
                _ErrorMessage = "";
                // Set before the worker starts, for the same reason as in the reset handler.
                _IsProcessRunning = true;
                Enabled = false;

                waitDialog.MessageText = "Deleting Committed exams";
                waitDialog.Show();

                workerThread.Start();
                // The UI thread waits here, pumping messages, until DeleteCommittedExams clears
                // the flag.
                while (_IsProcessRunning)
                {
                    Application.DoEvents();
                    Thread.Sleep(500);
                }

                waitDialog.Close();

                // Picks the result message from _ErrorMessage.
                if (_ErrorMessage.Length > 0)
                {
                    MessageBox.Show(this, _ErrorMessage, "Delete Committed exams");
                }
                else
                    MessageBox.Show(this, "Deleted Committed exam(s) successfully.", "Delete");
            }
            catch (Exception except)
            {
                Logger.Log.Error("Delete Committed exams: ", except);
                MessageBox.Show(this, except.Message, "Delete Committed exams");
            }
            finally
            {
                // Restores the form state whatever the outcome.
                _Connection.Close();
                waitDialog.Close();
                Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Browse Database Backup Path
        /// </summary>
        private void _btnBackupBrowse_Click(object sender, EventArgs e)
        {
            // The chosen file name, with its full path, becomes the gbak backup target.
            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
            fileDialog.Filter = "Database Backup files (*.ibk)|*.ibk";
            fileDialog.Title = "Save DatabaseBackup File";

            // On cancel the previous backup path stays.
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;

            txt_backupPath.Text = fileDialog.FileName;
        }
        /// <summary>
        /// Backup Database task
        /// </summary>
        private void Backup()
        {
            try
            {
                string serverdir = "";
                // Locates gbak through the ServerDirectory value of the InterBase server's
                // registry key. A missing key makes the next line throw, and the catch turns that
                // into _ErrorMessage.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Borland\\InterBase\\Servers\\sylelin_db", RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.FullControl);
                serverdir = key.GetValue("ServerDirectory", "") as string;

                Process cmd = new Process();
                cmd.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                cmd.StartInfo.FileName = serverdir + "\\gbak.exe";
                cmd.StartInfo.Arguments = " -backup -v " + "\"" + DatabasePath + "\"" + "  \"" +
                    txt_backupPath.Text + "\"";
                cmd.StartInfo.UseShellExecute = false;
                cmd.StartInfo.CreateNoWindow = true;
                cmd.StartInfo.RedirectStandardError = true;
                // Credentials reach gbak through the ISC_USER and ISC_PASSWORD environment
                // variables rather than its arguments. Setting EnvironmentVariables requires
                // UseShellExecute to be false.
                cmd.StartInfo.EnvironmentVariables["ISC_USER"] = _USERNAME;
                cmd.StartInfo.EnvironmentVariables["ISC_PASSWORD"] = _PASSWORD;
                cmd.Start();
                // Standard error is read to the end before WaitForExit, so gbak cannot block on a
                // full pipe.
                string error = cmd.StandardError.ReadToEnd();
                cmd.WaitForExit();
                // A non-zero exit code becomes the error message, with gbak's stderr text
                // appended.
                if (cmd.ExitCode != 0)
                    _ErrorMessage = "gbak.exe exit code " + cmd.ExitCode + Environment.NewLine + error;
                cmd.Close();
            }
            catch (Exception ex)
            {
                // Start failures, such as gbak.exe not found, also end up here.
                _ErrorMessage = ex.Message;
                Logger.Log.Error("Database backup: ", ex);
            }
            finally
            {
                // Always clears the flag so the UI wait loop ends.
                _IsProcessRunning = false;
            }
        }
        /// <summary>
        /// Database Backup button Click event
        /// </summary>
        private void _btnBackup_Click(object sender, EventArgs e)
        {
            WaitDialog waitDialog = new WaitDialog();
            try
            {
                Cursor = Cursors.WaitCursor;

                // Returning here still runs finally, which restores the cursor.
                if (string.IsNullOrEmpty(txt_backupPath.Text))
                {
                    MessageBox.Show("Please select the backup database path.", "Database Backup");
                    return;
                }

                string fileExist = Path.Combine(txt_backupPath.Text, Path.GetFileName(textBox_DatabasePath.Text));

                if (File.Exists(fileExist))
                {
                    if (MessageBox.Show("Database file already exists " + textBox_DatabasePath.Text + ", Do you want to overwrite ?", "Backup Database", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }

                // Follows the same worker pattern as the other long operations; the flag is set
                // before Start.
                Thread workerThread = new Thread(new ThreadStart(Backup));
                _ErrorMessage = "";
                _IsProcessRunning = true;
                Enabled = false;

                waitDialog.MessageText = "Database backup in progress";
                waitDialog.Show();

                workerThread.Start();

                // Waits for Backup to clear the flag.
                while (_IsProcessRunning)
                {
                    Application.DoEvents();
                    Thread.Sleep(500);
                }

                waitDialog.Close();

                // A non-empty _ErrorMessage carries gbak's exit code and stderr.
                if (_ErrorMessage.Length > 0)
                {
                    MessageBox.Show(_ErrorMessage, "Database backup failed");
                }
                else
                    MessageBox.Show(this, "Database backup successfully completed.", "Database Backup");
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Database backup: ", ex);
                MessageBox.Show(this, ex.Message, "Database backup failed");
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }
        /// <summary>
        /// Database Restore  task
        /// </summary>
        private void Restore()
        {
            try
            {
                string serverdir = "";
                // Finds gbak the same way Backup does.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Borland\\InterBase\\Servers\\sylelin_db", RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.FullControl);
                serverdir = key.GetValue("ServerDirectory", "") as string;

                Process cmd = new Process();
                cmd.StartInfo.FileName = serverdir + "\\gbak.exe";
                cmd.StartInfo.Arguments = " -create -r \"" + txt_RestorePath.Text.Trim() + "\"" + "  \"" +
                    DatabasePath + "\"";
                cmd.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                cmd.StartInfo.UseShellExecute = false;
                cmd.StartInfo.CreateNoWindow = true;
                cmd.StartInfo.RedirectStandardError = true;
                // Credentials go through the environment, as in Backup.
                cmd.StartInfo.EnvironmentVariables["ISC_USER"] = _USERNAME;
                cmd.StartInfo.EnvironmentVariables["ISC_PASSWORD"] = _PASSWORD;
                cmd.Start();
                // Reads standard error before waiting, as in Backup.
                string error = cmd.StandardError.ReadToEnd();
                cmd.WaitForExit();
                // A non-zero exit code becomes the error message, with gbak's stderr text
                // appended.
                if (cmd.ExitCode != 0)
                    _ErrorMessage = "gbak.exe exit code " + cmd.ExitCode + Environment.NewLine + error;
                cmd.Close();

            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                Logger.Log.Error("Database Restore: ", ex);
            }
            finally
            {
                // Always clears the flag so the UI wait loop ends.
                _IsProcessRunning = false;
            }
        }
        /// <summary>
        /// Database Restore
        /// </summary>
        private void _btnRestore_Click(object sender, EventArgs e)
        {
            WaitDialog waitDialog = new WaitDialog();
            try
            {
                Cursor = Cursors.WaitCursor;

                // Restore needs a chosen backup file; returning here still runs finally.
                if (string.IsNullOrEmpty(txt_RestorePath.Text))
                {
                    MessageBox.Show("Please select the restore database path.", "Database Backup");
                    return;
                }

                // Only an explicit Yes continues; No returns before any worker starts.
                if ((MessageBox.Show("Do you want to restore database from path " + textBox_DatabasePath.Text, "Restore Database", MessageBoxButtons.YesNo) == DialogResult.No))
                    return;

                Thread workerThread = new Thread(new ThreadStart(Restore));
                _ErrorMessage = "";
                // Set before the worker starts, as in the other handlers.
                _IsProcessRunning = true;
                Enabled = false;

                waitDialog.MessageText = "Database Restore in progress";
                waitDialog.Show();

                workerThread.Start();

                // Waits for Restore to clear the flag.
                while (_IsProcessRunning)
                {
                    Application.DoEvents();
                    Thread.Sleep(500);
                }

                waitDialog.Close();

                if (_ErrorMessage.Length > 0)
                {
                    MessageBox.Show(_ErrorMessage, "Database Restore failed");
                }
                else
                    MessageBox.Show(this, "Database Restore successfully completed.", "Database Restore");
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Database Restore: ", ex);
                MessageBox.Show(this, ex.Message, "Database Restore failed");
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }
        /// <summary>
        /// Browse Database Restore Path
        /// </summary>
        private void _btnRestoreBrowse_Click(object sender, EventArgs e)
        {
            // Only .ibk files are offered; the chosen full path goes into the restore box.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Database Backup files (*.ibk)|*.ibk";
            fileDialog.Title = "Open DatabaseBackup File";

            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;

            txt_RestorePath.Text = fileDialog.FileName;
        }

        /// <summary>
        /// Check Null Issuer  button click
        /// </summary>
        private void btn_CheckNullIssuer_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                BdpCommand dbCommmand = new BdpCommand();
                
                if (_Connection.State == ConnectionState.Closed)
                {
                    _Connection.Open();
                }
                
               // Counts patients whose issuer column is null; the query yields a single row.
               dbCommmand.CommandText = "select count(*) from patient where  issuer_of_patient_id IS Null ";

                dbCommmand.Connection = _Connection;
                dbCommmand.Prepare();

                BdpDataReader reader = dbCommmand.ExecuteReader();
                int count = 0;
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // The cast expects the provider to return the count as an int. The loop
                        // keeps the last row's value.
                        count = (int)reader[0];
                    }
                }
                // The user always gets a message, either "None" or the count.
                if (count== 0)
                {
                    MessageBox.Show("None of patient has null issuer.", "Check Null issuer");
                }
                else
                {
                    MessageBox.Show(count.ToString() + " number of patient(s) have null issuers.", "Check Null issuer");
                }
                
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Check Null issuer: ", ex);
                MessageBox.Show(ex.Message, "Check Null issuer");
            }
            finally
            {
                _Connection.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Convert Null Issuer button Click
        /// </summary>
        private void btn_ConvertNullIssuer_Click(object sender, EventArgs e)
        {
            // One command object is reused for several queries and closed again in finally.
            BdpCommand dbCommmand = new BdpCommand();
            try
            {
                Cursor = Cursors.WaitCursor;

                if (_Connection.State == ConnectionState.Closed)
                {
                    _Connection.Open();
                }

                //Reteriving the issuer ID
                dbCommmand.CommandText = "SELECT record_ID from PATIENT_ID_NAMESPACE where record_id  in (select patient_id_namespace from system where record_id =1)";

                // Reads the issuer that the system row with record_id 1 points to; it becomes the
                // target issuer for every null-issuer patient.
                dbCommmand.Connection = _Connection;
                dbCommmand.Prepare();

                // Stays 0 if no issuer row is found.
                int ID_issuer = 0;

                BdpDataReader reader = dbCommmand.ExecuteReader();

                if (reader != null)
                {
                    while (reader.Read())
                    {
                        ID_issuer = (int)reader["Record_ID"];
                    }
                    // The reader and command are closed before the command is reused for the next
                    // query.
                    reader.Close();
                    dbCommmand.Close();

                }

                //Display patient who has null issuer without exception
                dbCommmand.CommandText = "select * from patient where  issuer_of_patient_id IS Null ";
                dbCommmand.Connection = _Connection;
                dbCommmand.Prepare();
                // All null-issuer patients are read and the reader closed before any update runs,
                // so the updates never interleave with an open reader.
                reader = dbCommmand.ExecuteReader();
                
                ArrayList listPatientRecord = new ArrayList();
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        patientRecord patientRecord = new patientRecord();
                        // Casts straight to string. A null name or ID column throws here, before
                        // any update has run, and the catch reports it.
                        patientRecord.FirstName = (string)reader["First_Name"];
                        patientRecord.LastName = (string)reader["Last_Name"];
                        patientRecord.MiddleName = (string)reader["Middle_Name"];
                        patientRecord.PatientID = (string)reader["Patient_ID"];
                        patientRecord.RecordID = (int)reader["record_id"];

                        listPatientRecord.Add(patientRecord);
                    }
                    reader.Close();
                    dbCommmand.Close();

                }

                //Adding issuer ID for the patient Null issuer
                ArrayList ExceptionalpatientRecord = new ArrayList();
                ArrayList updatepatientRecord = new ArrayList();

                foreach(patientRecord patientRecord in listPatientRecord)
                {
                    // Counts patients already holding this patient ID under the target issuer;
                    // single quotes in the ID are doubled.
                    dbCommmand.CommandText = "select count(record_id) from patient where  patient_ID ='"+patientRecord.PatientID.Replace("'", "''")+"' and  issuer_of_patient_id ='"+ ID_issuer+"'";
                    dbCommmand.Connection = _Connection;
                    dbCommmand.Prepare();
                    int count = (int)dbCommmand.ExecuteScalar();
                    // Updates run inside the loop. For example, if two null-issuer patients share
                    // ID "A" and no patient yet has "A" under the target issuer, the first is
                    // updated and the second then counts 1 and is listed as a conflict.
                    if (count == 0)
                    {
                        BdpCommand UpdateCommand = new BdpCommand();
                        // Sets the issuer on this one patient row, selected by its record_id.
                        UpdateCommand.CommandText = "update patient set issuer_of_patient_id = '" + ID_issuer +
                                "' where record_id = '" + patientRecord.RecordID + "'";
                        UpdateCommand.Connection = _Connection;
                        UpdateCommand.ExecuteScalar();

                        updatepatientRecord.Add(patientRecord);
                        UpdateCommand.Close();
                        
                    }
                    else
                    {
                        ExceptionalpatientRecord.Add(patientRecord);
                    }

                }

                //Display the result 
                MessageForm messageForm = new MessageForm();
                messageForm.DialogText = "Update NULL patient issuer ID ";
                messageForm.Clear();
                // Total always equals updated plus conflicted.
                messageForm.MessageAdd("Total Null issuer ID patient(s) count: " + listPatientRecord.Count);
                messageForm.MessageAdd("Successfully updated patient(s) count: " + updatepatientRecord.Count);
                messageForm.MessageAdd("Conflicted patient(s) count: " + ExceptionalpatientRecord.Count);
                messageForm.MessageAdd(""); 
                // Conflicted patients are listed as "ID: x, Patient Name : Last First".
                if (ExceptionalpatientRecord.Count > 0)
                {
                    messageForm.MessageAdd("The following patient(s) could not be updated,because the new combination of patient ID and issuer ID already exists in the database.");
                    messageForm.MessageAdd(""); 
                    foreach (patientRecord patientRecord in ExceptionalpatientRecord)
                    {
                        string tempstr = string.Format("ID: {0}, Patient Name : {1} ", patientRecord.PatientID, patientRecord.LastName + " " + patientRecord.FirstName);
                        messageForm.MessageAdd(tempstr);
                    }
                }
                // Shown modally, so the cursor and connection are restored only after the summary
                // is closed.
                messageForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Convert Null issuer: ", ex);
                MessageBox.Show(ex.Message, "Convert Null issuer");
            }
            finally
            {
                // Runs even when an exception skipped the earlier Close calls.
                dbCommmand.Close();
                _Connection.Close();
                Cursor = Cursors.Default;
            }
        }


                #endregion Methods

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Create and lay out the form controls
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_Browse = new System.Windows.Forms.Button();
            this.textBox_DatabasePath = new System.Windows.Forms.TextBox();
            this.button_CheckDuplicates = new System.Windows.Forms.Button();
            this.button_CorrectDuplicates = new System.Windows.Forms.Button();
            this.textBox_Log = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage_IdIssuer = new System.Windows.Forms.TabPage();
            this.btn_ConvertNullIssuer = new System.Windows.Forms.Button();
            this.btn_CheckNullIssuer = new System.Windows.Forms.Button();
            this.listView_PatientIdIssuers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.button_EditIssuer = new System.Windows.Forms.Button();
            this.button_ListAllIssuers = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button_ResetDICOMArchiveStatus = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this._btnDeleteCommitted = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._btnRestoreBrowse = new System.Windows.Forms.Button();
            this.txt_RestorePath = new System.Windows.Forms.TextBox();
            this._btnRestore = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._btnBackupBrowse = new System.Windows.Forms.Button();
            this.txt_backupPath = new System.Windows.Forms.TextBox();
            this._btnBackup = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage_IdIssuer.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Browse
            // 
            this.button_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Browse.Location = new System.Drawing.Point(687, 18);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(75, 23);
            this.button_Browse.TabIndex = 9;
            this.button_Browse.Text = "Browse...";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // textBox_DatabasePath
            // 
            this.textBox_DatabasePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_DatabasePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_DatabasePath.Location = new System.Drawing.Point(6, 19);
            this.textBox_DatabasePath.Name = "textBox_DatabasePath";
            this.textBox_DatabasePath.ReadOnly = true;
            this.textBox_DatabasePath.Size = new System.Drawing.Size(675, 20);
            this.textBox_DatabasePath.TabIndex = 7;
            // 
            // button_CheckDuplicates
            // 
            this.button_CheckDuplicates.Enabled = false;
            this.button_CheckDuplicates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_CheckDuplicates.Location = new System.Drawing.Point(6, 6);
            this.button_CheckDuplicates.Name = "button_CheckDuplicates";
            this.button_CheckDuplicates.Size = new System.Drawing.Size(181, 34);
            this.button_CheckDuplicates.TabIndex = 11;
            this.button_CheckDuplicates.Text = "Check for Duplicates";
            this.button_CheckDuplicates.UseVisualStyleBackColor = true;
            this.button_CheckDuplicates.Click += new System.EventHandler(this.ButtonCheckDuplicateSopInstanceUids_Click);
            // 
            // button_CorrectDuplicates
            // 
            this.button_CorrectDuplicates.Enabled = false;
            this.button_CorrectDuplicates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_CorrectDuplicates.Location = new System.Drawing.Point(193, 6);
            this.button_CorrectDuplicates.Name = "button_CorrectDuplicates";
            this.button_CorrectDuplicates.Size = new System.Drawing.Size(260, 34);
            this.button_CorrectDuplicates.TabIndex = 10;
            this.button_CorrectDuplicates.Text = "Correct Duplicate SOP Instance UIDs";
            this.button_CorrectDuplicates.UseVisualStyleBackColor = true;
            this.button_CorrectDuplicates.Click += new System.EventHandler(this.btnDupSop_Click);
            // 
            // textBox_Log
            // 
            this.textBox_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // Mono's TextBox has a menu of its own, which would stand before the strip
            this.textBox_Log.ContextMenu = null;
            this.textBox_Log.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_Log.Location = new System.Drawing.Point(3, 46);
            this.textBox_Log.Multiline = true;
            this.textBox_Log.Name = "textBox_Log";
            this.textBox_Log.ReadOnly = true;
            this.textBox_Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Log.Size = new System.Drawing.Size(745, 412);
            this.textBox_Log.TabIndex = 9;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearAllToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.clearAllToolStripMenuItem.Text = "Clear All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage_IdIssuer);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(17, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(762, 490);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button_CheckDuplicates);
            this.tabPage1.Controls.Add(this.button_CorrectDuplicates);
            this.tabPage1.Controls.Add(this.textBox_Log);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(754, 464);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "SOP Instance UID";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage_IdIssuer
            // 
            this.tabPage_IdIssuer.Controls.Add(this.btn_ConvertNullIssuer);
            this.tabPage_IdIssuer.Controls.Add(this.btn_CheckNullIssuer);
            this.tabPage_IdIssuer.Controls.Add(this.listView_PatientIdIssuers);
            this.tabPage_IdIssuer.Controls.Add(this.button_EditIssuer);
            this.tabPage_IdIssuer.Controls.Add(this.button_ListAllIssuers);
            this.tabPage_IdIssuer.Location = new System.Drawing.Point(4, 22);
            this.tabPage_IdIssuer.Name = "tabPage_IdIssuer";
            this.tabPage_IdIssuer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_IdIssuer.Size = new System.Drawing.Size(754, 464);
            this.tabPage_IdIssuer.TabIndex = 1;
            this.tabPage_IdIssuer.Text = "ID Issuer";
            this.tabPage_IdIssuer.UseVisualStyleBackColor = true;
            // 
            // btn_ConvertNullIssuer
            // 
            this.btn_ConvertNullIssuer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ConvertNullIssuer.Enabled = false;
            this.btn_ConvertNullIssuer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ConvertNullIssuer.Location = new System.Drawing.Point(193, 424);
            this.btn_ConvertNullIssuer.Name = "btn_ConvertNullIssuer";
            this.btn_ConvertNullIssuer.Size = new System.Drawing.Size(181, 34);
            this.btn_ConvertNullIssuer.TabIndex = 16;
            this.btn_ConvertNullIssuer.Text = "Convert Null Issuer ID";
            this.btn_ConvertNullIssuer.UseVisualStyleBackColor = true;
            this.btn_ConvertNullIssuer.Click += new System.EventHandler(this.btn_ConvertNullIssuer_Click);
            // 
            // btn_CheckNullIssuer
            // 
            this.btn_CheckNullIssuer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CheckNullIssuer.Enabled = false;
            this.btn_CheckNullIssuer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CheckNullIssuer.Location = new System.Drawing.Point(6, 424);
            this.btn_CheckNullIssuer.Name = "btn_CheckNullIssuer";
            this.btn_CheckNullIssuer.Size = new System.Drawing.Size(181, 34);
            this.btn_CheckNullIssuer.TabIndex = 15;
            this.btn_CheckNullIssuer.Text = "Check Null Issuer ID";
            this.btn_CheckNullIssuer.UseVisualStyleBackColor = true;
            this.btn_CheckNullIssuer.Click += new System.EventHandler(this.btn_CheckNullIssuer_Click);
            // 
            // listView_PatientIdIssuers
            // 
            this.listView_PatientIdIssuers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_PatientIdIssuers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView_PatientIdIssuers.FullRowSelect = true;
            this.listView_PatientIdIssuers.HideSelection = false;
            this.listView_PatientIdIssuers.Location = new System.Drawing.Point(6, 16);
            this.listView_PatientIdIssuers.MultiSelect = false;
            this.listView_PatientIdIssuers.Name = "listView_PatientIdIssuers";
            this.listView_PatientIdIssuers.Size = new System.Drawing.Size(742, 402);
            this.listView_PatientIdIssuers.TabIndex = 14;
            this.listView_PatientIdIssuers.UseCompatibleStateImageBehavior = false;
            this.listView_PatientIdIssuers.View = System.Windows.Forms.View.Details;
            this.listView_PatientIdIssuers.SelectedIndexChanged += new System.EventHandler(this._IdIssuerList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Patient ID Issuer";
            this.columnHeader1.Width = 497;
            // 
            // button_EditIssuer
            // 
            this.button_EditIssuer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_EditIssuer.Enabled = false;
            this.button_EditIssuer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_EditIssuer.Location = new System.Drawing.Point(567, 424);
            this.button_EditIssuer.Name = "button_EditIssuer";
            this.button_EditIssuer.Size = new System.Drawing.Size(181, 34);
            this.button_EditIssuer.TabIndex = 13;
            this.button_EditIssuer.Text = "Edit Issuer";
            this.button_EditIssuer.UseVisualStyleBackColor = true;
            this.button_EditIssuer.Click += new System.EventHandler(this._btnEditIssuer_Click);
            // 
            // button_ListAllIssuers
            // 
            this.button_ListAllIssuers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ListAllIssuers.Enabled = false;
            this.button_ListAllIssuers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ListAllIssuers.Location = new System.Drawing.Point(380, 424);
            this.button_ListAllIssuers.Name = "button_ListAllIssuers";
            this.button_ListAllIssuers.Size = new System.Drawing.Size(181, 34);
            this.button_ListAllIssuers.TabIndex = 12;
            this.button_ListAllIssuers.Text = "List current ID Issuer";
            this.button_ListAllIssuers.UseVisualStyleBackColor = true;
            this.button_ListAllIssuers.Click += new System.EventHandler(this._btnListallIssuers_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button_ResetDICOMArchiveStatus);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(754, 464);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Reset DICOM Archive Status";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button_ResetDICOMArchiveStatus
            // 
            this.button_ResetDICOMArchiveStatus.Enabled = false;
            this.button_ResetDICOMArchiveStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ResetDICOMArchiveStatus.Location = new System.Drawing.Point(287, 215);
            this.button_ResetDICOMArchiveStatus.Name = "button_ResetDICOMArchiveStatus";
            this.button_ResetDICOMArchiveStatus.Size = new System.Drawing.Size(181, 34);
            this.button_ResetDICOMArchiveStatus.TabIndex = 12;
            this.button_ResetDICOMArchiveStatus.Text = "Reset DICOM Archive Status";
            this.button_ResetDICOMArchiveStatus.UseVisualStyleBackColor = true;
            this.button_ResetDICOMArchiveStatus.Click += new System.EventHandler(this._btnResetDICOMArchiveStatus_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this._btnDeleteCommitted);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(754, 464);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Delete Committed Scans";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // _btnDeleteCommitted
            // 
            this._btnDeleteCommitted.Enabled = false;
            this._btnDeleteCommitted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnDeleteCommitted.Location = new System.Drawing.Point(287, 215);
            this._btnDeleteCommitted.Name = "_btnDeleteCommitted";
            this._btnDeleteCommitted.Size = new System.Drawing.Size(181, 34);
            this._btnDeleteCommitted.TabIndex = 13;
            this._btnDeleteCommitted.Text = "Delete Committed Scans";
            this._btnDeleteCommitted.UseVisualStyleBackColor = true;
            this._btnDeleteCommitted.Click += new System.EventHandler(this._btnDeleteCommitted_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox3);
            this.tabPage5.Controls.Add(this.groupBox1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(754, 464);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Backup & Restore Database";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._btnRestoreBrowse);
            this.groupBox3.Controls.Add(this.txt_RestorePath);
            this.groupBox3.Controls.Add(this._btnRestore);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(15, 260);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(722, 113);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Database Restore Path";
            // 
            // _btnRestoreBrowse
            // 
            this._btnRestoreBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRestoreBrowse.Enabled = false;
            this._btnRestoreBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnRestoreBrowse.Location = new System.Drawing.Point(635, 28);
            this._btnRestoreBrowse.Name = "_btnRestoreBrowse";
            this._btnRestoreBrowse.Size = new System.Drawing.Size(81, 23);
            this._btnRestoreBrowse.TabIndex = 16;
            this._btnRestoreBrowse.Text = "Browse...";
            this._btnRestoreBrowse.UseVisualStyleBackColor = true;
            this._btnRestoreBrowse.Click += new System.EventHandler(this._btnRestoreBrowse_Click);
            // 
            // txt_RestorePath
            // 
            this.txt_RestorePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_RestorePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_RestorePath.Location = new System.Drawing.Point(6, 30);
            this.txt_RestorePath.Name = "txt_RestorePath";
            this.txt_RestorePath.ReadOnly = true;
            this.txt_RestorePath.Size = new System.Drawing.Size(623, 20);
            this.txt_RestorePath.TabIndex = 15;
            // 
            // _btnRestore
            // 
            this._btnRestore.Enabled = false;
            this._btnRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnRestore.Location = new System.Drawing.Point(308, 73);
            this._btnRestore.Name = "_btnRestore";
            this._btnRestore.Size = new System.Drawing.Size(106, 34);
            this._btnRestore.TabIndex = 14;
            this._btnRestore.Text = "Restore";
            this._btnRestore.UseVisualStyleBackColor = true;
            this._btnRestore.Click += new System.EventHandler(this._btnRestore_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._btnBackupBrowse);
            this.groupBox1.Controls.Add(this.txt_backupPath);
            this.groupBox1.Controls.Add(this._btnBackup);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(17, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(722, 113);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Database Backup Path";
            // 
            // _btnBackupBrowse
            // 
            this._btnBackupBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnBackupBrowse.Enabled = false;
            this._btnBackupBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnBackupBrowse.Location = new System.Drawing.Point(635, 27);
            this._btnBackupBrowse.Name = "_btnBackupBrowse";
            this._btnBackupBrowse.Size = new System.Drawing.Size(81, 23);
            this._btnBackupBrowse.TabIndex = 16;
            this._btnBackupBrowse.Text = "Browse...";
            this._btnBackupBrowse.UseVisualStyleBackColor = true;
            this._btnBackupBrowse.Click += new System.EventHandler(this._btnBackupBrowse_Click);
            // 
            // txt_backupPath
            // 
            this.txt_backupPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_backupPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_backupPath.Location = new System.Drawing.Point(6, 30);
            this.txt_backupPath.Name = "txt_backupPath";
            this.txt_backupPath.ReadOnly = true;
            this.txt_backupPath.Size = new System.Drawing.Size(623, 20);
            this.txt_backupPath.TabIndex = 15;
            // 
            // _btnBackup
            // 
            this._btnBackup.Enabled = false;
            this._btnBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnBackup.Location = new System.Drawing.Point(306, 73);
            this._btnBackup.Name = "_btnBackup";
            this._btnBackup.Size = new System.Drawing.Size(106, 34);
            this._btnBackup.TabIndex = 14;
            this._btnBackup.Text = "Backup";
            this._btnBackup.UseVisualStyleBackColor = true;
            this._btnBackup.Click += new System.EventHandler(this._btnBackup_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.button_Browse);
            this.groupBox2.Controls.Add(this.textBox_DatabasePath);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(768, 46);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Database Location";
            // 
            // Tool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tabControl1);
            this.Name = "Tool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database update tool (Version {0})";
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage_IdIssuer.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
