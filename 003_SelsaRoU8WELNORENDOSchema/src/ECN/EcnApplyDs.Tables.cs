// The typed tables of EcnApplyDs: an engineering change application (EcnApply, ecn_ecnapply) and its lines (EcnApplyDetail, ecn_ecnapplydetail), with the columns the SQLCEcnApply commands select.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.ECN
{
    public partial class EcnApplyDs
    {
        /// <summary>
        /// These fields cache the two typed tables held in Tables and are set only by __InitVars.
        /// Every path that builds or replaces the collection (construction, deserialization, Clone)
        /// must call __InitVars again, or the properties return stale or null tables.
        /// </summary>
        private EcnApplyDataTable __ecnApply;
        /// <summary>
        /// This field is refreshed together with __ecnApply, and both are read only through the
        /// EcnApply and EcnApplyDetail properties.
        /// </summary>
        private EcnApplyDetailDataTable __ecnApplyDetail;

        /// <summary>
        /// A new set starts with both tables empty and already joined by their relation, with no
        /// separate schema load.
        /// </summary>
        public EcnApplyDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected EcnApplyDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // A count of zero means the base constructor restored no tables, so this set must
            // build its own schema before the serialized rows can be loaded.
            if (Tables.Count == 0)
            {
                // The tables must exist before GetSerializationData runs, so that the rows it
                // reads have typed EcnApply and EcnApplyDetail tables to go into.
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // The tables came back with the set, so only the cached fields need to point at
                // them. Calling __InitTables here would add a second table named EcnApply, and the
                // collection rejects duplicate names with DuplicateNameException.
                __InitVars();
            }
        }

        private void __InitTables()
        {
            // DataSetName becomes the root element name whenever the set is written as XML.
            DataSetName = "EcnApplyDs";
            // Both Adds must come before the relation below, because it finds its columns by table
            // name, and Tables[...] returns null for a table not yet added.
            Tables.Add(new EcnApplyDataTable());
            Tables.Add(new EcnApplyDetailDataTable());
            // The final false means no UniqueConstraint or ForeignKeyConstraint is created. Detail
            // rows may carry an ApplyId that matches no header, and deleting a header does not
            // cascade. The relation still lets GetChildRows and GetParentRow navigate between the
            // two tables.
            Relations.Add("EcnApplyEcnApplyDetail", Tables["EcnApply"].Columns["ApplyId"], Tables["EcnApplyDetail"].Columns["ApplyId"], false);
            // __InitVars runs last because it reads the tables back by name; run any earlier, both
            // fields would be left null.
            __InitVars();
        }

        private void __InitVars()
        {
            // Tables["EcnApply"] yields null when no such table exists, which leaves the field
            // null rather than failing here. A table of that name that is not an EcnApplyDataTable
            // makes the cast throw InvalidCastException.
            __ecnApply = (EcnApplyDataTable)Tables["EcnApply"];
            __ecnApplyDetail = (EcnApplyDetailDataTable)Tables["EcnApplyDetail"];
        }

        public override DataSet Clone()
        {
            // DataSet.Clone creates an instance of the same runtime type carrying the schema but
            // no rows, so the cast holds. The clone's fields are then re-read so its typed
            // properties return the tables it actually holds.
            EcnApplyDs clone = (EcnApplyDs)base.Clone();
            clone.__InitVars();
            return clone;
        }

        /// <summary>
        /// This returns the cached field, not a fresh lookup, so removing or replacing the table in
        /// Tables leaves it pointing at the old table.
        /// </summary>
        public EcnApplyDataTable EcnApply
        {
            get { return __ecnApply; }
        }

        public EcnApplyDetailDataTable EcnApplyDetail
        {
            get { return __ecnApplyDetail; }
        }

        /// <summary>
        /// Header table with one row per change application, keyed by ApplyId. The constructor adds
        /// 51 columns in a fixed order, and column ordinals follow that order. Implementing
        /// IEnumerable lets foreach run over the table itself instead of over Rows.
        /// </summary>
        [Serializable]
        public class EcnApplyDataTable : DataTable, System.Collections.IEnumerable
        {
            public EcnApplyDataTable()
                : base("EcnApply")
            {
                // New rows take ApplyId from the column's own counter, which by default starts at
                // 0 and steps by 1. In an empty table, three new rows get 0, 1 and 2.
                Columns.Add("ApplyId", typeof(int)).AutoIncrement = true;
                Columns.Add("DocCode", typeof(string));
                Columns.Add("DocDate", typeof(DateTime));
                Columns.Add("GradeId", typeof(int));
                Columns.Add("ReasonId", typeof(int));
                Columns.Add("EmplCode", typeof(string));
                Columns.Add("PlanAuditDate", typeof(DateTime));
                Columns.Add("PlanReleaseDate", typeof(DateTime));
                Columns.Add("Auditor", typeof(string));
                Columns.Add("AuditDate", typeof(DateTime));
                Columns.Add("Submitor", typeof(string));
                Columns.Add("SubmitDate", typeof(DateTime));
                Columns.Add("Releaser", typeof(string));
                Columns.Add("ReleaseDate", typeof(DateTime));
                // Status and AuditStatus are byte columns, so they hold only 0 to 255. A wider
                // value written through the untyped indexer fails conversion and throws.
                Columns.Add("Status", typeof(byte));
                Columns.Add("AuditStatus", typeof(byte));
                Columns.Add("CreateDate", typeof(DateTime));
                // CreateTime is a DateTime column separate from CreateDate. Nothing in this table
                // combines them or keeps them consistent, and the same holds for the other
                // Date/Time pairs below.
                Columns.Add("CreateTime", typeof(DateTime));
                Columns.Add("CreateUser", typeof(string));
                Columns.Add("ModifyDate", typeof(DateTime));
                Columns.Add("ModifyTime", typeof(DateTime));
                Columns.Add("ModifyUser", typeof(string));
                Columns.Add("UpdCount", typeof(int));
                // Ufts is binary (byte[]), unlike Ufts1 further down, which is a string column.
                Columns.Add("Ufts", typeof(byte[]));
                // Define1 to Define16 are sixteen free-text string columns; the detail table uses
                // a different numbered range.
                Columns.Add("Define1", typeof(string));
                Columns.Add("Define2", typeof(string));
                Columns.Add("Define3", typeof(string));
                Columns.Add("Define4", typeof(string));
                Columns.Add("Define5", typeof(string));
                Columns.Add("Define6", typeof(string));
                Columns.Add("Define7", typeof(string));
                Columns.Add("Define8", typeof(string));
                Columns.Add("Define9", typeof(string));
                Columns.Add("Define10", typeof(string));
                Columns.Add("Define11", typeof(string));
                Columns.Add("Define12", typeof(string));
                Columns.Add("Define13", typeof(string));
                Columns.Add("Define14", typeof(string));
                Columns.Add("Define15", typeof(string));
                Columns.Add("Define16", typeof(string));
                Columns.Add("VTid", typeof(int));
                // IsWFControlled is typed short rather than bool, so the row exposes it as a
                // number.
                Columns.Add("IsWFControlled", typeof(short));
                Columns.Add("VerifyState", typeof(int));
                Columns.Add("iReturnCount", typeof(int));
                Columns.Add("Ufts1", typeof(string));
                Columns.Add("AuditTime", typeof(DateTime));
                Columns.Add("ReleaseTime", typeof(DateTime));
                Columns.Add("SubmitTime", typeof(DateTime));
                Columns.Add("CloseUser", typeof(string));
                Columns.Add("CloseDate", typeof(DateTime));
                Columns.Add("CloseTime", typeof(DateTime));
                // Setting the key makes ApplyId unique and disallows DBNull in it. FindByApplyId
                // depends on this key, since Rows.Find throws MissingPrimaryKeyException on a
                // table without one.
                PrimaryKey = new DataColumn[] { Columns["ApplyId"] };
            }

            /// <summary>
            /// This constructor runs during deserialization. base(info, context) restores the
            /// columns and key from the stream, so the column list above does not run, and changes
            /// made there reach only newly constructed tables.
            /// </summary>
            protected EcnApplyDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Rows still holds rows marked Deleted until AcceptChanges is called, so they are
            /// included in this count.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// This returns the untyped enumerator of Rows, so a foreach with an EcnApplyRow loop
            /// variable casts each item. Deleted rows are enumerated too, and reading their fields
            /// throws DeletedRowInaccessibleException.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// The index is a position in Rows, not an ApplyId, so this[0] is the first row held
            /// whatever its key. An index out of range throws IndexOutOfRangeException.
            /// </summary>
            public EcnApplyRow this[int index]
            {
                get { return (EcnApplyRow)Rows[index]; }
            }

            /// <summary>
            /// The row comes back detached and joins the table only through AddEcnApplyRow. The
            /// cast holds because NewRowFromBuilder builds every row as EcnApplyRow.
            /// </summary>
            public EcnApplyRow NewEcnApplyRow()
            {
                return (EcnApplyRow)NewRow();
            }

            /// <summary>
            /// Rows.Add enforces the key: a duplicate ApplyId throws ConstraintException, and a row
            /// that already belongs to a table throws ArgumentException.
            /// </summary>
            public void AddEcnApplyRow(EcnApplyRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Returns null when no row has that ApplyId, so callers must check the result before
            /// using it.
            /// </summary>
            public EcnApplyRow FindByApplyId(int applyId)
            {
                return (EcnApplyRow)Rows.Find(new object[] { applyId });
            }

            /// <summary>
            /// This override and NewRowFromBuilder together make the table create every row as
            /// EcnApplyRow. Each typed cast in this table depends on that.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(EcnApplyRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EcnApplyRow(builder);
            }
        }

        /// <summary>
        /// Typed view over one EcnApply row. Each nullable column has a property plus IsXNull and
        /// SetXNull helpers. The getters cast the stored object directly, so reading a column that
        /// holds DBNull throws InvalidCastException; check the matching IsXNull first.
        /// </summary>
        public class EcnApplyRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are created only through the table's NewRow
            /// path.
            /// </summary>
            internal EcnApplyRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// ApplyId has no null helpers because, as the primary key, it cannot hold DBNull once
            /// the row is in the table.
            /// </summary>
            public int ApplyId
            {
                get { return (int)this["ApplyId"]; }
                // Changing ApplyId to a value already used by another row in the same table throws
                // ConstraintException.
                set { this["ApplyId"] = value; }
            }

            public string DocCode
            {
                get { return (string)this["DocCode"]; }
                // To clear the column, call SetDocCodeNull, which writes DBNull.Value rather than
                // an empty string.
                set { this["DocCode"] = value; }
            }

            public bool IsDocCodeNull()
            {
                // On a row that has been deleted, this check and the getter both throw
                // DeletedRowInaccessibleException.
                return IsNull("DocCode");
            }

            public void SetDocCodeNull()
            {
                this["DocCode"] = DBNull.Value;
            }

            public DateTime DocDate
            {
                // DocDate holds a full DateTime, and nothing here strips the time part, so a time
                // given on set is kept.
                get { return (DateTime)this["DocDate"]; }
                set { this["DocDate"] = value; }
            }

            public bool IsDocDateNull()
            {
                return IsNull("DocDate");
            }

            public void SetDocDateNull()
            {
                this["DocDate"] = DBNull.Value;
            }

            public int GradeId
            {
                // GradeId and ReasonId are plain ints. No relation in this set links them to
                // another table, so any int is accepted.
                get { return (int)this["GradeId"]; }
                set { this["GradeId"] = value; }
            }

            public bool IsGradeIdNull()
            {
                return IsNull("GradeId");
            }

            public void SetGradeIdNull()
            {
                this["GradeId"] = DBNull.Value;
            }

            public int ReasonId
            {
                get { return (int)this["ReasonId"]; }
                set { this["ReasonId"] = value; }
            }

            public bool IsReasonIdNull()
            {
                return IsNull("ReasonId");
            }

            public void SetReasonIdNull()
            {
                this["ReasonId"] = DBNull.Value;
            }

            public string EmplCode
            {
                get { return (string)this["EmplCode"]; }
                set { this["EmplCode"] = value; }
            }

            public bool IsEmplCodeNull()
            {
                return IsNull("EmplCode");
            }

            public void SetEmplCodeNull()
            {
                this["EmplCode"] = DBNull.Value;
            }

            public DateTime PlanAuditDate
            {
                // Nothing checks that PlanAuditDate comes before PlanReleaseDate, or any other
                // order among the date columns.
                get { return (DateTime)this["PlanAuditDate"]; }
                set { this["PlanAuditDate"] = value; }
            }

            public bool IsPlanAuditDateNull()
            {
                return IsNull("PlanAuditDate");
            }

            public void SetPlanAuditDateNull()
            {
                this["PlanAuditDate"] = DBNull.Value;
            }

            public DateTime PlanReleaseDate
            {
                get { return (DateTime)this["PlanReleaseDate"]; }
                set { this["PlanReleaseDate"] = value; }
            }

            public bool IsPlanReleaseDateNull()
            {
                return IsNull("PlanReleaseDate");
            }

            public void SetPlanReleaseDateNull()
            {
                this["PlanReleaseDate"] = DBNull.Value;
            }

            public string Auditor
            {
                // Auditor, AuditDate and AuditTime are set independently, so setting one leaves
                // the others as they were.
                get { return (string)this["Auditor"]; }
                set { this["Auditor"] = value; }
            }

            public bool IsAuditorNull()
            {
                return IsNull("Auditor");
            }

            public void SetAuditorNull()
            {
                this["Auditor"] = DBNull.Value;
            }

            public DateTime AuditDate
            {
                get { return (DateTime)this["AuditDate"]; }
                set { this["AuditDate"] = value; }
            }

            public bool IsAuditDateNull()
            {
                return IsNull("AuditDate");
            }

            public void SetAuditDateNull()
            {
                this["AuditDate"] = DBNull.Value;
            }

            public string Submitor
            {
                // The column name is used exactly as spelled here, both in the property and in the
                // indexer key.
                get { return (string)this["Submitor"]; }
                set { this["Submitor"] = value; }
            }

            public bool IsSubmitorNull()
            {
                return IsNull("Submitor");
            }

            public void SetSubmitorNull()
            {
                this["Submitor"] = DBNull.Value;
            }

            public DateTime SubmitDate
            {
                get { return (DateTime)this["SubmitDate"]; }
                set { this["SubmitDate"] = value; }
            }

            public bool IsSubmitDateNull()
            {
                return IsNull("SubmitDate");
            }

            public void SetSubmitDateNull()
            {
                this["SubmitDate"] = DBNull.Value;
            }

            public string Releaser
            {
                get { return (string)this["Releaser"]; }
                set { this["Releaser"] = value; }
            }

            public bool IsReleaserNull()
            {
                return IsNull("Releaser");
            }

            public void SetReleaserNull()
            {
                this["Releaser"] = DBNull.Value;
            }

            public DateTime ReleaseDate
            {
                get { return (DateTime)this["ReleaseDate"]; }
                set { this["ReleaseDate"] = value; }
            }

            public bool IsReleaseDateNull()
            {
                return IsNull("ReleaseDate");
            }

            public void SetReleaseDateNull()
            {
                this["ReleaseDate"] = DBNull.Value;
            }

            public byte Status
            {
                // The column is typed byte, so the stored object is a boxed byte and this unbox
                // matches. DBNull still throws.
                get { return (byte)this["Status"]; }
                set { this["Status"] = value; }
            }

            public bool IsStatusNull()
            {
                return IsNull("Status");
            }

            public void SetStatusNull()
            {
                this["Status"] = DBNull.Value;
            }

            public byte AuditStatus
            {
                // This follows the same byte rules as Status; a new row holds DBNull here until it
                // is set.
                get { return (byte)this["AuditStatus"]; }
                set { this["AuditStatus"] = value; }
            }

            public bool IsAuditStatusNull()
            {
                return IsNull("AuditStatus");
            }

            public void SetAuditStatusNull()
            {
                this["AuditStatus"] = DBNull.Value;
            }

            public DateTime CreateDate
            {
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
                // CreateTime is read as a full DateTime, including whatever date part it was
                // stored with.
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
                // UpdCount is only a stored int; nothing in this row or table increments it when
                // other columns change.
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
                // The cast is to byte[], so a DBNull value throws instead of returning null; use
                // IsUftsNull to test for a missing value.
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

            public string Define1
            {
                // Define1 to Define16 all follow the same string get, IsNull and SetNull pattern,
                // and each starts as DBNull on a new row.
                get { return (string)this["Define1"]; }
                set { this["Define1"] = value; }
            }

            public bool IsDefine1Null()
            {
                return IsNull("Define1");
            }

            public void SetDefine1Null()
            {
                this["Define1"] = DBNull.Value;
            }

            public string Define2
            {
                get { return (string)this["Define2"]; }
                set { this["Define2"] = value; }
            }

            public bool IsDefine2Null()
            {
                return IsNull("Define2");
            }

            public void SetDefine2Null()
            {
                this["Define2"] = DBNull.Value;
            }

            public string Define3
            {
                get { return (string)this["Define3"]; }
                set { this["Define3"] = value; }
            }

            public bool IsDefine3Null()
            {
                return IsNull("Define3");
            }

            public void SetDefine3Null()
            {
                this["Define3"] = DBNull.Value;
            }

            public string Define4
            {
                get { return (string)this["Define4"]; }
                set { this["Define4"] = value; }
            }

            public bool IsDefine4Null()
            {
                return IsNull("Define4");
            }

            public void SetDefine4Null()
            {
                this["Define4"] = DBNull.Value;
            }

            public string Define5
            {
                get { return (string)this["Define5"]; }
                set { this["Define5"] = value; }
            }

            public bool IsDefine5Null()
            {
                return IsNull("Define5");
            }

            public void SetDefine5Null()
            {
                this["Define5"] = DBNull.Value;
            }

            public string Define6
            {
                get { return (string)this["Define6"]; }
                set { this["Define6"] = value; }
            }

            public bool IsDefine6Null()
            {
                return IsNull("Define6");
            }

            public void SetDefine6Null()
            {
                this["Define6"] = DBNull.Value;
            }

            public string Define7
            {
                get { return (string)this["Define7"]; }
                set { this["Define7"] = value; }
            }

            public bool IsDefine7Null()
            {
                return IsNull("Define7");
            }

            public void SetDefine7Null()
            {
                this["Define7"] = DBNull.Value;
            }

            public string Define8
            {
                get { return (string)this["Define8"]; }
                set { this["Define8"] = value; }
            }

            public bool IsDefine8Null()
            {
                return IsNull("Define8");
            }

            public void SetDefine8Null()
            {
                this["Define8"] = DBNull.Value;
            }

            public string Define9
            {
                get { return (string)this["Define9"]; }
                set { this["Define9"] = value; }
            }

            public bool IsDefine9Null()
            {
                return IsNull("Define9");
            }

            public void SetDefine9Null()
            {
                this["Define9"] = DBNull.Value;
            }

            public string Define10
            {
                // Define10 follows the same rules as the other Define properties.
                get { return (string)this["Define10"]; }
                set { this["Define10"] = value; }
            }

            public bool IsDefine10Null()
            {
                return IsNull("Define10");
            }

            public void SetDefine10Null()
            {
                this["Define10"] = DBNull.Value;
            }

            public string Define11
            {
                get { return (string)this["Define11"]; }
                set { this["Define11"] = value; }
            }

            public bool IsDefine11Null()
            {
                return IsNull("Define11");
            }

            public void SetDefine11Null()
            {
                this["Define11"] = DBNull.Value;
            }

            public string Define12
            {
                get { return (string)this["Define12"]; }
                set { this["Define12"] = value; }
            }

            public bool IsDefine12Null()
            {
                return IsNull("Define12");
            }

            public void SetDefine12Null()
            {
                this["Define12"] = DBNull.Value;
            }

            public string Define13
            {
                get { return (string)this["Define13"]; }
                set { this["Define13"] = value; }
            }

            public bool IsDefine13Null()
            {
                return IsNull("Define13");
            }

            public void SetDefine13Null()
            {
                this["Define13"] = DBNull.Value;
            }

            public string Define14
            {
                get { return (string)this["Define14"]; }
                set { this["Define14"] = value; }
            }

            public bool IsDefine14Null()
            {
                return IsNull("Define14");
            }

            public void SetDefine14Null()
            {
                this["Define14"] = DBNull.Value;
            }

            public string Define15
            {
                get { return (string)this["Define15"]; }
                set { this["Define15"] = value; }
            }

            public bool IsDefine15Null()
            {
                return IsNull("Define15");
            }

            public void SetDefine15Null()
            {
                this["Define15"] = DBNull.Value;
            }

            public string Define16
            {
                // Define16 is the last Define column on the header. The indexer throws
                // ArgumentException for a name such as Define17 that this table does not have.
                get { return (string)this["Define16"]; }
                set { this["Define16"] = value; }
            }

            public bool IsDefine16Null()
            {
                return IsNull("Define16");
            }

            public void SetDefine16Null()
            {
                this["Define16"] = DBNull.Value;
            }

            public int VTid
            {
                // VTid is a plain int, and nothing here checks the value on write.
                get { return (int)this["VTid"]; }
                set { this["VTid"] = value; }
            }

            public bool IsVTidNull()
            {
                return IsNull("VTid");
            }

            public void SetVTidNull()
            {
                this["VTid"] = DBNull.Value;
            }

            public short IsWFControlled
            {
                // The unbox is to short, matching the column type; reading it as int through the
                // indexer would need a conversion, not a direct cast.
                get { return (short)this["IsWFControlled"]; }
                set { this["IsWFControlled"] = value; }
            }

            /// <summary>
            /// The helper keeps the IsXNull pattern even though the column name already begins with
            /// Is.
            /// </summary>
            public bool IsIsWFControlledNull()
            {
                return IsNull("IsWFControlled");
            }

            public void SetIsWFControlledNull()
            {
                this["IsWFControlled"] = DBNull.Value;
            }

            public int VerifyState
            {
                // VerifyState is a stored int with no range check here.
                get { return (int)this["VerifyState"]; }
                set { this["VerifyState"] = value; }
            }

            public bool IsVerifyStateNull()
            {
                return IsNull("VerifyState");
            }

            public void SetVerifyStateNull()
            {
                this["VerifyState"] = DBNull.Value;
            }

            public int iReturnCount
            {
                // iReturnCount keeps its lowercase prefix in both the property name and the column
                // name.
                get { return (int)this["iReturnCount"]; }
                set { this["iReturnCount"] = value; }
            }

            public bool IsiReturnCountNull()
            {
                return IsNull("iReturnCount");
            }

            public void SetiReturnCountNull()
            {
                this["iReturnCount"] = DBNull.Value;
            }

            public string Ufts1
            {
                // Ufts1 is a string column and unrelated in type to the binary Ufts column, so the
                // two cannot be compared directly.
                get { return (string)this["Ufts1"]; }
                set { this["Ufts1"] = value; }
            }

            public bool IsUfts1Null()
            {
                return IsNull("Ufts1");
            }

            public void SetUfts1Null()
            {
                this["Ufts1"] = DBNull.Value;
            }

            public DateTime AuditTime
            {
                // AuditTime is set independently of AuditDate, and either can be DBNull while the
                // other holds a value.
                get { return (DateTime)this["AuditTime"]; }
                set { this["AuditTime"] = value; }
            }

            public bool IsAuditTimeNull()
            {
                return IsNull("AuditTime");
            }

            public void SetAuditTimeNull()
            {
                this["AuditTime"] = DBNull.Value;
            }

            public DateTime ReleaseTime
            {
                get { return (DateTime)this["ReleaseTime"]; }
                set { this["ReleaseTime"] = value; }
            }

            public bool IsReleaseTimeNull()
            {
                return IsNull("ReleaseTime");
            }

            public void SetReleaseTimeNull()
            {
                this["ReleaseTime"] = DBNull.Value;
            }

            public DateTime SubmitTime
            {
                get { return (DateTime)this["SubmitTime"]; }
                set { this["SubmitTime"] = value; }
            }

            public bool IsSubmitTimeNull()
            {
                return IsNull("SubmitTime");
            }

            public void SetSubmitTimeNull()
            {
                this["SubmitTime"] = DBNull.Value;
            }

            public string CloseUser
            {
                // CloseUser, CloseDate and CloseTime stay DBNull on a new row until they are set,
                // so reading any of them before that throws.
                get { return (string)this["CloseUser"]; }
                set { this["CloseUser"] = value; }
            }

            public bool IsCloseUserNull()
            {
                return IsNull("CloseUser");
            }

            public void SetCloseUserNull()
            {
                this["CloseUser"] = DBNull.Value;
            }

            public DateTime CloseDate
            {
                get { return (DateTime)this["CloseDate"]; }
                set { this["CloseDate"] = value; }
            }

            public bool IsCloseDateNull()
            {
                return IsNull("CloseDate");
            }

            public void SetCloseDateNull()
            {
                this["CloseDate"] = DBNull.Value;
            }

            public DateTime CloseTime
            {
                // CloseTime follows the same DBNull rule as CloseDate.
                get { return (DateTime)this["CloseTime"]; }
                set { this["CloseTime"] = value; }
            }

            public bool IsCloseTimeNull()
            {
                return IsNull("CloseTime");
            }

            public void SetCloseTimeNull()
            {
                // Clearing CloseTime does not clear CloseUser or CloseDate.
                this["CloseTime"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Detail table with one row per line of an application, keyed by ApplyDId. It is linked to
        /// the header through ApplyId by the relation built in __InitTables.
        /// </summary>
        [Serializable]
        public class EcnApplyDetailDataTable : DataTable, System.Collections.IEnumerable
        {
            public EcnApplyDetailDataTable()
                : base("EcnApplyDetail")
            {
                // Unlike the header's ApplyId, ApplyDId is not auto-incremented, so callers must
                // set a unique value. A row added with ApplyDId still DBNull throws
                // NoNullAllowedException.
                Columns.Add("ApplyDId", typeof(int));
                // ApplyId is the child side of the relation. It may be DBNull or name a header
                // that is not in the set, because the relation creates no constraint.
                Columns.Add("ApplyId", typeof(int));
                // SortSeq is only stored. Rows keep insertion order, and neither the indexer nor
                // the enumerator sorts by it.
                Columns.Add("SortSeq", typeof(int));
                Columns.Add("PartId", typeof(int));
                Columns.Add("EcnType", typeof(byte));
                // NewFlag is a bool column; a DBNull value reads as an exception, not as false.
                Columns.Add("NewFlag", typeof(bool));
                Columns.Add("ReferenceId", typeof(int));
                Columns.Add("Version", typeof(int));
                Columns.Add("VersionDesc", typeof(string));
                Columns.Add("VersionEffDate", typeof(DateTime));
                Columns.Add("IdentCode", typeof(string));
                Columns.Add("IdentDesc", typeof(string));
                // Ufts here is binary, like the header's Ufts column.
                Columns.Add("Ufts", typeof(byte[]));
                // Define22 to Define37 are sixteen string columns, numbered separately from the
                // header's Define1 to Define16.
                Columns.Add("Define22", typeof(string));
                Columns.Add("Define23", typeof(string));
                Columns.Add("Define24", typeof(string));
                Columns.Add("Define25", typeof(string));
                Columns.Add("Define26", typeof(string));
                Columns.Add("Define27", typeof(string));
                Columns.Add("Define28", typeof(string));
                Columns.Add("Define29", typeof(string));
                Columns.Add("Define30", typeof(string));
                Columns.Add("Define31", typeof(string));
                Columns.Add("Define32", typeof(string));
                Columns.Add("Define33", typeof(string));
                Columns.Add("Define34", typeof(string));
                Columns.Add("Define35", typeof(string));
                Columns.Add("Define36", typeof(string));
                Columns.Add("Define37", typeof(string));
                // Setting the key makes ApplyDId unique and non-null; FindByApplyDId depends on
                // it.
                PrimaryKey = new DataColumn[] { Columns["ApplyDId"] };
            }

            /// <summary>
            /// This constructor is used during deserialization; the column list above does not run,
            /// and the schema comes from the stream.
            /// </summary>
            protected EcnApplyDetailDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// This count includes rows marked Deleted until AcceptChanges is called, the same as
            /// in the header table.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// This is the untyped enumerator over Rows, so deleted rows are included and a typed
            /// loop variable causes a cast on each item.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// The index is a position in Rows, not an ApplyDId or a SortSeq value.
            /// </summary>
            public EcnApplyDetailRow this[int index]
            {
                get { return (EcnApplyDetailRow)Rows[index]; }
            }

            /// <summary>
            /// The returned row is detached, and its ApplyDId is DBNull until it is set.
            /// </summary>
            public EcnApplyDetailRow NewEcnApplyDetailRow()
            {
                return (EcnApplyDetailRow)NewRow();
            }

            /// <summary>
            /// Adding throws ConstraintException on a duplicate ApplyDId, and does not check
            /// ApplyId against the header table.
            /// </summary>
            public void AddEcnApplyDetailRow(EcnApplyDetailRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Returns null when no line has that ApplyDId.
            /// </summary>
            public EcnApplyDetailRow FindByApplyDId(int applyDId)
            {
                return (EcnApplyDetailRow)Rows.Find(new object[] { applyDId });
            }

            /// <summary>
            /// This override and NewRowFromBuilder below make each row the table creates an
            /// EcnApplyDetailRow, which every cast in this table relies on.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(EcnApplyDetailRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EcnApplyDetailRow(builder);
            }
        }

        /// <summary>
        /// Typed view over one detail row. It uses the same get, IsNull and SetNull pattern as
        /// EcnApplyRow, with the same InvalidCastException when a DBNull column is read.
        /// </summary>
        public class EcnApplyDetailRow : DataRow
        {
            internal EcnApplyDetailRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// ApplyDId has no null helpers because the primary key forbids DBNull.
            /// </summary>
            public int ApplyDId
            {
                get { return (int)this["ApplyDId"]; }
                // Changing ApplyDId to a value already used in this table throws
                // ConstraintException.
                set { this["ApplyDId"] = value; }
            }

            public int ApplyId
            {
                // This returns only the stored id. To get the header row, call
                // GetParentRow("EcnApplyEcnApplyDetail"), which yields null when no header has
                // that id.
                get { return (int)this["ApplyId"]; }
                set { this["ApplyId"] = value; }
            }

            public bool IsApplyIdNull()
            {
                return IsNull("ApplyId");
            }

            public void SetApplyIdNull()
            {
                this["ApplyId"] = DBNull.Value;
            }

            public int SortSeq
            {
                // SortSeq is not checked for gaps or duplicates, so two lines may hold the same
                // number.
                get { return (int)this["SortSeq"]; }
                set { this["SortSeq"] = value; }
            }

            public bool IsSortSeqNull()
            {
                return IsNull("SortSeq");
            }

            public void SetSortSeqNull()
            {
                this["SortSeq"] = DBNull.Value;
            }

            public int PartId
            {
                // PartId is a plain int, and no relation in this set checks it against another
                // table.
                get { return (int)this["PartId"]; }
                set { this["PartId"] = value; }
            }

            public bool IsPartIdNull()
            {
                return IsNull("PartId");
            }

            public void SetPartIdNull()
            {
                this["PartId"] = DBNull.Value;
            }

            public byte EcnType
            {
                // EcnType is a byte column, so only 0 to 255 can be stored.
                get { return (byte)this["EcnType"]; }
                set { this["EcnType"] = value; }
            }

            public bool IsEcnTypeNull()
            {
                return IsNull("EcnType");
            }

            public void SetEcnTypeNull()
            {
                this["EcnType"] = DBNull.Value;
            }

            public bool NewFlag
            {
                // A DBNull value throws here rather than reading as false; use IsNewFlagNull
                // first.
                get { return (bool)this["NewFlag"]; }
                set { this["NewFlag"] = value; }
            }

            public bool IsNewFlagNull()
            {
                return IsNull("NewFlag");
            }

            public void SetNewFlagNull()
            {
                this["NewFlag"] = DBNull.Value;
            }

            public int ReferenceId
            {
                // ReferenceId is stored only, and nothing here resolves it to another row.
                get { return (int)this["ReferenceId"]; }
                set { this["ReferenceId"] = value; }
            }

            public bool IsReferenceIdNull()
            {
                return IsNull("ReferenceId");
            }

            public void SetReferenceIdNull()
            {
                this["ReferenceId"] = DBNull.Value;
            }

            public int Version
            {
                // Version is an int and is set independently of VersionDesc and VersionEffDate.
                get { return (int)this["Version"]; }
                set { this["Version"] = value; }
            }

            public bool IsVersionNull()
            {
                return IsNull("Version");
            }

            public void SetVersionNull()
            {
                this["Version"] = DBNull.Value;
            }

            public string VersionDesc
            {
                get { return (string)this["VersionDesc"]; }
                set { this["VersionDesc"] = value; }
            }

            public bool IsVersionDescNull()
            {
                return IsNull("VersionDesc");
            }

            public void SetVersionDescNull()
            {
                this["VersionDesc"] = DBNull.Value;
            }

            public DateTime VersionEffDate
            {
                // VersionEffDate keeps the full DateTime, including any time part.
                get { return (DateTime)this["VersionEffDate"]; }
                set { this["VersionEffDate"] = value; }
            }

            public bool IsVersionEffDateNull()
            {
                return IsNull("VersionEffDate");
            }

            public void SetVersionEffDateNull()
            {
                this["VersionEffDate"] = DBNull.Value;
            }

            public string IdentCode
            {
                // IdentCode and IdentDesc are separate strings, and neither is looked up anywhere
                // here.
                get { return (string)this["IdentCode"]; }
                set { this["IdentCode"] = value; }
            }

            public bool IsIdentCodeNull()
            {
                return IsNull("IdentCode");
            }

            public void SetIdentCodeNull()
            {
                this["IdentCode"] = DBNull.Value;
            }

            public string IdentDesc
            {
                get { return (string)this["IdentDesc"]; }
                set { this["IdentDesc"] = value; }
            }

            public bool IsIdentDescNull()
            {
                return IsNull("IdentDesc");
            }

            public void SetIdentDescNull()
            {
                this["IdentDesc"] = DBNull.Value;
            }

            public byte[] Ufts
            {
                // The cast is to byte[], so DBNull throws; test with IsUftsNull first.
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

            public string Define22
            {
                // Define22 to Define37 follow the same string pattern as the header's Define
                // columns.
                get { return (string)this["Define22"]; }
                set { this["Define22"] = value; }
            }

            public bool IsDefine22Null()
            {
                return IsNull("Define22");
            }

            public void SetDefine22Null()
            {
                this["Define22"] = DBNull.Value;
            }

            public string Define23
            {
                get { return (string)this["Define23"]; }
                set { this["Define23"] = value; }
            }

            public bool IsDefine23Null()
            {
                return IsNull("Define23");
            }

            public void SetDefine23Null()
            {
                this["Define23"] = DBNull.Value;
            }

            public string Define24
            {
                get { return (string)this["Define24"]; }
                set { this["Define24"] = value; }
            }

            public bool IsDefine24Null()
            {
                return IsNull("Define24");
            }

            public void SetDefine24Null()
            {
                this["Define24"] = DBNull.Value;
            }

            public string Define25
            {
                get { return (string)this["Define25"]; }
                set { this["Define25"] = value; }
            }

            public bool IsDefine25Null()
            {
                return IsNull("Define25");
            }

            public void SetDefine25Null()
            {
                this["Define25"] = DBNull.Value;
            }

            public string Define26
            {
                get { return (string)this["Define26"]; }
                set { this["Define26"] = value; }
            }

            public bool IsDefine26Null()
            {
                return IsNull("Define26");
            }

            public void SetDefine26Null()
            {
                this["Define26"] = DBNull.Value;
            }

            public string Define27
            {
                get { return (string)this["Define27"]; }
                set { this["Define27"] = value; }
            }

            public bool IsDefine27Null()
            {
                return IsNull("Define27");
            }

            public void SetDefine27Null()
            {
                this["Define27"] = DBNull.Value;
            }

            public string Define28
            {
                get { return (string)this["Define28"]; }
                set { this["Define28"] = value; }
            }

            public bool IsDefine28Null()
            {
                return IsNull("Define28");
            }

            public void SetDefine28Null()
            {
                this["Define28"] = DBNull.Value;
            }

            public string Define29
            {
                get { return (string)this["Define29"]; }
                set { this["Define29"] = value; }
            }

            public bool IsDefine29Null()
            {
                return IsNull("Define29");
            }

            public void SetDefine29Null()
            {
                this["Define29"] = DBNull.Value;
            }

            public string Define30
            {
                get { return (string)this["Define30"]; }
                set { this["Define30"] = value; }
            }

            public bool IsDefine30Null()
            {
                return IsNull("Define30");
            }

            public void SetDefine30Null()
            {
                this["Define30"] = DBNull.Value;
            }

            public string Define31
            {
                get { return (string)this["Define31"]; }
                set { this["Define31"] = value; }
            }

            public bool IsDefine31Null()
            {
                return IsNull("Define31");
            }

            public void SetDefine31Null()
            {
                this["Define31"] = DBNull.Value;
            }

            public string Define32
            {
                get { return (string)this["Define32"]; }
                set { this["Define32"] = value; }
            }

            public bool IsDefine32Null()
            {
                return IsNull("Define32");
            }

            public void SetDefine32Null()
            {
                this["Define32"] = DBNull.Value;
            }

            public string Define33
            {
                get { return (string)this["Define33"]; }
                set { this["Define33"] = value; }
            }

            public bool IsDefine33Null()
            {
                return IsNull("Define33");
            }

            public void SetDefine33Null()
            {
                this["Define33"] = DBNull.Value;
            }

            public string Define34
            {
                get { return (string)this["Define34"]; }
                set { this["Define34"] = value; }
            }

            public bool IsDefine34Null()
            {
                return IsNull("Define34");
            }

            public void SetDefine34Null()
            {
                this["Define34"] = DBNull.Value;
            }

            public string Define35
            {
                get { return (string)this["Define35"]; }
                set { this["Define35"] = value; }
            }

            public bool IsDefine35Null()
            {
                return IsNull("Define35");
            }

            public void SetDefine35Null()
            {
                this["Define35"] = DBNull.Value;
            }

            public string Define36
            {
                get { return (string)this["Define36"]; }
                set { this["Define36"] = value; }
            }

            public bool IsDefine36Null()
            {
                return IsNull("Define36");
            }

            public void SetDefine36Null()
            {
                this["Define36"] = DBNull.Value;
            }

            public string Define37
            {
                // Define37 is the last column of the detail table, so names past it make the
                // indexer throw ArgumentException.
                get { return (string)this["Define37"]; }
                set { this["Define37"] = value; }
            }

            public bool IsDefine37Null()
            {
                return IsNull("Define37");
            }

            public void SetDefine37Null()
            {
                // This writes DBNull.Value, after which IsDefine37Null returns true and the getter
                // throws.
                this["Define37"] = DBNull.Value;
            }
        }

    }
}
