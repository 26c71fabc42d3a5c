namespace ServiceTool_DuplicateSOPInstance
{
    /// <summary>
    /// A patient (PATIENT row) whose issuer of patient ID is null
    /// </summary>
    public class patientRecord
    {
        public string FirstName;
        public string LastName;
        public string MiddleName;
        public string PatientID;
        public int RecordID;
    }
}
