/*
 * Builds a one-table data container for directory entries, with the column names published as
 * constants for callers; only the parameterless constructor creates the table, and deserialization
 * relies on the base class.
 */
using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Data
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("Code")]
    public class DirectoryData : DataBase
    {
        public const string DIRECTORY_TABLE = "Directory";

        public const string DIRECTORY_ID = "DirectoryID";
        public const string DNAME = "DName";
        public const string FATHER_ID = "FatherID";
        public const string FATHERNAME = "FatherName";
        public const string FIRM_ID = "FirmID";
        public const string FIRMNAME = "FirmName";
        public const string TYPE = "Type";
        public const string MEMO = "Memo";
        public const string DATECREATED = "DateCreated";
        public const string DIRECTORYSTAMP = "DirectoryStamp";

        public DirectoryData()
        {
            BuildDataTables();
        }
        public DirectoryData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        private void BuildDataTables()
        {
            DataTable tblDirectory = new DataTable(DIRECTORY_TABLE);
            DataColumnCollection tblDirectoryColumns = tblDirectory.Columns;

            DataColumn ID;
            // DirectoryID may not hold null and is filled from an auto-increment counter when a
            // new row leaves it unset; no primary key or unique constraint is set on it, so an
            // explicitly supplied duplicate value is accepted.
            ID = tblDirectoryColumns.Add(DIRECTORY_ID, typeof(int));
            ID.AllowDBNull = false;
            ID.AutoIncrement = true;
            tblDirectoryColumns.Add(DNAME, typeof(string));
            tblDirectoryColumns.Add(FATHER_ID, typeof(int));
            tblDirectoryColumns.Add(FATHERNAME, typeof(string));
            tblDirectoryColumns.Add(FIRM_ID, typeof(int));
            tblDirectoryColumns.Add(FIRMNAME, typeof(string));
            tblDirectoryColumns.Add(TYPE, typeof(string));
            tblDirectoryColumns.Add(MEMO, typeof(string));
            tblDirectoryColumns.Add(DATECREATED, typeof(System.DateTime));
            // DirectoryStamp is a plain string column; nothing here sets or checks it.
            tblDirectoryColumns.Add(DIRECTORYSTAMP, typeof(string));

            Tables.Add(tblDirectory);
        }
    }
}
