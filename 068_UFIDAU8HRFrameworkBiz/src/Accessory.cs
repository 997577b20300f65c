/*
 * Stores and reads file attachments in table hr_bd_affixman. A row is found either by its own
 * generated key or by the triple of sub id, module id and record id. Each public method gets a
 * session from BizBase.GetDbSession, so UserSession must be set first. It opens the session, runs
 * one statement and closes the session in a finally block. Text values are put into the SQL text
 * through DataChecker.QuotedStr, while file bytes are passed as a parameter. GetAttachedFiles
 * lists matching rows without their content; GetAttachedFile loads one row with its bytes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using System.IO;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class Accessory : BizBase
    {
        #region Public functions

        public bool DeleteAttachedFile(string tableId, string tableType, StringCollection checkees)
        {
            return true;
        }

        /// <summary>
        /// Inserts one row with a new Guid as its key. ModuleId goes into vaffixfiletype and
        /// RecordId into vaffixfilerescode, the same columns the triple-based Delete and
        /// GetAttachedFiles filter on. maffixfilecontentqpb receives Path.GetExtension of the name,
        /// so "report.pdf" stores ".pdf" and a name with no dot stores "".
        /// </summary>
        public void Add(AttachedFile attachedFile)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = "INSERT INTO hr_bd_affixman " +
                                "(PK_hr_bd_affixman, vsub_id, vaffixfiletype, vaffixfilerescode, vaffixfilename, maffixfilecontentqpb, vaffixfileDescrib, maffixfilecontent) " +
                                "VALUES (" +
                                
                                DataChecker.QuotedStr(Guid.NewGuid()) + "," +
                                DataChecker.QuotedStr(attachedFile.SubId) + "," +
                                DataChecker.QuotedStr(attachedFile.ModuleId) + "," +
                                DataChecker.QuotedStr(attachedFile.RecordId) + "," +
                                DataChecker.QuotedStr(attachedFile.FileName) + "," +
                                DataChecker.QuotedStr(Path.GetExtension(attachedFile.FileName)) + "," +
                                DataChecker.QuotedStr(attachedFile.Description) + "," +
                                "@content )";

                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = strSQL;
                // The bytes go in as a parameter rather than as text in the statement, typed as
                // Image to match the binary maffixfilecontent column.
                SqlParameter content = new SqlParameter("@content", SqlDbType.Image);
                content.Value = attachedFile.Content;
                cmd.Parameters.Add(content);
                session.Exec(cmd);
            }
            finally
            {
                // session is still null if GetDbSession threw, for example from CheckUserSession,
                // so Close is only called on a session that was actually created.
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Removes the single row whose key equals key; an unknown key deletes nothing and raises
        /// no error.
        /// </summary>
        public void Delete(string key)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("DELETE FROM hr_bd_affixman WHERE PK_hr_bd_affixman={0}",DataChecker.QuotedStr(key));
                session.Exec(strSQL);

            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Removes every attachment that matches all three values, not just one.
        /// </summary>
        public void Delete(string subId, string moduleId, string recordId)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("DELETE FROM hr_bd_affixman WHERE vsub_id={0} AND vaffixfiletype={1} AND vaffixfilerescode={2}", DataChecker.QuotedStr(subId), DataChecker.QuotedStr(moduleId), DataChecker.QuotedStr(recordId));
                session.Exec(strSQL);
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Returns only the key, name and description of each match, so listing attachments does
        /// not load their content. The table is obtained before the finally block closes the
        /// session.
        /// </summary>
        public DataTable GetAttachedFiles(string subId, string moduleId, string recordId)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("SELECT PK_hr_bd_affixman, vaffixfilename, vaffixfileDescrib FROM hr_bd_affixman WHERE vsub_id={0} AND vaffixfiletype={1} AND vaffixfilerescode={2}", DataChecker.QuotedStr(subId), DataChecker.QuotedStr(moduleId), DataChecker.QuotedStr(recordId));
                return session.GetDataTable(strSQL);
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// When no row matches, this returns a new AttachedFile with every property left at its
        /// default, not null. A NULL content column makes the byte[] cast throw.
        /// </summary>
        public AttachedFile GetAttachedFile(string key)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                AttachedFile attachedFile = new AttachedFile();
                string strSQL = string.Format("SELECT * FROM hr_bd_affixman where PK_hr_bd_affixman={0}", DataChecker.QuotedStr(key));
                IDataReader dataReader = session.GetDataReader(strSQL);
                if (dataReader.Read())
                {
                    attachedFile.Content = (byte[])dataReader["maffixfilecontent"];
                    attachedFile.FileName = dataReader["vaffixfilename"].ToString();
                    attachedFile.Description = dataReader["vaffixfileDescrib"].ToString();
                    attachedFile.RecordId = dataReader["vaffixfilerescode"].ToString();
                    attachedFile.ModuleId = dataReader["vaffixfiletype"].ToString();
                    attachedFile.SubId = dataReader["vsub_id"].ToString();
                }
                // The reader is closed before the return, so it is finished before the finally
                // block closes the session.
                dataReader.Close();
                return attachedFile;
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        #endregion
    }
}
