/*
 * Decides, per grid row, which inventory-related columns are read-only or must be edited, based on
 * the inventory record for the entered inventory code. Every public method passes the code to
 * getInventory, which looks it up in an in-memory Inventorys cache and, on a miss, merges in the
 * record fetched through InventoryBF before searching again. Private Set* helpers then append
 * EditState entries for that row to a list, chosen from flags on the record or from the
 * null-record case. GetEditStates fills the shared editStateList, and GetEditState only searches
 * that list, so it must be called after GetEditStates.
 */
using System;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Server.BusinessFacade.Archives;
using SelsaRo.U8.IM.Client.Rule.Interfaces;
using SelsaRo.U8.Framework.BizBase;
using System.Data;

namespace SelsaRo.U8.IM.Client.Rule
{
    public class InventoryRule : IGetCellEditState
    {
        /// <summary>
        /// Shared result list for GetEditStates and GetEditState; it is cleared and refilled on
        /// every GetEditStates call.
        /// </summary>
        private EditStateList editStateList;
        /// <summary>
        /// Per-instance cache of inventory records; it only grows, because each cache miss merges
        /// another fetched record into it.
        /// </summary>
        private Inventorys inventorys = new Inventorys();

        private readonly string fchangrate = "fchangrate";
        private readonly string cpucomunitname = "cpucomunitname";
        
        private readonly string fnum = "fnum";
        private readonly string fquantity = "fquantity";
        private readonly string fprice = "fprice";

        /// <summary>
        /// The list starts empty, so GetEditState throws until GetEditStates has been called.
        /// </summary>
        public InventoryRule()
        {
            editStateList = new EditStateList();
        }

        #region IGetCellEditState 成员

        /// <summary>
        /// Returns the first stored entry that EditState.Equals matches, so the stored state
        /// replaces the requested one.
        /// </summary>
        public EditState GetEditState(EditState editState)
        {
            foreach (EditState item in editStateList)
            {
                if (item.Equals(editState))
                {
                    return item;
                }
            }

            // Reached when nothing matches, including when GetEditStates has not been called yet.
            throw new ApplicationException("no edit state defined in inventory rule for " + editState.column);
        }

        /// <summary>
        /// 获取编辑状态的列表  keyValue : 存入的值，表体列行等
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public EditStateList GetEditStates(FieldInfo keyValue)
        {
           // No try block here, so an unknown inventory code throws out of this method; an empty
           // code gives a null row.
           SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row = getInventory(keyValue.FieldValue.ToString());

            // Clears the list before refilling so entries from the previous row do not stay
            // visible to GetEditState.
            editStateList.Clear();

            SetComEditState(editStateList, keyValue, row);
            SetFreeItemState(editStateList, keyValue.Row, row);           
            
            return editStateList;
        }

        /// <summary>
        /// Sets the unit-conversion columns from iGroupType; a null row (empty code) leaves rate
        /// read-only but unit and number editable.
        /// </summary>
        private void SetComEditState(EditStateList list, FieldInfo keyValue,SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row)
        {
            if (row == null)
            {
                list.Add(new EditState(keyValue.Row, fchangrate,EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, cpucomunitname,EditState.EditStateEnum.forceEdit));
                list.Add(new EditState(keyValue.Row, fnum,EditState.EditStateEnum.forceEdit));

                return;
            }

            //只有无数量存货
            if (row.IsiGroupTypeNull() || row.iGroupType == 0)
            {
                // iGroupType null or 0: rate, unit and number are all read-only.
                list.Add(new EditState(keyValue.Row, fchangrate,EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, cpucomunitname, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, fnum, EditState.EditStateEnum.readOnly));
            }
            //固定换算率
            else if (row.iGroupType == 1)
            {
                // iGroupType 1: the rate is read-only while the unit and number must be entered.
                list.Add(new EditState(keyValue.Row, fchangrate, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, cpucomunitname, EditState.EditStateEnum.forceEdit));
                list.Add(new EditState(keyValue.Row, fnum, EditState.EditStateEnum.forceEdit));
            }
            else
            {
                // Any other iGroupType (for example 2): the rate must be entered and the unit is
                // read-only.
                list.Add(new EditState(keyValue.Row, fchangrate, EditState.EditStateEnum.forceEdit));
                list.Add(new EditState(keyValue.Row, cpucomunitname, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, fnum, EditState.EditStateEnum.forceEdit));
            }
        }

        /// <summary>
        /// Set Generate Free Item Edit State
        /// </summary>
        /// <param name="list"></param>
        /// <param name="rowIndex"></param>
        /// <param name="row"></param>
        private void SetGenerateFreeItemState(EditStateList list, int rowIndex, SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row)
        {
            // Adds exactly one entry for each of cfree1 to cfree10 per call.
            for (int i = 1; i <= 10; i++)
            {
                string bfreeappoint = "bfree" + i.ToString();
                string bconfigfree = "bconfigfree" + i.ToString();
                string cfree = "cfree" + i.ToString();

                if (row == null)
                {
                    list.Add(new EditState(rowIndex, cfree, EditState.EditStateEnum.readOnly));
                    continue;
                }
                // cfreeN is editable only when bfreeN is set and bconfigfreeN is not; for example
                // bfree3 = true with bconfigfree3 = true makes cfree3 read-only.
                if (Convert.ToBoolean(row[bfreeappoint]) && !Convert.ToBoolean(row[bconfigfree]))
                {
                    list.Add(new EditState(rowIndex, cfree, EditState.EditStateEnum.forceEdit));
                }
                else
                {
                    list.Add(new EditState(rowIndex, cfree, EditState.EditStateEnum.readOnly));
                }
            }
        }

        /// <summary>
        /// Same loop as SetGenerateFreeItemState, but cfreeN follows bfreeN alone, with no
        /// bconfigfree check.
        /// </summary>
        private void SetFreeItemState(EditStateList list, int rowIndex, SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row)
        {
            for (int i = 1; i <= 10; i++)
            {
                string bfreeappoint = "bfree" + i.ToString();
                string cfree = "cfree" + i.ToString();

                if (row == null)
                {
                    list.Add(new EditState(rowIndex, cfree, EditState.EditStateEnum.readOnly));
                    continue;
                }
                if (Convert.ToBoolean(row[bfreeappoint]))
                {
                    list.Add(new EditState(rowIndex, cfree, EditState.EditStateEnum.forceEdit));
                }
                else
                {
                    list.Add(new EditState(rowIndex, cfree, EditState.EditStateEnum.readOnly));
                }
            }
        }

        /// <summary>
        /// Get Free Item EditState
        /// </summary>
        /// <param name="invCode"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public EditStateList GetFreeItemEditState(string invCode, int rowIndex)
        {
            // A new list per call, so the shared editStateList is not touched.
            EditStateList list = new EditStateList();

            // Any failure, such as getInventory throwing for an unknown code, is swallowed and the
            // list is returned with whatever was added so far, possibly empty.
            try
            {
                SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row = getInventory(invCode);
                SetFreeItemState(list, rowIndex, row);
            }
            catch (Exception)
            {
            }

            return list;
        }

        /// <summary>
        /// Get Generate Free Item EditState
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public EditStateList GetGenerateFreeItemEditState(FieldInfo keyValue)
        {
            // Generate variant: uses the bconfigfree-aware rule, and swallows failures the same
            // way.
            EditStateList list = new EditStateList();

            try
            {
                SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row = getInventory(keyValue.FieldValue.ToString());
                SetGenerateFreeItemState(list, keyValue.Row, row);
            }
            catch (Exception)
            {
            }

            return list;
        }

        /// <summary>
        /// Get Free Item EditState
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public EditStateList GetFreeItemEditState(FieldInfo keyValue)
        {
            // Same as the string overload, but takes the code and row index from keyValue.
            EditStateList list = new EditStateList();

            try
            {
                SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row = getInventory(keyValue.FieldValue.ToString());
                SetFreeItemState(list, keyValue.Row, row);
            }
            catch (Exception)
            {
            }

            return list;
        }

        /** 功能： 转换单位执行Cell的EditState
        *  参数：   keyValue 触发当前编辑状态回调的情况，如果存货编码改为空，该状态依然要求执行。
        *  返回：  EditStateList
         */
        /// <summary>
        /// Get Com EditState
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public EditStateList GetComEditState(FieldInfo keyValue)
        {
            // Com and number entries are appended to one list; for a null row fnum is added first
            // as forceEdit and then as readOnly, and the caller receives both.
            EditStateList list = new EditStateList();

            try
            {
                SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row = getInventory(keyValue.FieldValue.ToString());

                SetComEditState(list, keyValue, row);
                // Runs after SetComEditState, so its entries come later in the list.
                SetNumEditState(list, keyValue, row);
            }
            catch (Exception)
            {
            }

            return list;
        }

        /** 功能： 数量执行Cell的EditState
        *  参数：   keyValue 触发当前编辑状态回调的情况，如果存货编码改为空，该状态依然要求执行。
        *  返回：  EditStateList
         */
        private void SetNumEditState(EditStateList list, FieldInfo keyValue, SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row)
        {
            // With no inventory record, number, quantity, rate, price and unit are all read-only.
            if (row == null)
            {
                list.Add(new EditState(keyValue.Row, fnum, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, fquantity, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, fchangrate,EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, fprice, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, cpucomunitname, EditState.EditStateEnum.readOnly));

                return;
            }

            // When bInvType is set, the same five columns are read-only; otherwise nothing is
            // added, so only SetComEditState's entries apply.
            if (row.bInvType)
            {
                list.Add(new EditState(keyValue.Row, fnum, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, fquantity, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, fchangrate, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, fprice, EditState.EditStateEnum.readOnly));
                list.Add(new EditState(keyValue.Row, cpucomunitname, EditState.EditStateEnum.readOnly));
            }
        }

        /// <summary>
        /// Returns null only for an empty code; a code not found in the cache or the database
        /// throws.
        /// </summary>
        private Inventorys.InventoryRow getInventory(string cinvcode)
        {
            if (cinvcode == "")
                return null;
            // Single quotes are doubled so the code fits in the DataTable.Select literal; for
            // example A'1 becomes cinvcode = 'A''1'.
            string filter = "cinvcode = '" + (cinvcode ?? "").Replace("'", "''") + "'";
            DataRow[] rows = null; 
            rows = inventorys.Inventory.Select(filter);
            // Only a cache miss triggers the database fetch, so later lookups of the same code
            // stay in memory.
            if (rows.Length == 0)
            {
               inventorys.Merge(getInventoryFromDataBase(cinvcode));
            }
            // Searches again after the merge, because the fetched record only becomes visible
            // through the cached table.
            rows = inventorys.Inventory.Select(filter);
            if (rows.Length > 0)
                return rows[0] as Inventorys.InventoryRow;
            // Neither the cache nor the fetched data has the code.
            throw new ApplicationException();
        }

        private Inventorys getInventoryFromDataBase(string cInvcode)
        {
            InventoryBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.Archives.InventoryBF();
            // The login context is set on the facade before GetArchive is called.
            LoginProductContext.SetContext(bf);
            return bf.GetArchive(cInvcode) as Inventorys;
        }

        /// <summary>
        /// bgsp is editable only when the record's bpropertycheck flag is set; an empty code makes
        /// it read-only, and an unknown code throws because there is no try block.
        /// </summary>
        public EditStateList GetGspItemEditState(FieldInfo keyValue)
        {
            SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row = getInventory(keyValue.FieldValue.ToString());
            int itemIndex = keyValue.Row;
            // This local list hides the field of the same name, so the shared list is not changed.
            EditStateList editStateList = new EditStateList();

            if (row == null)
            {
                editStateList.Add(new EditState(itemIndex, "bgsp",
                    EditState.EditStateEnum.readOnly));
            }
            else
            {

                if ( Convert.ToBoolean(row["bpropertycheck"]))
                {
                    editStateList.Add(new EditState(itemIndex, "bgsp",
                   EditState.EditStateEnum.forceEdit));
                }
                else
                {
                    editStateList.Add(new EditState(itemIndex, "bgsp",
                              EditState.EditStateEnum.readOnly));

                }
            }
            return editStateList ;
        }




        /// <summary>
        /// 批属性编辑状态
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public EditStateList GetBatchAndQualityItemEditState(FieldInfo keyValue)
        {
            // Like GetGspItemEditState, this has no try block, so an unknown code throws from
            // getInventory.
            SelsaRo.U8.IM.Framework.DataModle.Inventorys.InventoryRow row = getInventory(keyValue.FieldValue.ToString());
            int itemIndex = keyValue.Row;
            EditStateList editStateList = new EditStateList();

            if (row == null)
            {
                editStateList.Add(new EditState(itemIndex, "dpdate",
                    EditState.EditStateEnum.readOnly));
                editStateList.Add(new EditState(itemIndex, "dvdate",
                    EditState.EditStateEnum.readOnly));
                editStateList.Add(new EditState(itemIndex, "cbatch",
                    EditState.EditStateEnum.readOnly));
            }
            else
            { 

                // binvquality controls both production date (dpdate) and expiry date (dvdate)
                // together.
                if (Convert.ToBoolean(row["binvquality"]))
            {
                editStateList.Add(new EditState(itemIndex, "dpdate",
                   EditState.EditStateEnum.forceEdit));
                editStateList.Add(new EditState(itemIndex, "dvdate",
                   EditState.EditStateEnum.forceEdit));
            }
            else
            {
                editStateList.Add(new EditState(itemIndex, "dpdate",
                        EditState.EditStateEnum.readOnly));
                editStateList.Add(new EditState(itemIndex, "dvdate",
                        EditState.EditStateEnum.readOnly));

            }
            // cbatch is decided on its own from binvbatch, independent of the quality flag.
            if (Convert.ToBoolean(row["binvbatch"]))
            {
                editStateList.Add(new EditState(itemIndex, "cbatch",
                   EditState.EditStateEnum.forceEdit));
            }
            else
            {
                editStateList.Add(new EditState(itemIndex, "cbatch",
                        EditState.EditStateEnum.readOnly));

            }
            }
            return editStateList;
        }

        #endregion
    }
}
