using System.Collections;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.BAS.UIP
{
    public partial class QueryInventory
    {
        /// <summary>
        /// The values GetInventory hands to the screen: "@FreeSetting" (which free items are
        /// structure items), "@UserDefine1" to "@UserDefine16", and each asked property by its
        /// column name (null for a name the inventory has no column of).
        /// </summary>
        private Hashtable __PushData(InventoryRefItem inv, string[] properties)
        {
            Hashtable ht = new Hashtable();
            ht["@FreeSetting"] = __InvFreeSetting(inv);
            for (int i = 1; i <= 16; i++)
            {
                ht["@UserDefine" + i] = __Column(inv, "Define" + i);
            }
            foreach (string property in properties)
            {
                ht[property] = __Column(inv, property);
            }
            return ht;
        }

        private static object __Column(InventoryRefItem inv, string column)
        {
            return inv.DataRow.Table.Columns.Contains(column) ? inv.DataRow[column] : null;
        }
    }
}
