using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessFacade.Archives
{
    /// <summary>Where an EX archive is kept: its table, id column and code column.</summary>
    public sealed class ArchiveTableInfo
    {
        public readonly string Table;
        public readonly string IdColumn;
        public readonly string CodeColumn;

        public ArchiveTableInfo(string table, string idColumn, string codeColumn)
        {
            Table = table;
            IdColumn = idColumn;
            CodeColumn = codeColumn;
        }

        public static readonly ArchiveTableInfo Incoterms = new ArchiveTableInfo("ex_archive_incoterms", "iincotermid", "cincotermcode");
        public static readonly ArchiveTableInfo Nation = new ArchiveTableInfo("ex_archive_nation", "inationid", "cnationcode");
        public static readonly ArchiveTableInfo Port = new ArchiveTableInfo("ex_archive_port", "iportid", "cportcode");
        public static readonly ArchiveTableInfo TradeMode = new ArchiveTableInfo("ex_archive_trademode", "itmid", "ctmcode");
        public static readonly ArchiveTableInfo Mark = new ArchiveTableInfo("ex_archive_mark", "imarkid", "cmarkcode");
    }

    /// <summary>The queries of an EX archive: its list (the records a condition selects), a record by id, the marks' heads.</summary>
    public abstract class ArcQueryBF<TArchive> : BFBase where TArchive : UFDataSet, new()
    {
        protected abstract ArchiveTableInfo Info { get; }

        private ArchivePersist Persist()
        {
            return new ArchivePersist(login, Info.Table, Info.IdColumn, Info.CodeColumn);
        }

        /// <summary>The records a condition (SQL, "" for all) selects, as a table of the given name.</summary>
        public UFDataSet GetArchivesLists(string tableName, string condition)
        {
            UFDataSet list = Persist().GetList(new TArchive(), condition);
            DataSet ds = (DataSet)list.InnerDataSet;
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
            if (!int.TryParse(id, out key))
            {
                return new TArchive();
            }
            return (TArchive)Persist().GetById(new TArchive(), key);
        }

        /// <summary>The record with the id, with its lines (for an archive that has them).</summary>
        public UFDataSet GetData(int id)
        {
            return GetArchive(id.ToString());
        }

        /// <summary>Ends the facade's work (nothing is held between calls).</summary>
        public void Exit()
        {
        }
    }

    /// <summary>The changes of an EX archive: a new record, a copy, saving and deleting records.</summary>
    public abstract class ArcEditBF<TArchive> : BFBase where TArchive : UFDataSet, new()
    {
        protected abstract ArchiveTableInfo Info { get; }

        private ArchivePersist Persist()
        {
            return new ArchivePersist(login, Info.Table, Info.IdColumn, Info.CodeColumn);
        }

        /// <summary>A new record (one empty row, a new guid when the archive has one).</summary>
        public TArchive Create()
        {
            TArchive archive = new TArchive();
            DataTable table = ((DataSet)archive.InnerDataSet).Tables[0];
            DataRow row = table.NewRow();
            if (table.Columns.Contains("guid"))
            {
                row["guid"] = Guid.NewGuid().ToString();
            }
            table.Rows.Add(row);
            return archive;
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
                    if (row.Table.Columns.Contains(column.ColumnName) && column.ColumnName != Info.IdColumn && column.ColumnName != "guid" && column.ColumnName != "ufts")
                    {
                        row[column.ColumnName] = from.Rows[0][column];
                    }
                }
            }
            if (row.Table.Columns.Contains("idefault"))
            {
                row["idefault"] = 0;
            }
            return copy;
        }

        /// <summary>Saves the record; its code must be unique in the archive.</summary>
        public void SaveArchive(ref TArchive archive)
        {
            ArchivePersist persist = Persist();
            DataTable table = ((DataSet)archive.InnerDataSet).Tables[0];
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                int id = row[Info.IdColumn] == DBNull.Value ? 0 : Convert.ToInt32(row[Info.IdColumn]);
                if (persist.Exists(Info.CodeColumn, row[Info.CodeColumn], id))
                {
                    throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.Arc_CodeRepeated", new string[] { "n1", Convert.ToString(row[Info.CodeColumn]) }, table.TableName, Info.CodeColumn);
                }
            }
            persist.Save(archive);
        }

        /// <summary>Adds a line (a new guid and the next row number) to an archive that has lines; its index.</summary>
        public int AddDetail(ref UFDataSet archive)
        {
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
                row["guids"] = Guid.NewGuid().ToString();
            }
            lines.Rows.Add(row);
            return lines.Rows.Count - 1;
        }

        /// <summary>Saves a record given as a data set.</summary>
        public void Save(ref UFDataSet archive)
        {
            TArchive typed = archive as TArchive ?? (TArchive)Activator.CreateInstance(typeof(TArchive), archive.InnerDataSet);
            SaveArchive(ref typed);
            archive = typed;
        }

        /// <summary>Deletes the records with the ids ("1,2", ufts alike "t,t").</summary>
        public void DeleteArchive(string ids, string ufts)
        {
            ArchivePersist persist = Persist();
            foreach (string id in (ids ?? string.Empty).Split(','))
            {
                int key;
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
