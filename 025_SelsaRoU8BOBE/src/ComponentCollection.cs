/*
 * Holds a BOM's component rows as typed Component items and keeps components with the same
 * ComponentId, OpSeq and FVFlag from having overlapping effective date ranges. New rows get the
 * BomId given to the constructor and an OpSeq of "0000". Each __CheckElement_Factor_* method
 * receives a changed row with that row's own event args. Where the changed field affects dates, it
 * runs the overlap check, then returns new event args naming the change, or null. Most of these
 * args carry the row under "ComponentObject" together with the old value.
 * CheckComponentEffDateOverlap runs the same date test over every pair of rows on demand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

namespace SelsaRo.U8.BO.BE
{
	/// <summary>
	/// Component的集合类。
	/// </summary>
    [WELNORENSortSeqAttribute("SortSeq", "SelsaRo.U8.BO.BE.ComponentCollection", 10, 10)]
	public class ComponentCollection : BusinessRowCollection, System.Collections.IEnumerable
	{
        #region 内部变量
		
		/// <summary>
		/// BOM id that _SetDefaultValue writes into every new row's BomId; it is fixed once the
		/// collection is built.
		/// </summary>
		int __pkBomId;
		#endregion 

        #region 构造函数
        public ComponentCollection(Object  name, DataView data ,int bomId)
		: base(name, data)
        {
            this.__pkBomId = bomId;
        }
        protected override void _SetDefaultValue(DataRow newRow)
        {
            // Base defaults run first, so BomId and OpSeq set below win over anything the base
            // wrote; the cast requires the new row to be a StandardBomDs.BomComponentsRow, or it
            // throws InvalidCastException.
            base._SetDefaultValue(newRow);

            StandardBomDs.BomComponentsRow row = (StandardBomDs.BomComponentsRow)newRow;

            row.BomId = __pkBomId;
            row.OpSeq = "0000";
        }
        #endregion 

		#region 索引器
		
		/// <summary>
		/// 重载基类的索引器，返回Component。
		/// </summary>
		public new  Component this[int  index]
        {
            get
            {
                // The base indexer is hidden by this new indexer, so it is reached through the
                // IBusinessRowItemContainer interface and its result is cast to Component.
                return ((Component)((IBusinessRowItemContainer)this)[index]);
            }
        }

        public new  Component this[Guid  id]
        {
            get
            {
                // Same lookup as the int indexer, keyed by Guid instead of position.
                return ((Component)((IBusinessRowItemContainer)this)[id]);
            }
        }
		#endregion

        public new Component Insert(int  index)
        {
            // Inserts through the base container at index and hands back the new row typed as
            // Component, already filled by _SetDefaultValue.
            return ((Component)((IBusinessRowItemContainer)this).Insert(index));
        }

        /// <summary>
        /// 创建一个枚举函数，返回ComponentEnumerator的实例，用来遍历该集合中的内容。
        /// </summary>
 		public new ComponentEnumerator GetEnumerator()
        {
            // Returning the typed enumerator lets foreach over this collection yield Component
            // directly, which _CheckCoherence and the overlap check rely on.
            return (new ComponentEnumerator(this));
        }

        #region checker

        #region CheckerFactor

        /// <summary>
        /// A part change is checked for date overlap against all rows first, so a conflicting part
        /// throws before any "ComponentPart" args are built; the previous ComponentId comes from
        /// the incoming args.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_ComponentPart(BusinessRowItem item, ItemChangeEventArgs args)
        {
            Component currentItem = (Component)item;
            this.__CheckComponentEffDate(currentItem);

            ItemChangeEventArgs superCEArgs = new ItemChangeEventArgs("ComponentPart");

            superCEArgs.NewData["ComponentObject"] = currentItem;

            superCEArgs.OldData["ComponentId"] = args.OldData["ComponentId"];

            return superCEArgs;
        }

        /// <summary>
        /// 子项行发生变化时需要对子项集合进行检查.
        /// 此时只考虑单次增加.
        /// 而且只考虑startIndex后的记录.
        /// </summary>
        /// <param name="obj">判断集合中的一行数据</param>
        /// <param name="startIndex">起始行标</param>
        private void __CheckComponentEffDate(Component obj, int startIndex)
        {
            // Count is read once; rows from startIndex on are compared with obj, and rows sharing
            // its OpComponentId are skipped, which includes obj itself when it is in the
            // collection.
            int count = this.Count;
            // 如果只有1行,则不用检查.
            if (count == 1)
            {
                return;
            }
            //如果要比较的字段只有任何一个为NULL,则不检查.
            //EffBegDate, EffEndDate和FVFlag只有带出了默认值才可以比较.
            if (obj.IsPropertyNull("ComponentId")
                || obj.IsPropertyNull("OpSeq")
                || obj.IsPropertyNull("EffBegDate")
                || obj.IsPropertyNull("EffEndDate")
                || obj.IsPropertyNull("FVFlag"))
            {
                return;
            }

            // Captured once so every row in the loop is compared against the same values.
            int opComponentId = obj.OpComponentId;
            int componentId = obj.ComponentId;
            string opSeq = obj.OpSeq;
            DateTime effBegDate = obj.EffBegDate;
            DateTime effEndDate = obj.EffEndDate;
            EnumFVFlag fvFlag = obj.FVFlag;

            for (int i = startIndex; i < count; i++)
            {
                Component bodyComponent = this[i];

                //如果比较的字段只有任何一个为NULL,则不检查.
                if (bodyComponent.IsPropertyNull("ComponentId")
                    || bodyComponent.IsPropertyNull("OpSeq")
                    || bodyComponent.IsPropertyNull("EffBegDate")
                    || bodyComponent.IsPropertyNull("EffEndDate")
                    || bodyComponent.IsPropertyNull("FVFlag"))
                {
                    continue;
                }

                // Only a different row with the same ComponentId, OpSeq and FVFlag can conflict;
                // the dates are compared only in that case.
                if (opComponentId != bodyComponent.OpComponentId
                    && componentId == bodyComponent.ComponentId
                    && opSeq == bodyComponent.OpSeq
                    && fvFlag == bodyComponent.FVFlag)
                {
                    // A row overlaps when it starts before effBegDate and ends after it, or starts
                    // on or after effBegDate and before effEndDate. Example with obj from day 10
                    // to day 20: a row from day 5 to day 12 matches the first clause, and a row
                    // from day 15 to day 30 matches the second. A row from day 20 to day 30
                    // matches neither, because its start equals effEndDate, and a row from day 1
                    // ending on day 10 matches neither either.
                    if ((bodyComponent.EffBegDate.CompareTo(effBegDate) < 0
                    && bodyComponent.EffEndDate.CompareTo(effBegDate) > 0)
                    || (bodyComponent.EffBegDate.CompareTo(effBegDate) >= 0
                    && bodyComponent.EffBegDate.CompareTo(effEndDate) < 0))
                    {
                        // The message resource gets obj's range first and the conflicting row's
                        // range second.
                        throw new CheckException(-1011010, this,
                            CResource.CreateResource("U8.BOM.1011010", effBegDate, effEndDate,
                                    bodyComponent.EffBegDate, bodyComponent.EffEndDate));
                    }
                }
            }
        }

        /// <summary>
        /// Checks obj against the whole collection from index 0; the field-change handlers use this
        /// form.
        /// </summary>
        protected void __CheckComponentEffDate(Component obj)
        { this.__CheckComponentEffDate(obj, 0); }

        /// <summary>
        /// An OpSeq change only needs the overlap check, and no event args are returned.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_OpSeq(BusinessRowItem item, ItemChangeEventArgs args) 
        {
            Component currentItem = (Component)item;
            this.__CheckComponentEffDate(currentItem);

            return null;
        }

        /// <summary>
        /// Same as the OpSeq handler, for FVFlag.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_FVFlag(BusinessRowItem item, ItemChangeEventArgs args) 
        {
            Component currentItem = (Component)item;
            this.__CheckComponentEffDate(currentItem);

            return null;
        }

        /// <summary>
        /// Both date changes are checked for overlap. NewData["ChangedItem"] must be present
        /// because it is read with ToString. Only an EffBegDate change is returned as
        /// "ComponentEffDate" args carrying the old EffBegDate; any other value returns null.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_ComponentEffDate(
            BusinessRowItem item, ItemChangeEventArgs args)
        {
            Component currentItem = (Component)item;
            this.__CheckComponentEffDate(currentItem);
            
            string changedItem = args.NewData["ChangedItem"].ToString();

            // String.Compare here is case-sensitive, so only the exact text "EffBegDate" goes on
            // to build args.
            if (String.Compare(changedItem, "EffBegDate") != 0)
            {
                return null;
            }

            ItemChangeEventArgs superCEArgs = new ItemChangeEventArgs("ComponentEffDate");

            superCEArgs.NewData["ComponentObject"] = currentItem;

            superCEArgs.OldData["EffBegDate"] = args.OldData["EffBegDate"];

            return superCEArgs;
        }

        /// <summary>
        /// Passes a PlanFactor change on with the row and its old value; no check runs here.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_PlanFactor(BusinessRowItem item, ItemChangeEventArgs args) 
        {
            ItemChangeEventArgs superArgs = new ItemChangeEventArgs("PlanFactor");
            Component com = (Component)item;
            superArgs.NewData["ComponentObject"] = com;
            superArgs.OldData["PlanFactor"] = args.OldData["PlanFactor"];
            return superArgs;
        }

        /// <summary>
        /// Same pattern for WIPType.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_WIPType(BusinessRowItem item, ItemChangeEventArgs args)
        {
            ItemChangeEventArgs superArgs = new ItemChangeEventArgs("WIPType");
            Component com = (Component)item;
            superArgs.NewData["ComponentObject"] = com;
            superArgs.OldData["WIPType"] = args.OldData["WIPType"];
            return superArgs;
        }

        /// <summary>
        /// Same pattern for OptionalFlag.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_OptionalFlag(BusinessRowItem item, ItemChangeEventArgs args)
        {
            Component com = (Component)item;

            ItemChangeEventArgs superArgs = new ItemChangeEventArgs("OptionalFlag");

            superArgs.NewData["ComponentObject"] = com;
            superArgs.OldData["OptionalFlag"] = args.OldData["OptionalFlag"];

            return superArgs;
        }

        /// <summary>
        /// Same pattern for ByproductFlag.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_ByproductFlag(BusinessRowItem item, ItemChangeEventArgs args)
        {
            Component com = (Component)item;

            ItemChangeEventArgs superArgs = new ItemChangeEventArgs("ByproductFlag");

            superArgs.NewData["ComponentObject"] = com;
            superArgs.OldData["OptionalFlag"] = args.OldData["ByproductFlag"];

            return superArgs;
        }
        #endregion

        protected override void _CheckCoherence() 
        {
            // Each Component runs its own CheckCoherence in collection order.
            foreach(Component entity in this)
            {
                entity.CheckCoherence();
            }
        }

        /// <summary>
        /// 检查插入的子项是否在某一日期范围覆盖原父项子项行的日期.
        /// </summary>
        public void CheckComponentEffDateOverlap()
        {
            // Each row is compared only with the rows after it, so each pair is checked once: with
            // 3 rows the pairs are (0,1), (0,2) and (1,2). With 0 or 1 rows the loop does not run.
            int dataRows = this.Count;
            for (int i = 0; i < (dataRows - 1); i++)
            {
                this.__CheckComponentEffDate(this[i], i + 1);
            }
        }

        protected ItemChangeEventArgs __CheckElement_Factor_SubstitutePart(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // Forwards the substitute row found in the incoming args under the same key; unlike
            // the other handlers, no component row is attached.
            ItemChangeEventArgs superArgs = new ItemChangeEventArgs("SubstitutePart");
            superArgs.NewData["ComponentSubstituteObject"] = args.NewData["ComponentSubstituteObject"];
            return superArgs;
        }
        #endregion

        /// <summary>
        /// 根据子项的OpComponentId获得子项的行号.
        /// </summary>
        /// <param name="opComponentId">子项中的OpComponentId</param>
        /// <returns>集合中的行号,未找到时为-1</returns>
        public int GetIndexByid(int opComponentId)
        {
            // Linear scan returning the first row whose OpComponentId matches, or -1 when none
            // does.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].OpComponentId == opComponentId)
                {
                    return i;
                }
            }
            return -1;
        }
	}
}
