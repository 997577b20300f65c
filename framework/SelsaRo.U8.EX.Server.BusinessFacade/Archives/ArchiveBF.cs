/*
 * Serves the EX archives (incoterms, nations, ports, trade modes, marks) to the archive windows
 * through the voucher facade interfaces IQueryBF and IBF. ArchiveTableInfo names each archive's
 * table, id column, code column and object id; each concrete facade returns one of these from
 * Info, and the generic bases build a new ArchivePersist from it on each call. The query side
 * lists records, reads them by id or guid and steps first, last, next and previous by id; its
 * history calls throw NotSupportedException. The edit side makes new records and copies, adds
 * lines, saves after a code check, deletes, and reloads on cancel. The Eai classes subclass these
 * with no changes.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessFacade.Archives
{
    /// <summary>Where an EX archive is kept: its table, id column and code column; the archive's object id.</summary>
    public sealed class ArchiveTableInfo
    {
        public readonly string Table;
        public readonly string IdColumn;
        public readonly string CodeColumn;
        /// <summary>
        /// The archive's object id; GetDefaultTempletItems looks up the templates by it, for
        /// example "EX44" for ports.
        /// </summary>
        public readonly string ObjectId;

        public ArchiveTableInfo(string table, string idColumn, string codeColumn, string objectId)
        {
            Table = table;
            IdColumn = idColumn;
            CodeColumn = codeColumn;
            ObjectId = objectId;
        }

        /// <summary>
        /// Shared instances: each query facade and edit facade of one archive return the same one
        /// from Info.
        /// </summary>
        public static readonly ArchiveTableInfo Incoterms = new ArchiveTableInfo("ex_archive_incoterms", "iincotermid", "cincotermcode", "EX41");
        public static readonly ArchiveTableInfo Nation = new ArchiveTableInfo("ex_archive_nation", "inationid", "cnationcode", "EX43");
        public static readonly ArchiveTableInfo Port = new ArchiveTableInfo("ex_archive_port", "iportid", "cportcode", "EX44");
        public static readonly ArchiveTableInfo TradeMode = new ArchiveTableInfo("ex_archive_trademode", "itmid", "ctmcode", "EX42");
        public static readonly ArchiveTableInfo Mark = new ArchiveTableInfo("ex_archive_mark", "imarkid", "cmarkcode", "EX16");

        /// <summary>A new record of the archive: one row, a new guid when the archive has one.</summary>
        internal static TArchive NewRecord<TArchive>() where TArchive : UFDataSet, new()
        {
            TArchive archive = new TArchive();
            // Tables[0] is the head table; this needs TArchive's default constructor to build a
            // schema with at least one table, otherwise the indexer throws.
            DataTable table = ((DataSet)archive.InnerDataSet).Tables[0];
            DataRow row = table.NewRow();
            // Only archives with a guid column get one; the other columns keep their column
            // default values.
            if (table.Columns.Contains("guid"))
            {
                row["guid"] = Guid.NewGuid().ToString();
            }
            // The row is added, so its state is Added and it is the Rows[0] that CopyVoucher and
            // GetCopyedArchive fill.
            table.Rows.Add(row);
            return archive;
        }
    }

    /// <summary>
    /// The queries of an EX archive: its list (the records a condition selects), a record by id, the
    /// marks' heads. The archive windows read them as they read a voucher's (IQueryBF): the records
    /// stand in the order of their ids; an archive keeps no versions and is under no data permission.
    /// </summary>
    public abstract class ArcQueryBF<TArchive> : BusinessFacadeBase, IQueryBF where TArchive : UFDataSet, new()
    {
        /// <summary>
        /// The only state a query facade holds; it defaults to OPERATION and is read and set only
        /// through OperationType.
        /// </summary>
        private UFBizOperationTypeEnum _operationType = UFBizOperationTypeEnum.OPERATION;

        protected abstract ArchiveTableInfo Info { get; }

        /// <summary>
        /// A new persist object on each call, built from the facade's login and this archive's
        /// table and columns.
        /// </summary>
        private ArchivePersist Persist()
        {
            return new ArchivePersist(login, Info.Table, Info.IdColumn, Info.CodeColumn);
        }

        /// <summary>The records a condition (SQL, "" for all) selects, as a table of the given name.</summary>
        public UFDataSet GetArchivesLists(string tableName, string condition)
        {
            UFDataSet list = Persist().GetList(new TArchive(), condition);
            DataSet ds = (DataSet)list.InnerDataSet;
            // Renames the first table so that the caller finds the list under the name it asked
            // for, for example "List".
            ds.Tables[0].TableName = tableName;
            return new UFDataSet(ds);
        }

        /// <summary>The list on opening the archive's screen.</summary>
        public UFDataSet GetArchivesListsFirst(string tableName, string condition)
        {
            return GetArchivesLists(tableName, condition);
        }

        public UFDataSet GetArcHeads(string tableName, string condition)
        {
            return GetArchivesLists(tableName, condition);
        }

        public UFDataSet GetArcHeadsFirst(string tableName, string condition)
        {
            return GetArchivesLists(tableName, condition);
        }

        /// <summary>The record with the id (an empty archive when there is none).</summary>
        public TArchive GetArchive(string id)
        {
            int key;
            // An id that is not a number, such as "" or "A1", returns an empty archive without a
            // query.
            if (!int.TryParse(id, out key))
            {
                return new TArchive();
            }
            // The cast relies on GetById returning an archive of the type passed in.
            return (TArchive)Persist().GetById(new TArchive(), key);
        }

        /// <summary>The record with the id, with its lines (for an archive that has them).</summary>
        public UFDataSet GetData(int id)
        {
            // The int is turned into text and parsed back by GetArchive, which always succeeds for
            // an int.
            return GetArchive(id.ToString());
        }

        /// <summary>Ends the facade's work (nothing is held between calls).</summary>
        public void Exit()
        {
        }

        /// <summary>Before a new record is entered: the archives are under no data permission, so nothing is checked.</summary>
        public void Add()
        {
        }

        /// <summary>Before a record is changed: nothing is checked (see Add).</summary>
        public void Modify()
        {
        }

        /// <summary>The record again as it was saved, after the edits were dropped.</summary>
        public UFDataSet GetDatabCancle(int id)
        {
            // Reads the record again from storage; the client's edited copy is not used.
            return GetData(id);
        }

        #region IQueryBF
        public UFBizOperationTypeEnum OperationType
        {
            get { return _operationType; }
            set { _operationType = value; }
        }

        public UFDataSet Create()
        {
            return ArchiveTableInfo.NewRecord<TArchive>();
        }

        public UFDataSet CopyVoucher(ref UFDataSet data)
        {
            // Starts from a new record, so the copy already has its own guid and the Added state.
            UFDataSet copy = Create();
            DataTable from = ((DataSet)data.InnerDataSet).Tables[0];
            DataRow row = ((DataSet)copy.InnerDataSet).Tables[0].Rows[0];
            // An empty source leaves the new record empty; only the first head row is copied, and
            // the lines in Tables[1] are not.
            if (from.Rows.Count > 0)
            {
                foreach (DataColumn column in from.Columns)
                {
                    // The id, guid and ufts columns are skipped, so the copy saves as a new record
                    // and not over the source; columns only in the source are skipped too.
                    if (row.Table.Columns.Contains(column.ColumnName) && column.ColumnName != Info.IdColumn && column.ColumnName != "guid" && column.ColumnName != "ufts")
                    {
                        row[column.ColumnName] = from.Rows[0][column];
                    }
                }
            }
            return copy;
        }

        public void Modify(ref UFDataSet data)
        {
        }

        public UFDataSet GetDefault(UFBizOperationTypeEnum operation)
        {
            // The operation is not passed on; the default comes from the persist layer alone.
            return Persist().GetDefault(new TArchive());
        }

        public UFDataSet GetData(string guid)
        {
            // Single quotes in the guid are doubled so that the value stays inside the SQL string
            // literal; a null guid searches for "".
            return Persist().GetList(new TArchive(), "guid = '" + (guid ?? string.Empty).Replace("'", "''") + "'");
        }

        public UFDataSet GetData(int id, bool ignoreAuth)
        {
            return GetData(id);
        }

        public UFDataSet GetFirst(string filter, UFBizOperationTypeEnum operation)
        {
            // -1 stands for no current record when the first id is looked up; the id found is then
            // loaded through GetData.
            return GetData(Persist().GetIdAt(VoucherPosition.First, -1, filter));
        }

        public UFDataSet GetLast(string filter, UFBizOperationTypeEnum operation)
        {
            return GetData(Persist().GetIdAt(VoucherPosition.Last, -1, filter));
        }

        public UFDataSet GetNext(int id, string filter, UFBizOperationTypeEnum operation)
        {
            // The next id after the given one under the same filter, loaded the same way as
            // GetFirst.
            return GetData(Persist().GetIdAt(VoucherPosition.Next, id, filter));
        }

        public UFDataSet GetPrevious(int id, string filter, UFBizOperationTypeEnum operation)
        {
            return GetData(Persist().GetIdAt(VoucherPosition.Previous, id, filter));
        }

        public UFDataSet GetListData(string filter, UFBizOperationTypeEnum operation)
        {
            return GetArchivesLists("List", filter);
        }

        public UFDataSet GetListData(string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            return GetArchivesLists("List", filter);
        }

        public UFDataSet GetListData(string filter, string oqlFilter, int rowOffset, UFBizOperationTypeEnum operation, bool ignoreAuth)
        {
            UFDataSet list = GetArchivesLists("List", filter);
            DataTable rows = ((DataSet)list.InnerDataSet).Tables[0];
            // Drops the first rowOffset rows in memory, and the loop stops once the table is
            // empty; for example 5 rows with offset 2 leave rows 3 to 5, and offset 9 leaves none.
            for (int i = 0; i < rowOffset && rows.Rows.Count > 0; i++)
            {
                rows.Rows.RemoveAt(0);
            }
            // Marks the remaining rows Unchanged before they are returned.
            rows.AcceptChanges();
            return list;
        }

        public UFDataSet GetHeaderListData(string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            return GetArchivesLists("List", filter);
        }

        public UFDataSet GetHeaderListData(string filter, UFBizOperationTypeEnum operation)
        {
            return GetArchivesLists("List", filter);
        }

        public UFDataSet GetListPrintData(int id)
        {
            return GetData(id);
        }

        public UFDataSet GetListDataHistory(int id, string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            // The history calls always throw, since an archive keeps no versions.
            throw new NotSupportedException("an archive keeps no versions");
        }

        public UFDataSet GetHeaderListDataHistory(int id, string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            throw new NotSupportedException("an archive keeps no versions");
        }

        public UFDataSet GetDataHistory(int id, int iversion, int variationlogid)
        {
            throw new NotSupportedException("an archive keeps no versions");
        }

        /// <summary>An archive is queried and edited.</summary>
        public ModuleAuthType[] GetModuleAuthList()
        {
            // Only the query and edit rights apply to an archive.
            return new ModuleAuthType[] { ModuleAuthType.Query, ModuleAuthType.Edit };
        }

        public UFDataSet GetVtids(string cardNum, bool horizontal)
        {
            // Delegated unchanged to VoucherPersistService with this facade's login.
            return new VoucherPersistService(login).GetVtids(cardNum, horizontal);
        }

        public string GetMustInputConfigFree(string invCode)
        {
            return new VoucherPersistService(login).GetMustInputConfigFree(invCode);
        }

        public UFDataSet GetDefaultTempletItems()
        {
            return new VoucherPersistService(login).GetTemplateItems(Info.ObjectId);
        }

        /// <summary>The ids listed ("1,2,3"): an archive is under no data permission.</summary>
        public UFDataSet GetAuthIdList(string ids)
        {
            DataTable list = new DataTable("List");
            list.Columns.Add("id", typeof(int));
            // A null id text gives an empty list, and blank entries are skipped: "1, 2,,3" gives
            // 1, 2 and 3. An entry that is not a number makes int.Parse throw FormatException.
            foreach (string id in (ids ?? string.Empty).Split(','))
            {
                if (id.Trim().Length > 0)
                {
                    list.Rows.Add(int.Parse(id.Trim()));
                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(list);
            // The listed rows are returned as Unchanged.
            ds.AcceptChanges();
            return new UFDataSet(ds);
        }

        public string GetSourceVoucherFree(string tableName, string fieldNames, string keyFieldName, string guid)
        {
            return new VoucherPersistService(login).GetSourceVoucherFree(tableName, fieldNames, keyFieldName, guid);
        }
        #endregion
    }

    /// <summary>The changes of an EX archive: a new record, a copy, saving and deleting records (as the windows edit a voucher: IBF).</summary>
    public abstract class ArcEditBF<TArchive> : BusinessFacadeBase, IBF where TArchive : UFDataSet, new()
    {
        protected abstract ArchiveTableInfo Info { get; }

        private ArchivePersist Persist()
        {
            return new ArchivePersist(login, Info.Table, Info.IdColumn, Info.CodeColumn);
        }

        /// <summary>A new record (one empty row, a new guid when the archive has one).</summary>
        public TArchive Create()
        {
            return ArchiveTableInfo.NewRecord<TArchive>();
        }

        /// <summary>
        /// Explicit IBF implementation that hands back the typed record as a UFDataSet.
        /// </summary>
        UFDataSet IBF.Create()
        {
            return Create();
        }

        /// <summary>Opens a record for editing: nothing is checked (see ArcQueryBF.Add).</summary>
        public void Modify(ref UFDataSet archive)
        {
        }

        /// <summary>A copy of a record as a new record (no id, a new guid, not the default).</summary>
        public TArchive GetCopyedArchive(TArchive source)
        {
            TArchive copy = Create();
            DataTable from = ((DataSet)source.InnerDataSet).Tables[0];
            DataRow row = ((DataSet)copy.InnerDataSet).Tables[0].Rows[0];
            if (from.Rows.Count > 0)
            {
                foreach (DataColumn column in from.Columns)
                {
                    // Same rule as CopyVoucher: the id, guid and ufts are not copied, so the copy
                    // saves as a new record.
                    if (row.Table.Columns.Contains(column.ColumnName) && column.ColumnName != Info.IdColumn && column.ColumnName != "guid" && column.ColumnName != "ufts")
                    {
                        row[column.ColumnName] = from.Rows[0][column];
                    }
                }
            }
            if (row.Table.Columns.Contains("idefault"))
            {
                // The copy never takes over the default flag from its source: idefault is set to
                // 0.
                row["idefault"] = 0;
            }
            return copy;
        }

        /// <summary>Saves the record; its code must be unique in the archive.</summary>
        public void SaveArchive(ref TArchive archive)
        {
            // One persist object serves both the code check and the save.
            ArchivePersist persist = Persist();
            DataTable table = ((DataSet)archive.InnerDataSet).Tables[0];
            foreach (DataRow row in table.Rows)
            {
                // Deleted rows are skipped; reading their current values would throw
                // DeletedRowInaccessibleException.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // A row not yet saved has no id and is passed as 0; a saved row passes its own id
                // along with its code.
                int id = row[Info.IdColumn] == DBNull.Value ? 0 : Convert.ToInt32(row[Info.IdColumn]);
                if (persist.Exists(Info.CodeColumn, row[Info.CodeColumn], id))
                {
                    // Carries the error key, the repeated code as parameter n1, and the table and
                    // code column the error is about.
                    throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.Arc_CodeRepeated", new string[] { "n1", Convert.ToString(row[Info.CodeColumn]) }, table.TableName, Info.CodeColumn);
                }
            }
            // Every row is checked before anything is written, so one repeated code stops the
            // whole save.
            persist.Save(archive);
        }

        /// <summary>Adds a line (a new guid and the next row number) to an archive that has lines; its index.</summary>
        public int AddDetail(ref TArchive archive)
        {
            // The typed archive is passed as a UFDataSet; the line is added to the same data set,
            // in place.
            UFDataSet data = archive;
            return AddDetail(ref data);
        }

        public int AddDetail(ref UFDataSet archive)
        {
            // Tables[1] holds the lines; an archive without a second table throws here.
            DataTable lines = ((DataSet)archive.InnerDataSet).Tables[1];
            DataRow row = lines.NewRow();
            int rowno = 0;
            foreach (DataRow line in lines.Rows)
            {
                if (line.RowState != DataRowState.Deleted && lines.Columns.Contains("irowno") && line["irowno"] != DBNull.Value)
                {
                    rowno = Math.Max(rowno, Convert.ToInt32(line["irowno"]));
                }
            }
            if (lines.Columns.Contains("irowno"))
            {
                row["irowno"] = rowno + 1;
            }
            if (lines.Columns.Contains("guids"))
            {
                // Each line gets its own guid when the table has a guids column.
                row["guids"] = Guid.NewGuid().ToString();
            }
            lines.Rows.Add(row);
            // The index counts every row in Rows, including lines deleted but not yet accepted.
            return lines.Rows.Count - 1;
        }

        /// <summary>Removes a line of an archive that has lines.</summary>
        public void RemoveDetail(ref TArchive archive, int row)
        {
            ((DataSet)archive.InnerDataSet).Tables[1].DefaultView[row].Row.Delete();
        }

        /// <summary>Saves a record given as a data set.</summary>
        public void Save(ref UFDataSet archive)
        {
            // Takes a typed archive as it is, otherwise wraps the inner DataSet through a TArchive
            // constructor that takes it; without such a constructor Activator throws.
            TArchive typed = archive as TArchive ?? (TArchive)Activator.CreateInstance(typeof(TArchive), archive.InnerDataSet);
            SaveArchive(ref typed);
            // The caller gets back the typed archive that was saved.
            archive = typed;
        }

        public void Save(ref UFDataSet archive, string accessory)
        {
            Save(ref archive);
        }

        public void Save(ref UFDataSet archive, UFBizException errState)
        {
            Save(ref archive);
        }

        public void Save(ref UFDataSet archive, UFBizException errState, string accessory)
        {
            Save(ref archive);
        }

        /// <summary>Deletes the record the data set holds.</summary>
        public void Delete(ref UFDataSet archive)
        {
            DataTable table = ((DataSet)archive.InnerDataSet).Tables[0];
            foreach (DataRow row in table.Rows)
            {
                // A deleted row's current values cannot be read, so its id comes from the Original
                // version; rows without an id were never saved and are skipped.
                object id = row.RowState == DataRowState.Deleted ? row[Info.IdColumn, DataRowVersion.Original] : row[Info.IdColumn];
                if (id != DBNull.Value)
                {
                    Persist().Delete(Convert.ToInt32(id));
                }
            }
        }

        /// <summary>Drops the edits: the record as it was saved (a new one: the empty archive).</summary>
        public void Cancel(ref UFDataSet archive)
        {
            DataTable table = ((DataSet)archive.InnerDataSet).Tables[0];
            // The id comes from the first row's Original version; no rows, an Added row or an
            // empty id gives -1.
            int id = table.Rows.Count > 0 && table.Rows[0].RowState != DataRowState.Added && table.Rows[0][Info.IdColumn, DataRowVersion.Original] != DBNull.Value
                ? Convert.ToInt32(table.Rows[0][Info.IdColumn, DataRowVersion.Original]) : -1;
            // The caller's data set is replaced with the one read back from storage for that id.
            archive = Persist().GetById(new TArchive(), id);
        }

        /// <summary>Deletes the records with the ids ("1,2", ufts alike "t,t").</summary>
        public void DeleteArchive(string ids, string ufts)
        {
            ArchivePersist persist = Persist();
            foreach (string id in (ids ?? string.Empty).Split(','))
            {
                int key;
                // Entries that are not numbers are skipped: "1, x,3" deletes 1 and 3.
                if (int.TryParse(id.Trim(), out key))
                {
                    persist.Delete(key);
                }
            }
        }

        public void Exit()
        {
        }
    }

    /// <summary>
    /// Each concrete facade only binds a typed archive to its ArchiveTableInfo; all behaviour is in
    /// the generic base.
    /// </summary>
    public class ArcIncotermsQueryBF : ArcQueryBF<ArcIncoterms> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.Incoterms; } } }
    public class ArcNationQueryBF : ArcQueryBF<ArcNation> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.Nation; } } }
    public class ArcPortQueryBF : ArcQueryBF<ArcPort> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.Port; } } }
    public class ArcTradeModeQueryBF : ArcQueryBF<ArcTradeMode> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.TradeMode; } } }
    public class ArcMarkQueryBF : ArcQueryBF<ArcMark> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.Mark; } } }

    public class ArcIncotermsEditBF : ArcEditBF<ArcIncoterms> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.Incoterms; } } }
    public class ArcNationEditBF : ArcEditBF<ArcNation> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.Nation; } } }
    public class ArcPortEditBF : ArcEditBF<ArcPort> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.Port; } } }
    public class ArcTradeModeEditBF : ArcEditBF<ArcTradeMode> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.TradeMode; } } }
    public class ArcMarkEditBF : ArcEditBF<ArcMark> { protected override ArchiveTableInfo Info { get { return ArchiveTableInfo.Mark; } } }
}

namespace SelsaRo.U8.EX.Server.BusinessFacade.Eai.Archives
{
    using SelsaRo.U8.EX.Server.BusinessFacade.Archives;

    /// <summary>
    /// Subclasses of the archive facades with nothing added, so they behave the same.
    /// </summary>
    public class EaiArcIncotermsQueryBF : ArcIncotermsQueryBF { }
    public class EaiArcNationQueryBF : ArcNationQueryBF { }
    public class EaiArcPortQueryBF : ArcPortQueryBF { }
    public class EaiArcTradeModeQueryBF : ArcTradeModeQueryBF { }
    public class EaiArcMarkQueryBF : ArcMarkQueryBF { }

    public class EaiArcIncotermsEditBF : ArcIncotermsEditBF { }
    public class EaiArcNationEditBF : ArcNationEditBF { }
    public class EaiArcPortEditBF : ArcPortEditBF { }
    public class EaiArcTradeModeEditBF : ArcTradeModeEditBF { }
    public class EaiArcMarkEditBF : ArcMarkEditBF { }
}
