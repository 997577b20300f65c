using System.Collections;
using System.Data;
using SelsaRo.U8.DBArchiver.Core.DAL;
using SelsaRo.U8.DBArchiver.Core.Filter;

namespace SelsaRo.U8.DBArchiver.Core.Task
{
    /// <summary>
    /// An archiving task for one kind of data: Archive selects the rows of the source database by
    /// the Condition, has the user confirm them, saves them to the archive and deletes them from the
    /// source; Restore writes archived data back. The shell sets Condition and SourceDB.
    /// </summary>
    public abstract class EntityTaskBase
    {
        private ConditionBase _condition;
        private Database _sourceDB;
        private string _lastArchive;

        public ConditionBase Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        public Database SourceDB
        {
            get { return _sourceDB; }
            set { _sourceDB = value; }
        }

        /// <summary>The archive file the last archive of this task was saved to.</summary>
        public string LastArchive
        {
            get { return _lastArchive; }
            set { _lastArchive = value; }
        }

        /// <summary>Archives on the source database, opened for the task and closed after it.</summary>
        public EnumArchiveResult Archive()
        {
            IDbConnection connection = _sourceDB.Connection;
            connection.Open();
            try
            {
                return ExecuteArchive();
            }
            finally
            {
                connection.Close();
            }
        }

        public EnumArchiveResult Restore(object archiveData)
        {
            return ExecuteRestore(archiveData);
        }

        protected abstract EnumArchiveResult ExecuteArchive();

        protected abstract EnumArchiveResult ExecuteRestore(object archiveData);

        /// <summary>
        /// Shows the rows of the table (laid out by the view) for the user to confirm; the key
        /// values of the rows shown are added to scannedIds. True when the user confirms.
        /// </summary>
        protected bool ConfirmArchive(DataSet displayData, string tableName, ViewBase.ViewBase view, string keyField, ArrayList scannedIds)
        {
            DataTable rows = displayData.Tables[tableName];
            foreach (DataRow row in rows.Rows)
            {
                scannedIds.Add(row[keyField]);
            }
            ArchiveConfirmHandler confirm = ServiceManager.Instance.Confirm;
            return confirm != null && confirm(this, rows, view);
        }
    }
}
