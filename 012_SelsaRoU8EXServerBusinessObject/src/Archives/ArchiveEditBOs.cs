// Written for this build: the EX archives' business objects, missing from the shipped part.
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject.Archives
{
    /// <summary>An EX archive (table, id and code columns): its default record, a record by code, and a code's id for imported vouchers.</summary>
    public abstract class ArchiveEditBO<TArchive> : BOBase, IHaveDefault where TArchive : UFDataSet, new()
    {
        private readonly string table;
        private readonly string idColumn;
        private readonly string codeColumn;

        protected ArchiveEditBO(LoginService login, string table, string idColumn, string codeColumn)
            : base(login)
        {
            this.table = table;
            this.idColumn = idColumn;
            this.codeColumn = codeColumn;
        }

        protected ArchivePersist persist
        {
            get { return new ArchivePersist(login, table, idColumn, codeColumn); }
        }

        /// <summary>The default record (an empty record when there is none).</summary>
        public object GetDefault()
        {
            return persist.GetDefault(new TArchive());
        }

        /// <summary>The record with the code (an empty record when there is none).</summary>
        public object GetArchive(string ccode)
        {
            return persist.GetByCode(new TArchive(), ccode);
        }

        /// <summary>The id of the code, for a voucher imported with codes only; -1 when the archive has no such code.</summary>
        protected int IdOfCode(string code)
        {
            return persist.GetIdByCode(code);
        }
    }

    public class ArcIncotermsEditBO : ArchiveEditBO<ArcIncoterms>
    {
        public ArcIncotermsEditBO() : this(null) { }
        public ArcIncotermsEditBO(LoginService login) : base(login, "ex_archive_incoterms", "iincotermid", "cincotermcode") { }
        public int GetIncotermIDEAI(string code) { return IdOfCode(code); }
    }

    public class ArcTradeModeEditBO : ArchiveEditBO<ArcTradeMode>
    {
        public ArcTradeModeEditBO() : this(null) { }
        public ArcTradeModeEditBO(LoginService login) : base(login, "ex_archive_trademode", "itmid", "ctmcode") { }
        public int GetTradeModeIDEAI(string code) { return IdOfCode(code); }
    }

    public class ArcNationEditBO : ArchiveEditBO<ArcNation>
    {
        public ArcNationEditBO() : this(null) { }
        public ArcNationEditBO(LoginService login) : base(login, "ex_archive_nation", "inationid", "cnationcode") { }
        public int GetNationIDEAI(string code) { return IdOfCode(code); }
    }

    public class ArcPortEditBO : ArchiveEditBO<ArcPort>
    {
        public ArcPortEditBO() : this(null) { }
        public ArcPortEditBO(LoginService login) : base(login, "ex_archive_port", "iportid", "cportcode") { }
        public int GetPortIDEAI(string code) { return IdOfCode(code); }
    }

    public class ArcMarkEditBO : ArchiveEditBO<ArcMark>
    {
        public ArcMarkEditBO() : this(null) { }
        public ArcMarkEditBO(LoginService login) : base(login, "ex_archive_mark", "imarkid", "cmarkcode") { }
        public int GetMarkIDEAI(string code) { return IdOfCode(code); }
    }
}
