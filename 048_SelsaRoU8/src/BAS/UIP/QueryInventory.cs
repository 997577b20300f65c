/*
 * Resolves an inventory item by code or by add code and checks that it exists and is not disabled.
 * If the item has an end date, it queues a warning, then builds the requested property table with
 * __PushData. It also translates user-defined item ids and values into their stored values.
 */
using System.Collections;


using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.BAS.UIP
{
    public partial class QueryInventory : DPObject, IQueryInventory
    {
		#region IQueryInventory 成员

		public QueryInventory():base(ConstDef.ModuleName)
        {
        }

        /// <summary>
        /// Copies flags 1 through 10 of StrFreeItemDefinition into BitArray positions 0 through 9,
        /// so flag 1 lands at bit 0.
        /// </summary>
        private BitArray __InvFreeSetting(InventoryRefItem inv)
        {
            bool[] data = new bool[10];
            for (int i = 0; i < 10; i++)
            {
                data[i] = inv.StrFreeItemDefinition[i + 1];
            }

            return new BitArray(data);
        }


        public Hashtable GetProperties(string invCode, string[] properties)
        {
            // The existence check runs before the indexer so that an unknown code fails in the
            // checker.
            BRReferenceBEChecker.InventoryCheck(invCode);

            InventoryRefItem inv = InventoryRef.Instance[invCode];
            //库存物料不能是停用状态
            BRPartBizChecker.CheckInventoryIsAbate(inv);
            this.__PushEndDateInfo(inv);
            return __PushData(inv, properties);

        }
        /// <summary>
        /// 检查存货是否过期
        /// </summary>
        /// <param name="inv"></param>
        private void __PushEndDateInfo(InventoryRefItem inv)
        {
            // A warning is queued whenever EndDate has any value; the date is not compared with
            // today.
            if (!inv.IsPropertyNull("EndDate"))
            {
                
                base._PushWarnings(new object[] { CResource.CreateResource("U8.BAS.1019946", new object[] { inv.InvCode, inv.EndDate }) }, new CResource[0]);
            }
        }

        public Hashtable GetPropertiesByAddCode(string addCode, string[] properties)
        {
            BRReferenceBEChecker.InventoryCheckByAddCode(addCode);

            InventoryRefItem inv = InventoryRef.Instance.GetItemByAddCode(addCode);
            
            //库存物料不能是停用状态
            BRPartBizChecker.CheckInventoryIsAbate(inv);
            this.__PushEndDateInfo(inv);
            return __PushData(inv, properties);
        }

        /// <summary>
        /// Null input returns null. Each empty value maps to an empty string without a lookup; each
        /// non-empty value is looked up, and the first row's Value replaces it. Keys and values
        /// must be strings, otherwise the casts throw InvalidCastException.
        /// </summary>
        public Hashtable GetUserDefineItems(Hashtable idValuePairs)
        {
            if (idValuePairs == null)
            {
                return null;
            }
            Hashtable result = new Hashtable();
            string id = string.Empty;
            string value = string.Empty;
            foreach (DictionaryEntry item in idValuePairs)
            {
                id = (string)item.Key;
                value = (string)item.Value;
                if (value != string.Empty)
                {
                    UserDefineDs ds = BASExecutor.BFUserDefine_GetUserDefineByIdAndValueOrAlias(id, value, this);

                    // A null dataset or one with no rows stops the whole call with a
                    // reference-not-exist exception of the InvFree kind, naming the id.
                    if (ds == null || ds.UserDefines.Rows.Count == 0)
                    {
                        throw BE.Exceptions.BASRefExceptionFactory.CreateReferenceNotExistException(BE.EnumBASRefType.InvFree, id);
                    }

                    result[id] = ds.UserDefines[0].Value;
                }
                else
                {
                    result[id] = string.Empty;
                }
            }

            return result;
        }

		#endregion
	}
}
