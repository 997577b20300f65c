using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    public partial class PartRef
    {
        /// <summary>Reads the parts of the inventory codes into the cache ahead of an import that looks them up one by one.</summary>
        public void LoadByInvCodes(string[] invCodes)
        {
            foreach (string invCode in invCodes)
            {
                PartRefItem item = GetPartRefItemOnlyByInvCode(invCode);
            }
        }

        /// <summary>The part of the engineering drawing number; null when there is none.</summary>
        public PartRefItem GetPartRefItem(string engineerFigNo)
        {
            DataSet ds = BASExecutor.BFPart_LoadByEngineerFigNo(engineerFigNo, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            DataRow row = ds.Tables[0].Rows[0];
            _AddItem(Convert.ToInt32(row["PartId"]), new PartRefItem(row));
            return this[Convert.ToInt32(row["PartId"])];
        }
    }
}
