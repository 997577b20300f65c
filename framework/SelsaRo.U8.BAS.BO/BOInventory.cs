using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The inventories (table Inventory) and the user-defined item values (table UserDefines).</summary>
    public class BOInventory : BusinessObject
    {
        private DACInventory __NewDAC()
        {
            return _DAC<DACInventory>();
        }

        public InventoryDs LoadByCode(string invCode)
        {
            return __NewDAC().Retrieve<InventoryDs>("Inventory", "Inventory", "@InvCode", invCode);
        }

        /// <summary>An inventory of the mnemonic code.</summary>
        public InventoryDs LoadByAddCode(string invAddCode)
        {
            return __NewDAC().Retrieve<InventoryDs>("Inventory", "RetrieveByAddCode", "@InvAddCode", invAddCode);
        }

        public InventoryDs LoadByPartIds(int[] partIds)
        {
            return __NewDAC().RetrieveIn<InventoryDs>("Inventory", "RetrieveByPartIds", "PartIds", partIds);
        }

        public InventoryDs LoadByInvCodes(string[] invCodes)
        {
            return __NewDAC().RetrieveIn<InventoryDs>("Inventory", "RetrieveByInvCodes", "InvCodes", invCodes);
        }

        /// <summary>The inventories of the BOM: its parent, components and their substitutes.</summary>
        public InventoryDs LoadByBomId(int bomId)
        {
            return __NewDAC().RetrieveByBomId<InventoryDs>("Inventory", bomId, false);
        }

        public InventoryDs LoadByEcnBomId(int bomId)
        {
            return __NewDAC().RetrieveByBomId<InventoryDs>("Inventory", bomId, true);
        }

        public InventoryDs LoadByMoId(int moId)
        {
            return __NewDAC().Retrieve<InventoryDs>("Inventory", "RetrieveByMoId", "@MoId", moId);
        }

        public InventoryDs LoadByMoDId(int moDId)
        {
            return __NewDAC().Retrieve<InventoryDs>("Inventory", "RetrieveByMoDId", "@MoDId", moDId);
        }

        public bool IsMpsItem(string invCode)
        {
            return __NewDAC().GetInt("IsMpsItem", "@InvCode", invCode) > 0;
        }

        /// <summary>The (first) inventory code of the longest accumulated lead time among the MPS items, or the others for MRP; null when none.</summary>
        public string GetInvCodeByMaxLT(EnumPlanType flag)
        {
            return (string)__NewDAC().GetValue("GetInvCodeByMaxLT", "@flag", (int)flag);
        }

        public UserDefineDs LoadUserDefineById(string id)
        {
            return __NewDAC().Retrieve<UserDefineDs>("UserDefines", "GetUserDefineById", "@ID", id);
        }

        public UserDefineDs LoadAllUserDefine()
        {
            return __NewDAC().Retrieve<UserDefineDs>("UserDefines", "GetAllUserDefine");
        }

        /// <summary>The values of the user-defined item whose value or alias is the given one.</summary>
        public UserDefineDs GetUserDefineByIdAndValueOrAlias(string id, string valueOrAlias)
        {
            return __NewDAC().Retrieve<UserDefineDs>("UserDefines", "GetUserDefineByIdAndValueOrAlias", "@ID", id, "@Value", valueOrAlias);
        }
    }
}
