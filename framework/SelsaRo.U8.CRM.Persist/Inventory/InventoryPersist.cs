using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Inventory;

namespace SelsaRo.U8.CRM.Persist.Inventory
{
    /// <summary>Inventory items (Inventory, by cInvCode) and their free-item settings (Inventory_Sub, ... by free item).</summary>
    public class InventoryPersist : PersistBase
    {
        public InventoryPersist(CalledContext context)
            : base(context)
        {
        }

        /// <summary>The item with this code; null when there is none.</summary>
        public InventoryData LoadByID(string invCode)
        {
            return (InventoryData)Load(typeof(InventoryData), "Inventory", "cInvCode", invCode);
        }

        /// <summary>The item's free-item (attribute) settings: which of cFree1..cFree10 it uses and whether each must be given.</summary>
        public DataTable GetFreeItemsSetting(string invCode)
        {
            return Query("SELECT bFree1, bFree2, bFree3, bFree4, bFree5, bFree6, bFree7, bFree8, bFree9, bFree10 FROM Inventory WHERE cInvCode = @p0", invCode);
        }

        /// <summary>Whether the value is one of the free item's (userdef cFreeN) values.</summary>
        public bool ValidateInvFreeItem(string freeItemId, string value)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM UserDefine WHERE cID = @p0 AND cValue = @p1", freeItemId, value)) > 0;
        }
    }
}
