/*
 * Lists ATP rules for editing and shows each rule's demand and supply flag integers as source
 * names joined by slashes. _LoadData fetches all rules, or starts from an empty data set when
 * there are none, wraps them in an ATPRule and returns the display copy built by Refresh. Edits go
 * through the ATPRuleItem objects handed out by GetEntryData. _Delete removes items by row, and
 * _Save writes the items back and sends the data set only when it has changes.
 */
using System.Collections;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;

using SelsaRo.U8.MPS.BE;

using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;

using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using System.Collections.Generic;

namespace SelsaRo.U8.MPS.UIP
{
	public class MP01006 : DPArchive
	{
        #region Private Variables and Methods

        /// <summary>
        /// 查询分析须知需求来源、供应来源对象
        /// </summary>
        private ATPRule __atpRule;

        /// <summary>
        /// Display names for the six demand sources, built on first use and then reused. Index i
        /// holds the name of enum value i + 1.
        /// </summary>
        private string[] DemandSourceDisplay;

        private string[] SupplySourceDisplay;

        public MP01006() : base("MPS")
        {
        }

        /// <summary>
        /// 获取需求类型的显示文本
        /// </summary>
        private string GetDemandFlagDisplay(int DemandValue)
        {
            // The integer is split into one selection per source position. Each position set to 1
            // adds that source's name.
            MultiSelectedRef value = ATPRuleItem.GetDemandFlagValue(DemandValue);
            string result = string.Empty;
            int demandSourceCount = 6;
            if (DemandSourceDisplay == null)
            {
                DemandSourceDisplay = new string[demandSourceCount];
                for (byte demandSourceValue = 0; demandSourceValue < demandSourceCount; demandSourceValue++)
                {
                    DemandSourceDisplay[demandSourceValue] = DisplayEnumConvert.Instance.GetDisplayValue((EnumDemandSource)(demandSourceValue + 1));
                }
            }
            for (int i = 0; i < demandSourceCount; i++)
            {
                if (value[i] == 1)
                {
                    result += "/" + DemandSourceDisplay[i];
                }
            }
            // Every name is added with a slash in front, so the first character is cut off.
            // Positions 0 and 2 selected give "Name0/Name2", and no selection gives empty text.
            if (result.Length > 0)
            {
                result = result.Substring(1);
            }
            return result;
        }

        /// <summary>
        /// 获取供应来源的显示文本
        /// </summary>
        private string GetSupplyFlagDisplay(int SupplyValue)
        {
            // Works like GetDemandFlagDisplay, over seven supply sources.
            MultiSelectedRef value = ATPRuleItem.GetSupplyFlagValue(SupplyValue);
            string result = string.Empty;
            int supplySourceCount = 7;
            if (SupplySourceDisplay == null)
            {
                SupplySourceDisplay = new string[supplySourceCount];
                for (byte supplySourceValue = 0; supplySourceValue < supplySourceCount; supplySourceValue++)
                {
                    SupplySourceDisplay[supplySourceValue] = DisplayEnumConvert.Instance.GetDisplayValue((EnumSupplySource)(supplySourceValue + 1));
                }
            }
            for (int i = 0; i < supplySourceCount; i++)
            {
                if (value[i] == 1)
                {
                    result += "/" + SupplySourceDisplay[i];
                }
            }
            if (result.Length > 0)
            {
                result = result.Substring(1);
            }
            return result;
        }

        #endregion

        #region Data Save UnDoChanged

        protected override void _UnDo()
        {
        }

        protected override int _Save()
        {
            // Every item is saved before the data set is checked for changes.
            foreach (ATPRuleItem item in __atpRule.ATPRuleItems)
            {
                item.Save();
            }

            ATPRuleDs oDataSet = (ATPRuleDs)__atpRule.DataObject;

            if (!oDataSet.HasChanges())
            {
                return 0;
            }

            // The integrity check and Pack run only when rules remain. After all rows are deleted,
            // the data set is sent as it is.
            if (__atpRule.ATPRuleItems.Count > 0)
            {
                __atpRule.CheckStructureIntegrity();
                __atpRule.Pack();
            }

            SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFATPRule_Save(oDataSet, this);

            return 1;
        }

        protected override void _Delete(int row)
        {
            IBusinessRowItemContainer atpRules = __atpRule.ATPRuleItems;

            // row is an index into ATPRuleItems.
            atpRules.Remove(row);
        }

        #endregion

        public DataSet Refresh()
        {
            // Works on a copy, so the integer flags in the rule data stay unchanged. The flag
            // columns are dropped and added again as strings, which moves them to the end of the
            // column list. They stay empty until the loop fills them, matching rows by index.
            DataSet result = __atpRule.DataObject.Copy();
            result.Tables[0].Columns.Remove("DemandFlag");
            result.Tables[0].Columns.Remove("SupplyFlag");
            result.Tables[0].Columns.Add("DemandFlag", typeof(string));
            result.Tables[0].Columns.Add("SupplyFlag", typeof(string));

            for (int i = 0; i < __atpRule.DataObject.Tables[0].Rows.Count; i++)
            {
                int DemandFlag = (int)__atpRule.DataObject.Tables[0].Rows[i]["DemandFlag"];
                result.Tables[0].Rows[i]["DemandFlag"] = GetDemandFlagDisplay(DemandFlag);
                int SupplyFlag = (int)__atpRule.DataObject.Tables[0].Rows[i]["SupplyFlag"];
                result.Tables[0].Rows[i]["SupplyFlag"] = GetSupplyFlagDisplay(SupplyFlag);
            }
            return result;
        }

        #region Data Load
        protected override DataSet _LoadData()
        {
            ATPRuleDs atpRuleDS = null;
            DataSet dsReturn = null;

            //加载参数数据集　Fill
            try
            {
                atpRuleDS = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFATPRule_LoadAll(this);
            }
            catch (UFNoDataException)
            {
                atpRuleDS = null;
            }
            // If loading throws UFNoDataException or returns null, an empty ATPRuleDs is built.
            // The row is added and then cleared, so the table ends up with no rows.
            if (atpRuleDS == null)
            {
                atpRuleDS = new ATPRuleDs();
                ATPRuleDs.ATPRuleRow row = atpRuleDS.ATPRule.NewATPRuleRow();

                atpRuleDS.ATPRule.AddATPRuleRow(row);

                atpRuleDS.Tables[0].Clear();
            }
            //初始化对象
            __atpRule = new ATPRule(atpRuleDS);

            // 设置界面data
            dsReturn = Refresh();

            return dsReturn;
        }

        /// <summary>
        /// entryType is not used. The hashtable always holds the item at row under the key
        /// "ATPRuleItem".
        /// </summary>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable entryData = new Hashtable();
            entryData.Add("ATPRuleItem", __atpRule.ATPRuleItems[row]);
            return entryData;
        }

        #endregion
	}
}
