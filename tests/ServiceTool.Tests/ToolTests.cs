/*
 * Drives the service tool's main window end to end under xUnit, one new window per test. Each test
 * builds a Firebird database from Schema.sql plus the given rows, picks it through Browse, clicks
 * buttons by reflection, then checks the log box, the collected messages and what is left in the
 * database. A Windows Forms timer started in the constructor answers each modal window a click
 * opens: it records message texts, types FileName into file dialogs, sets NewIssuer and presses
 * Stop. So FileName, NewIssuer and PressStop must be set before the click whose window reads them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Borland.Data.Provider;
using ServiceTool_DuplicateSOPInstance;
using Xunit;

namespace ServiceTool.Tests
{
    /// <summary>
    /// Each job, from a new Tool on a database made from the schema; a timer answers the windows that open on the way
    /// </summary>
    public class ToolTests : IDisposable
    {
        #region Test Data
        /// <summary>
        /// Two UIDs held more than once (1.1 by patient P1's files, 1.2 by P2's), scans of every archive status,
        /// two patients with a null issuer, of whom P2 is taken with the current issuer
        /// </summary>
        private static readonly string[] Rows =
        {
            "INSERT INTO PATIENT_ID_NAMESPACE VALUES (1, 'Hospital', 'Institution')",
            "INSERT INTO SYSTEM VALUES (1, 1)",
            "INSERT INTO PATIENT VALUES (1, 'John', 'Smith', 'Q', 'P1', NULL)",
            "INSERT INTO PATIENT VALUES (2, 'Jane', 'Doe', 'R', 'P2', 1)",
            "INSERT INTO PATIENT VALUES (3, 'Jim', 'Roe', 'S', 'P2', NULL)",
            "INSERT INTO EXTERNAL_FILE VALUES (1, 1, 'a.dcm', 1, '1.1', 0, 0, 0)",
            "INSERT INTO EXTERNAL_FILE VALUES (2, 1, 'b.dcm', 1, '1.1', 1, 0, 0)",
            "INSERT INTO EXTERNAL_FILE VALUES (3, 2, 'c.dcm', 2, '1.2', 2, 1, 0)",
            "INSERT INTO EXTERNAL_FILE VALUES (4, 2, 'd.dcm', 2, '1.2', 2, 1, 7)",
            "INSERT INTO EXTERNAL_FILE VALUES (5, 2, 'e.dcm', 2, '1.2', 3, 0, 0)",
            "INSERT INTO EXTERNAL_FILE VALUES (6, 1, 'f.dcm', 1, '1.3', 3, 0, 0)",
        };
        #endregion Test Data

        #region Class Fields
        private readonly Tool Tool = new Tool();
        /// <summary>
        /// Windows Forms timer: its ticks run on the UI thread, and they keep running while a modal
        /// dialog pumps messages inside a Click, which is what lets Answer close windows that would
        /// otherwise block the test.
        /// </summary>
        private readonly Timer Answerer = new Timer { Interval = 50 };
        /// <summary>
        /// Windows already handled, so a dialog still open on the next tick is not answered twice.
        /// </summary>
        private readonly HashSet<Form> Answered = new HashSet<Form>();
        /// <summary>
        /// Temporary databases, backups and text files, all deleted in Dispose.
        /// </summary>
        private readonly List<string> Files = new List<string>();
        /// <summary>
        /// Texts of the message boxes and message forms seen, and the current issuer that Edit Issuer showed
        /// </summary>
        private readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Path of the latest database made by CreateDatabase, which Scalar and the path assertions
        /// use.
        /// </summary>
        private string Database;
        /// <summary>
        /// Name that Answer types into the next file dialog.
        /// </summary>
        private string FileName;
        private string NewIssuer;
        private bool PressStop;
        #endregion Class Fields

        /// <summary>
        /// Showing the window gives its controls handles before any test clicks them.
        /// </summary>
        public ToolTests()
        {
            Tool.Show();
            Answerer.Tick += Answer;
            Answerer.Start();
        }

        public void Dispose()
        {
            // Stopped before the window is disposed, so no tick runs Answer against a disposed
            // Tool.
            Answerer.Dispose();
            Tool.Dispose();
            Files.ForEach(File.Delete);
        }

        #region Tests
        [Fact]
        public void Window_ShowsItsTabsWithButtonsDisabled_AndClearAllEmptiesTheLog()
        {
            Assert.Equal("Database update tool (Version 1.0.0.0)", Tool.Text);
            // The names passed to Field are Tool's private field names, so renaming a control
            // breaks these tests with a null reference from GetField.
            Assert.Equal(new[] { "SOP Instance UID", "Reset DICOM Archive Status", "Delete Committed Scans", "Backup & Restore Database" },
                Field<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(page => page.Text));
            Assert.All(new[] { "button_CheckDuplicates", "button_ResetDICOMArchiveStatus", "_btnDeleteCommitted", "_btnBackup", "_btnRestore" },
                button => Assert.False(Field<Button>(button).Enabled));

            TextBox log = Field<TextBox>("textBox_Log");
            log.Text = "a line";
            log.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Clear All").PerformClick();
            Assert.Equal("", log.Text);
        }

        [Fact]
        public void OpenDatabase_EnablesTheButtons_OnlyForADatabaseOfTheSchema()
        {
            string text = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ib");
            Files.Add(text);
            File.WriteAllText(text, "not a database");
            Open(text);
            // The schema check counts four tables; with EXTERNAL_FILE dropped it counts three, so
            // this file is refused like the plain text file.
            Open(CreateDatabase("DROP TABLE EXTERNAL_FILE"));
            Assert.Equal(new[] { "Please select valid database", "Please select valid database" }, Messages);
            Assert.False(Field<Button>("button_CheckDuplicates").Enabled);
            Assert.Equal("", Field<TextBox>("textBox_DatabasePath").Text);

            Open(CreateDatabase(Rows));
            // Still two: the valid database adds no message.
            Assert.Equal(2, Messages.Count);
            Assert.All(new[] { "button_CheckDuplicates", "button_ResetDICOMArchiveStatus", "_btnDeleteCommitted", "_btnBackup", "_btnRestore" },
                button => Assert.True(Field<Button>(button).Enabled));
            Assert.Equal(Database, Field<TextBox>("textBox_DatabasePath").Text);
        }

        [Fact]
        public void CheckForDuplicates_LogsEachDuplicate_AndCorrectingLeavesNone()
        {
            Open(CreateDatabase(Rows));
            Click("button_CheckDuplicates");

            // Six rows have a UID, so the total is 6; 1.1 (rows 1 and 2) and 1.2 (rows 3, 4 and 5)
            // are the two duplicates, while 1.3 is held once.
            string result = "Number of duplicate SOP Instance UIDs: 2 (in total of 6)";
            Assert.Equal(string.Join(Environment.NewLine,
                "Database Path: 127.0.0.1/sylelin_db:" + Database, "",
                "Patient Name : Smith John  ID: P1 ", "Duplicate UID: 1.1",
                "    File Name: a.dcm,  File Type: 1", "    File Name: b.dcm,  File Type: 1", "",
                "Patient Name : Doe Jane  ID: P2 ", "Duplicate UID: 1.2",
                "    File Name: c.dcm,  File Type: 2", "    File Name: d.dcm,  File Type: 2", "    File Name: e.dcm,  File Type: 2", "",
                result, ""), Field<TextBox>("textBox_Log").Text);
            Assert.Equal(new[] { result }, Messages);

            Click("button_CorrectDuplicates");
            Assert.Equal("Completed the update of duplicate SOP Instance UID(s).", Messages.Last());
            // The count comes back as Int32, not Int64, because ExecuteScalar narrows a long, so
            // it matches the int 6.
            Assert.Equal(6, Scalar("select count(distinct sop_instance_uid) from external_file"));
            // The first file of each UID keeps it; rows 2, 4 and 5 get new ones.
            Assert.Equal("1.1,1.2,1.3", Scalar("select list(sop_instance_uid) from external_file where record_id in (1, 3, 6)"));
            // A 128-bit number has at most 39 decimal digits, so each new UID is 2.25. followed by
            // one to 39 digits; three rows match.
            Assert.Equal(3, Scalar("select count(*) from external_file where sop_instance_uid similar to '2.25.[0-9]{1,39}'"));

            Click("button_CheckDuplicates");
            Assert.Equal("No duplicate SOP Instance UID found (in total of 6)", Messages.Last());
        }

        [Fact]
        public void CheckForDuplicates_StoppedInTheProgressWindow_HasNotBeenCompleted()
        {
            Open(CreateDatabase(Rows));
            // Set before the click, so Answer presses Stop in the progress window.
            PressStop = true;
            Click("button_CheckDuplicates");
            Assert.Equal(new[] { "Operation has not been completed" }, Messages);
        }

        [Fact]
        public void ResetDicomArchiveStatus_ResetsThePendingAndProcessingScansThatItsRulePicks()
        {
            Open(CreateDatabase(Rows));
            Click("button_ResetDICOMArchiveStatus");
            Assert.Equal(new[] { "DICOM archive status reset successfully." }, Messages);
            // Row 2 (status 1) and row 4 (status 2) go to 0, row 3 keeps 2 and the committed rows
            // keep 3.
            Assert.Equal("0,0,2,0,3,3", Scalar("select list(dicom_archive_status) from (select dicom_archive_status from external_file order by record_id)"));
        }

        [Fact]
        public void DeleteCommittedScans_DeletesTheCommittedScansOnly()
        {
            Open(CreateDatabase(Rows));
            Click("_btnDeleteCommitted");
            Assert.Equal(new[] { "Deleted Committed exam(s) successfully." }, Messages);
            // Rows 5 and 6, the two with archive status 3, are gone.
            Assert.Equal("1,2,3,4", Scalar("select list(record_id) from (select record_id from external_file order by record_id)"));
        }

        [Fact]
        public void BackupAndRestore_BringBackWhatTheBackupHeld()
        {
            Open(CreateDatabase(Rows));
            Click("_btnBackup");
            Click("_btnRestore");
            // With no path chosen, each button only asks for one.
            Assert.Equal(new[] { "Please select the backup database path.", "Please select the restore database path." }, Messages);

            FileName = Database + ".ibk";
            Files.Add(FileName);
            Click("_btnBackupBrowse");
            Click("_btnBackup");
            Assert.Equal("Database backup successfully completed.", Messages.Last());

            // Emptying the table after the backup is what makes the restored count of 6 show that
            // the restore worked.
            Scalar("delete from external_file");
            Click("_btnRestoreBrowse");
            Click("_btnRestore");
            // The first three messages are the two path prompts and the backup result.
            Assert.Equal(new[] { "Do you want to restore database from path " + Database, "Database Restore successfully completed." }, Messages.Skip(3));
            Assert.Equal(6, Scalar("select count(*) from external_file"));

            // gbak fails: into a folder that is not there, and from a file that is no backup
            FileName = Path.Combine(Database + ".missing", "x.ibk");
            Click("_btnBackupBrowse");
            Click("_btnBackup");
            Assert.StartsWith("gbak.exe exit code 1", Messages.Last());
            File.WriteAllText(FileName = Database + ".txt.ibk", "not a backup");
            Files.Add(FileName);
            Click("_btnRestoreBrowse");
            Click("_btnRestore");
            Assert.StartsWith("gbak.exe exit code 1", Messages.Last());
        }

        [Fact]
        public void IdIssuerTab_ListsEditsCountsAndConvertsTheIssuers()
        {
            // Picking the database first enables the tab's buttons.
            Open(CreateDatabase(Rows));
            // the tab is hidden, and with it the list: Mono counts its selection only once its window is made
            Assert.NotEqual(IntPtr.Zero, Field<ListView>("listView_PatientIdIssuers").Handle);
            Click("button_ListAllIssuers");
            NewIssuer = "Clinic";
            Click("button_EditIssuer");
            // The first message is the issuer the edit window showed before Answer set NewIssuer.
            Assert.Equal(new[] { "Hospital", "Updated Patient ID issuer: Clinic" }, Messages);
            Assert.Equal("Clinic", Scalar("select name from patient_id_namespace"));

            Click("btn_CheckNullIssuer");
            Assert.Equal("2 number of patient(s) have null issuers.", Messages.Last());

            // Patients 1 and 3 have a null issuer; patient 3's ID P2 with issuer 1 already belongs
            // to patient 2, so only patient 1 is converted.
            Click("btn_ConvertNullIssuer");
            Assert.Equal(string.Join(Environment.NewLine,
                "Total Null issuer ID patient(s) count: 2", "Successfully updated patient(s) count: 1", "Conflicted patient(s) count: 1", "",
                "The following patient(s) could not be updated,because the new combination of patient ID and issuer ID already exists in the database.", "",
                "ID: P2, Patient Name : Roe Jim ", ""), Messages.Last());
            // The aggregate passes over the NULL that patient 3 keeps, leaving patient 1's and
            // patient 2's issuers.
            Assert.Equal("1,1", Scalar("select list(issuer_of_patient_id) from patient"));
        }
        #endregion Tests

        #region Helpers
        /// <summary>
        /// Make a database from the schema, running the SQL given after it
        /// </summary>
        /// <returns>Its path, which becomes Database</returns>
        private string CreateDatabase(params string[] sql)
        {
            Database = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ib");
            Files.Add(Database);
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql");

            // -b makes isql stop at the first failing statement, so a nonzero exit code marks a
            // broken schema or row.
            Process isql = Process.Start(new ProcessStartInfo("isql-fb", "-q -b") { UseShellExecute = false, RedirectStandardInput = true });
            isql.StandardInput.WriteLine("CREATE DATABASE '127.0.0.1:{0}' USER 'SYSDBA' PASSWORD 'masterkey';", Database);
            // Schema.sql is read from the folder of the test assembly.
            isql.StandardInput.WriteLine("INPUT '{0}';", schema);
            sql.ToList().ForEach(line => isql.StandardInput.WriteLine(line + ";"));
            // Without the commit the rows would not reach the tool's own connections.
            isql.StandardInput.WriteLine("COMMIT;");
            isql.StandardInput.Close();
            // The database must exist before the test opens it.
            isql.WaitForExit();
            Assert.Equal(0, isql.ExitCode);
            return Database;
        }

        /// <summary>
        /// Run SQL on Database
        /// </summary>
        private object Scalar(string sql)
        {
            BdpConnection connection = new BdpConnection();
            connection.ConnectionString = "database=127.0.0.1/sylelin_db:" + Database + ";username=SYSDBA;password=masterkey";
            connection.Open();
            try
            {
                // Also used for statements such as the delete, whose change takes effect before
                // the connection closes.
                return new BdpCommand { CommandText = sql, Connection = connection }.ExecuteScalar();
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Pick a file with Browse... of the database
        /// </summary>
        private void Open(string file)
        {
            FileName = file;
            Click("button_Browse");
        }

        /// <summary>
        /// Click an enabled button of Tool, as its Click event reaches the handler
        /// </summary>
        private void Click(string button)
        {
            Button control = Field<Button>(button);
            Assert.True(control.Enabled, button + " is enabled");
            // Invoking the protected OnClick raises the Click event the way a real click does, and
            // it returns only after every modal dialog the handler opened has been answered.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private T Field<T>(string name)
        {
            return (T)typeof(Tool).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Tool);
        }

        /// <summary>
        /// Answer each window that has opened since the last tick
        /// </summary>
        private void Answer(object sender, EventArgs e)
        {
            // Answered.Add is false for a window already seen, so only new windows are taken;
            // ToList copies the list before buttons close forms.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form != Tool && Answered.Add(form)).ToList())
            {
                List<Control> controls = Controls(form).ToList();
                // A message box whose form holds its text in a private msgbox_text field.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                }
                else if (form is MessageForm)
                {
                    // The message form shows its text in a single text box.
                    Messages.Add(controls.OfType<TextBox>().Single().Text);
                }
                else if (form is UpdateIdIssuer)
                {
                    Messages.Add(((UpdateIdIssuer)form).IDIssuer);
                    ((UpdateIdIssuer)form).ChangeIDIssuer = NewIssuer;
                }
                else if (controls.OfType<ComboBox>().Any())
                {
                    // a file dialog: the file name box is the one not showing the filter
                    controls.OfType<ComboBox>().Single(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = FileName;
                }
                else if (form.Name != "ProgressForm" || !PressStop)
                {
                    // A window that is not recognised, or the progress window when Stop is not
                    // wanted, is left open and dropped from Answered so later ticks look at it
                    // again.
                    Answered.Remove(form);
                    continue;
                }
                // Mnemonic ampersands are removed first, so a button labelled &Open still matches
                // Open.
                controls.OfType<Button>().First(button => new[] { "OK", "Yes", "Open", "Save", "Stop" }.Contains(button.Text.Replace("&", ""))).PerformClick();
            }
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            // Depth first: each control followed by all its descendants.
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(Controls(control)));
        }
        #endregion Helpers
    }
}
