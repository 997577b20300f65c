using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The lines of the engineering change applications a BOM refers to, by line id and by application code and line number.</summary>
    public partial class EcnApplyRef : BASReferenceObject
    {
        public static readonly EcnApplyRef Instance = new EcnApplyRef();

        private EcnApplyRef() { }

        public EcnApplyRefItem this[int applyDId]
        {
            get { return (EcnApplyRefItem)_GetItem(applyDId); }
        }

        /// <summary>The line of the code and line number (not cached: the cache is by line id); null when there is none.</summary>
        public EcnApplyRefItem this[string applyCode, int applySeq]
        {
            get
            {
                DataSet ds = BASExecutor.BFEcnApplyDetailRef_LoadByApplyCode(applyCode, applySeq, this);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
                return new EcnApplyRefItem(ds.Tables[0].Rows[0]);
            }
        }

        public bool IsValidRefItem(EcnApplyRefItem item)
        {
            return item != null && item.ApplyDId > 0;
        }

        protected override object _LoadItem(object key)
        {
            DataSet ds = BASExecutor.BFEcnApplyDetailRef_LoadById((int)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new EcnApplyRefItem(ds.Tables[0].Rows[0]);
        }
    }

    /// <summary>A line of an engineering change application: its id, the application's code and the line number.</summary>
    [Serializable]
    public class EcnApplyRefItem : BusinessRowItem
    {
        public EcnApplyRefItem(DataRow data)
            : base("EcnApplyRefItem", data)
        {
        }

        public int ApplyDId
        {
            get { return DataRow.IsNull("ApplyDId") ? 0 : Convert.ToInt32(DataRow["ApplyDId"]); }
        }

        public string ApplyCode
        {
            get { return DataRow.IsNull("DocCode") ? null : (string)DataRow["DocCode"]; }
        }

        public int SortSeq
        {
            get { return DataRow.IsNull("SortSeq") ? 0 : Convert.ToInt32(DataRow["SortSeq"]); }
        }
    }
}
