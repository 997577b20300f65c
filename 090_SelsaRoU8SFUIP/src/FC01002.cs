/*
 * Backs the work-center archive screen: it loads every work center through SFExecutor into a
 * WorkCenter entity, shows each item's fields as strings for the row chosen by
 * _CurrentDetailPropertyRow, and saves or reloads the whole set. _LoadData fills __wCenter, and
 * the detail properties, _Save and _Delete read it without a null check, so _LoadData must run
 * first. The row properties share the inherited cursor _CurrentDetailPropertyRow, so a caller sets
 * it before reading or writing a field. Empty strings and null entity properties are converted
 * into each other in both directions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.SF.UIP {
    /// 工作中心-Archive
    public class FC01002 : DPArchive
    {

        // WorkCenter 业务实体
        private WorkCenter __wCenter;

        /// <summary>
        /// Passes the module name SFC to DPArchive; the same text is kept in ConstDef.ModuleName.
        /// </summary>
        public FC01002() : base("SFC") { }
        #region detail property

        /// <summary>
        /// Read-only: the id is returned as text and feeds the WcId display column built in
        /// _LoadData.
        /// </summary>
        private string __detailWcId
        {
            get
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                return item.WcId.ToString();
            }//property get block
        }

        private string __detailWcCode
        {
            get
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                string value = "";
                // A null WcCode reads as an empty string, and the setter turns an empty string
                // back into null, so the screen never sees null and the entity never stores an
                // empty code.
                if (!item.IsPropertyNull(WorkCenterItem.Properties.WcCode))
                {
                    value = item.WcCode;
                }

                return value;
            }//property get block
            set
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                // value.Equals is called on the incoming string, so callers clear the field by
                // passing an empty string; a null value would throw here.
                if (value.Equals(""))
                {
                    item.SetPropertyNull(WorkCenterItem.Properties.WcCode);
                }
                else
                {
                    item.WcCode = value;
                }

            }//property set block
        }

        private string __detailDescription
        {
            get
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                string value = "";
                if (!item.IsPropertyNull(WorkCenterItem.Properties.Description))
                {
                    value = item.Description;
                }

                return value;
            }//property get block
            set
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    item.SetPropertyNull(WorkCenterItem.Properties.Description);
                }
                else
                {
                    item.Description = value;
                }

            }//property set block
        }

        private string __detailDeptCode
        {
            get
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                string value = "";
                if (!item.IsPropertyNull(WorkCenterItem.Properties.DeptCode))
                {
                    value = item.DeptCode;
                }

                return value;
            }//property get block
            set
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    item.SetPropertyNull(WorkCenterItem.Properties.DeptCode);
                }
                else
                {
                    item.DeptCode = value;
                    // The code is written first so that the Department reference can resolve from
                    // it, and the code is then read back from that department. The stored value
                    // therefore ends up as the code the department itself holds.
                    item.DeptCode = item.Department.DeptCode;//根据DeptCode设置部门
                }

            }//property set block
        }

        private string __detailDeptName
        {
            get
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                string value = "";
                // The name is filled in only when the validator accepts the referenced department;
                // otherwise the column shows empty text. There is no setter, because the name
                // follows DeptCode.
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidDepartment(item.Department))
                {
                    value = item.Department.DeptName;
                }

                return value;
            }//property get block
        }

        private string __detailCalendarCode
        {
            get
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                string value = "";
                // The entity stores a calendar id, not a code. The getter checks the id and then
                // reads the code through the Calendar reference, and the setter hands the code to
                // SetCalendarId to resolve the id.
                if (!item.IsPropertyNull(WorkCenterItem.Properties.CalendarId))
                {
                    value = item.Calendar.CalendarCode;
                }

                return value;
            }//property get block
            set
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    item.SetPropertyNull(WorkCenterItem.Properties.CalendarId);
                }
                else
                {
                    item.SetCalendarId(value);
                }

            }//property set block
        }

        private string __detailPLineFlag
        {
            get
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                // A null flag is shown the same as false, so the screen always gets one of the two
                // values produced by _GetDisplayValue.
                if (!item.IsPropertyNull(WorkCenterItem.Properties.ProductLineFlag))
                {
                    return _GetDisplayValue(item.ProductLineFlag);
                }
                return _GetDisplayValue(false);
            }//property get block
            set
            {
                WorkCenterItem item = __wCenter.WorkCenterItems[_CurrentDetailPropertyRow];
                // Clearing the text sets the flag to false rather than null, unlike the string
                // fields above.
                if (value.Equals(""))
                {
                    item.ProductLineFlag = false;
                }
                else
                {
                    item.ProductLineFlag = _GetBoolValue(value);
                }

            }//property set block
        }
        #endregion
        #region control functions

        /// 撤消数据
        protected override void _UnDo()
        {

            // Discards edits by reloading all work centers and replacing __wCenter. If the load
            // returns null, the old entity stays in place with its edits.
            WorkCenterDs wcDs = null;
            try
            {
                // load new data.
                wcDs = SFExecutor.BFWorkCenter_LoadAll(this);
            }
            catch (UFArgumentException ex)
            {
                // Argument errors from the loader are wrapped as runtime errors; other exceptions
                // pass through unchanged.
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkCenter_LoadAll!", ex);
            }
            if (wcDs != null)
            {
                __wCenter = new WorkCenter(wcDs);
            }

        }
        /// 保存单据数据
        protected override int _Save()
        {
            WorkCenterDs wcDsOld = null;

            // The entity's DataObject is the DataSet sent to the server, so the changes tracked in
            // it decide whether anything is saved.
            wcDsOld = (WorkCenterDs)this.__wCenter.DataObject;

            if (!wcDsOld.HasChanges())
            {
                return 0;
            }
            // 如果明细项不为空，则做空行检查
            if (this.__wCenter.WorkCenterItems.Count > 0)
            {
                // An entity whose rows are all blank counts as nothing to save and returns 0, like
                // the no-changes case.
                if (this.__wCenter.IsBlank())
                {
                    return 0;
                }
                // The integrity check and Pack both run before the save call, so the DataSet sent
                // below has passed the check and been packed.
                this.__wCenter.CheckStructureIntegrity();
                this.__wCenter.Pack();
            }

            SFExecutor.BFWorkCenter_Save(wcDsOld, this);
            // The cached work-center references are cleared only after the save call returns; if
            // the save throws, the cache is left as it was and 1 is not returned.
            SelsaRo.U8.BAS.BE.WorkCenterRef.Instance.Clear();
            // success.
            return 1;

        }
        /// 删除服务器端内容
        protected override void _Delete(int row)
        {
            // Only reading the collection is guarded: a NullReferenceException there, as when
            // __wCenter is unset, is wrapped as a runtime error.
            IBusinessRowItemContainer items = null;
            try
            {
                items = __wCenter.WorkCenterItems;
            }
            catch (NullReferenceException e)
            {
                throw new UFRunTimeException("Some WorkCenter entity object is null", e);
            }

            items.Remove(row);
        }
        #endregion
        #region protected functions from DPArchive

        // 载入数据
        protected override System.Data.DataSet _LoadData()
        {
            WorkCenterDs wcDs = null;
            try
            {
                wcDs = SFExecutor.BFWorkCenter_LoadAll(this);
            } 
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkCenter_LoadAll!", ex);
            }
            catch (UFNoDataException)
            {
                // 允许空表
                wcDs = new WorkCenterDs();
                // When the loader reports no data, an empty entity is created before the exception
                // is rethrown, so later property, save and delete calls still find a usable
                // __wCenter.
                __wCenter=new WorkCenter(wcDs);
                throw;
            }
            // 如果为空，则不需要处理
            if (object.Equals(wcDs, null))
            {
                // A null result is handled the same way, except that null is returned instead of
                // an exception being thrown.
                wcDs = new WorkCenterDs();
                __wCenter = new WorkCenter(wcDs);
                return null;
            }

            __wCenter = new WorkCenter(wcDs);
            // The display columns are built on a copy, so they never enter the entity's own
            // DataSet that _Save sends.
            DataSet ur = __wCenter.DataObject.Copy();
            // Giving the table the same name as the first loaded table makes Merge combine it with
            // that table, adding the WcId, DeptName, CalendarCode and PLineFlag columns. WcId is
            // included so each display row carries the id of the item it came from.
            DataTable displayTable = new DataTable(ur.Tables[0].TableName);
            displayTable.Columns.Add("WcId", typeof(int));
            displayTable.Columns.Add("DeptName", typeof(string));
            displayTable.Columns.Add("CalendarCode", typeof(string));
            displayTable.Columns.Add("PLineFlag", typeof(string));
            // The shared row cursor is saved, moved to each item in turn so the detail getters
            // read row j, and restored after the loop. For example, with three items and the
            // cursor at 1, the loop reads rows 0, 1 and 2, and the cursor goes back to 1.
            int i = _CurrentDetailPropertyRow;
            for (int j = 0; j < __wCenter.WorkCenterItems.Count; j++)
            {
                _CurrentDetailPropertyRow = j;
                displayTable.Rows.Add(
                    System.Convert.ToInt32(__detailWcId), __detailDeptName, __detailCalendarCode, __detailPLineFlag
                    );
            }
            ur.Merge(displayTable);
            _CurrentDetailPropertyRow = i;
            return ur;
        }
        #endregion
    }
}
