/*
 * Inventory and user-defined-item lookups. Each method takes one named value from the parameter,
 * calls one BOInventory method on a business object from _NewBO and returns through _Return.
 * BFUserDefine has no business object of its own; it calls the user-defined-item methods of
 * BOInventory.
 */
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>
    /// The inventories by code ("InvCode", "InvAddCode", "InvCodes"), part ("PartIds"), BOM
    /// ("BomId") and order ("MoId", "MoDId"); the MPS items and the longest lead time ("Flag").
    /// </summary>
    public class BFInventory : BFBasObject
    {
        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOInventory>(param).LoadByCode((string)param["InvCode"]));
        }

        public IServiceReturn LoadByAddCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOInventory>(param).LoadByAddCode((string)param["InvAddCode"]));
        }

        public IServiceReturn LoadByPartIds(IQueryParameterBase param)
        {
            // PartIds must be an int[]. An array cast does not convert, so an object[] or a list
            // of ints throws, while null passes through as null.
            return _Return(param, _NewBO<BOInventory>(param).LoadByPartIds((int[])param["PartIds"]));
        }

        public IServiceReturn LoadByInvCodes(IQueryParameterBase param)
        {
            // InvCodes must be a string[]; a null value passes as null.
            return _Return(param, _NewBO<BOInventory>(param).LoadByInvCodes((string[])param["InvCodes"]));
        }

        public IServiceReturn LoadByBomId(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOInventory>(param).LoadByBomId((int)param["BomId"]));
        }

        public IServiceReturn LoadByEcnBomId(IQueryParameterBase param)
        {
            // Reads the same BomId key as LoadByBomId; only the business-object method differs.
            return _Return(param, _NewBO<BOInventory>(param).LoadByEcnBomId((int)param["BomId"]));
        }

        public IServiceReturn LoadByMoId(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOInventory>(param).LoadByMoId((int)param["MoId"]));
        }

        public IServiceReturn LoadByMoDId(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOInventory>(param).LoadByMoDId((int)param["MoDId"]));
        }

        public IServiceReturn IsMpsItem(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOInventory>(param).IsMpsItem((string)param["InvCode"]));
        }

        public IServiceReturn GetInvCodeByMaxLT(IQueryParameterBase param)
        {
            // Flag must hold a boxed EnumPlanType value.
            return _Return(param, _NewBO<BOInventory>(param).GetInvCodeByMaxLT((EnumPlanType)param["Flag"]));
        }
    }

    /// <summary>The user-defined items ("ID") and their values ("ValueOrAlias").</summary>
    public class BFUserDefine : BFBasObject
    {
        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            // ID is read as a string here, while the ids of the inventory lookups above are ints.
            return _Return(param, _NewBO<BOInventory>(param).LoadUserDefineById((string)param["ID"]));
        }

        public IServiceReturn LoadAll(IQueryParameterBase param)
        {
            // Reads no key, but still builds the business object through _NewBO, so the parameter
            // is unwrapped as in the other methods.
            return _Return(param, _NewBO<BOInventory>(param).LoadAllUserDefine());
        }

        public IServiceReturn GetUserDefineByIdAndValueOrAlias(IQueryParameterBase param)
        {
            // Both ID and ValueOrAlias are strings; either may be null, since a reference cast of
            // null does not throw.
            return _Return(param, _NewBO<BOInventory>(param).GetUserDefineByIdAndValueOrAlias((string)param["ID"], (string)param["ValueOrAlias"]));
        }
    }
}
