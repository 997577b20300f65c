using System.Data;
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The parts on the server (table Part of the part data sets).</summary>
    public class BOPart : BusinessObject
    {
        private DACPart __NewDAC()
        {
            return _DAC<DACPart>();
        }

        /// <summary>The part of the inventory code and free items; 0 when there is none.</summary>
        public int GetIdByInvFree(string invCode, string[] frees)
        {
            return __NewDAC().GetIdByInvFree(invCode, frees);
        }

        public PartDs LoadById(int partId)
        {
            return __NewDAC().Retrieve<PartDs>("Part", "Part", "@PartId", partId);
        }

        public bool IsPartIdExist(int partId)
        {
            return LoadById(partId).Tables[0].Rows.Count > 0;
        }

        public DataSet GetPartDsByInvFree(string invCode, string[] frees)
        {
            return __NewDAC().RetrieveByInvFree(invCode, frees);
        }

        /// <summary>The parts of the inventory code with the inventory's name.</summary>
        public DataSet GetPartDsByInvCode(string invCode)
        {
            return __NewDAC().Retrieve<DataSet>("Part", "GetPartDsByInvCode", "@InvCode", invCode);
        }

        public PartDs RetrieveByPartIds(int[] partIds)
        {
            return __NewDAC().RetrieveIn<PartDs>("Part", "RetrieveByPartIds", "PartIds", partIds);
        }

        public PartDs RetrieveByInvCodes(string[] invCodes)
        {
            return __NewDAC().RetrieveIn<PartDs>("Part", "RetrieveByInvCodes", "InvCodes", invCodes);
        }

        /// <summary>The parts of the BOM: its parent, components and their substitutes.</summary>
        public PartDs RetrieveByBomId(int bomId)
        {
            return __NewDAC().RetrieveByBomId<PartDs>("Part", bomId, false);
        }

        public PartDs RetrieveByEcnBomId(int bomId)
        {
            return __NewDAC().RetrieveByBomId<PartDs>("Part", bomId, true);
        }

        /// <summary>The parts on the lines of the order.</summary>
        public PartDs RetrieveByMoId(int moId)
        {
            return __NewDAC().Retrieve<PartDs>("Part", "RetrieveByMoId", "@MoId", moId);
        }

        /// <summary>The components allocated to the order line.</summary>
        public PartDs RetrieveByMoDId(int moDId)
        {
            return __NewDAC().Retrieve<PartDs>("Part", "RetrieveByMoDId", "@MoDId", moDId);
        }

        public PartDs LoadByEngineerFigNo(string engineerFigNo)
        {
            return __NewDAC().Retrieve<PartDs>("Part", "RetrieveByEngineerFigNo", "@EngineerFigNo", engineerFigNo);
        }
    }
}
