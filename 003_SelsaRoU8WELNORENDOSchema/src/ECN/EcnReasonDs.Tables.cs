// The typed table of EcnReasonDs: the engineering change reasons (EcnReason, ecn_ecnreason), with the columns the SQLCEcnReason commands select.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.ECN
{
    public partial class EcnReasonDs
    {
        /// <summary>
        /// Typed handle on the table named "EcnReason" in Tables; __InitVars sets it, and it has to
        /// be re-pointed whenever Tables is rebuilt, as after deserialization or Clone, or the
        /// EcnReason property would hand back a stale table or null.
        /// </summary>
        private EcnReasonDataTable __ecnReason;

        public EcnReasonDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected EcnReasonDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // The base call passes false, so in the XML form no schema is built and Tables is
            // empty here; the typed table is created first so that GetSerializationData has its
            // columns to read the rows into.
            if (Tables.Count == 0)
            {
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // In the binary form the base constructor has already restored the
                // EcnReasonDataTable, so only the field needs binding to it.
                __InitVars();
            }
        }

        private void __InitTables()
        {
            DataSetName = "EcnReasonDs";
            // __InitVars finds the table by the name given in EcnReasonDataTable's constructor, so
            // it must run after this Add and the two names must stay equal; with a mismatch the
            // lookup gives null and so does the property.
            Tables.Add(new EcnReasonDataTable());
            __InitVars();
        }

        private void __InitVars()
        {
            __ecnReason = (EcnReasonDataTable)Tables["EcnReason"];
        }

        public override DataSet Clone()
        {
            // base.Clone copies the schema, not the rows, into a new EcnReasonDs; re-running
            // __InitVars points the clone's field at the table that now sits in the clone's own
            // Tables.
            EcnReasonDs clone = (EcnReasonDs)base.Clone();
            clone.__InitVars();
            return clone;
        }

        public EcnReasonDataTable EcnReason
        {
            get { return __ecnReason; }
        }

        [Serializable]
        public class EcnReasonDataTable : DataTable, System.Collections.IEnumerable
        {
            public EcnReasonDataTable()
                : base("EcnReason")
            {
                Columns.Add("ReasonId", typeof(int));
                Columns.Add("Code", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("CreateDate", typeof(DateTime));
                Columns.Add("CreateTime", typeof(DateTime));
                Columns.Add("CreateUser", typeof(string));
                Columns.Add("ModifyDate", typeof(DateTime));
                Columns.Add("ModifyTime", typeof(DateTime));
                Columns.Add("ModifyUser", typeof(string));
                Columns.Add("UpdCount", typeof(int));
                Columns.Add("Ufts", typeof(byte[]));
                // Keying on ReasonId makes it unique and non-null: adding a second row with
                // ReasonId 5 throws ConstraintException. The key is also what FindByReasonId
                // searches, and why the row has no IsReasonIdNull.
                PrimaryKey = new DataColumn[] { Columns["ReasonId"] };
            }

            /// <summary>
            /// Used by binary deserialization to rebuild this typed table, with its columns and
            /// rows, from info.
            /// </summary>
            protected EcnReasonDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Mirrors Rows.Count, which still counts rows marked Deleted until AcceptChanges
            /// removes them.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public EcnReasonRow this[int index]
            {
                get { return (EcnReasonRow)Rows[index]; }
            }

            public EcnReasonRow NewEcnReasonRow()
            {
                // NewRow goes through NewRowFromBuilder, so this cast holds. The row stays
                // detached until AddEcnReasonRow, and its columns start as DBNull because none has
                // a default value.
                return (EcnReasonRow)NewRow();
            }

            public void AddEcnReasonRow(EcnReasonRow row)
            {
                Rows.Add(row);
            }

            public EcnReasonRow FindByReasonId(int reasonId)
            {
                // Returns null when no row has that ReasonId, so the caller has to check the
                // result before using it.
                return (EcnReasonRow)Rows.Find(new object[] { reasonId });
            }

            protected override Type GetRowType()
            {
                // DataTable uses this type when it makes row arrays, for example in Select, so
                // those arrays hold EcnReasonRow.
                return typeof(EcnReasonRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EcnReasonRow(builder);
            }
        }

        public class EcnReasonRow : DataRow
        {
            internal EcnReasonRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ReasonId
            {
                // Rows in the table hold a ReasonId because of the key. A detached row from
                // NewEcnReasonRow starts with DBNull, though, and this cast throws
                // InvalidCastException until ReasonId is set.
                get { return (int)this["ReasonId"]; }
                set { this["ReasonId"] = value; }
            }

            public string Code
            {
                // Reading DBNull through this cast throws InvalidCastException rather than
                // returning null, so IsCodeNull comes first; each typed getter of this row casts
                // the same way.
                get { return (string)this["Code"]; }
                set { this["Code"] = value; }
            }

            public bool IsCodeNull()
            {
                return IsNull("Code");
            }

            public void SetCodeNull()
            {
                this["Code"] = DBNull.Value;
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public bool IsDescriptionNull()
            {
                return IsNull("Description");
            }

            public void SetDescriptionNull()
            {
                this["Description"] = DBNull.Value;
            }

            public DateTime CreateDate
            {
                // CreateDate and CreateTime are separate DateTime columns, and neither accessor
                // combines them.
                get { return (DateTime)this["CreateDate"]; }
                set { this["CreateDate"] = value; }
            }

            public bool IsCreateDateNull()
            {
                return IsNull("CreateDate");
            }

            public void SetCreateDateNull()
            {
                this["CreateDate"] = DBNull.Value;
            }

            public DateTime CreateTime
            {
                get { return (DateTime)this["CreateTime"]; }
                set { this["CreateTime"] = value; }
            }

            public bool IsCreateTimeNull()
            {
                return IsNull("CreateTime");
            }

            public void SetCreateTimeNull()
            {
                this["CreateTime"] = DBNull.Value;
            }

            public string CreateUser
            {
                get { return (string)this["CreateUser"]; }
                set { this["CreateUser"] = value; }
            }

            public bool IsCreateUserNull()
            {
                return IsNull("CreateUser");
            }

            public void SetCreateUserNull()
            {
                this["CreateUser"] = DBNull.Value;
            }

            public DateTime ModifyDate
            {
                get { return (DateTime)this["ModifyDate"]; }
                set { this["ModifyDate"] = value; }
            }

            public bool IsModifyDateNull()
            {
                return IsNull("ModifyDate");
            }

            public void SetModifyDateNull()
            {
                this["ModifyDate"] = DBNull.Value;
            }

            public DateTime ModifyTime
            {
                get { return (DateTime)this["ModifyTime"]; }
                set { this["ModifyTime"] = value; }
            }

            public bool IsModifyTimeNull()
            {
                return IsNull("ModifyTime");
            }

            public void SetModifyTimeNull()
            {
                this["ModifyTime"] = DBNull.Value;
            }

            public string ModifyUser
            {
                get { return (string)this["ModifyUser"]; }
                set { this["ModifyUser"] = value; }
            }

            public bool IsModifyUserNull()
            {
                return IsNull("ModifyUser");
            }

            public void SetModifyUserNull()
            {
                this["ModifyUser"] = DBNull.Value;
            }

            public int UpdCount
            {
                // Nothing in this class sets or increments UpdCount or Ufts; each holds only what
                // a caller assigned.
                get { return (int)this["UpdCount"]; }
                set { this["UpdCount"] = value; }
            }

            public bool IsUpdCountNull()
            {
                return IsNull("UpdCount");
            }

            public void SetUpdCountNull()
            {
                this["UpdCount"] = DBNull.Value;
            }

            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            public bool IsUftsNull()
            {
                return IsNull("Ufts");
            }

            public void SetUftsNull()
            {
                this["Ufts"] = DBNull.Value;
            }
        }

    }
}
