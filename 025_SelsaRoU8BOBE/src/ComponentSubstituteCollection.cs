/*
 * Holds a component's substitute rows as typed ComponentSubstitute items, and new rows get the
 * constructor's id as OpComponentId. When a row's part changes,
 * __CheckElement_Factor_SubstitutePart refuses a PartId that another row already uses. It then
 * passes the change on as "SubstitutePart" args, with the row under "ComponentSubstituteObject",
 * the key that ComponentCollection's handler of the same name forwards.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;

namespace SelsaRo.U8.BO.BE
{
	/// <summary>
	/// ComponentSubstitutes的集合类。
	/// 自动建立parentRow的OpComponentId列与childRow的OpComponentId列的关系。
	/// parentRow:每行为parent row。
	/// 
	/// 建立默认值：OpComponentId
	/// </summary> 
	public class ComponentSubstituteCollection : SelsaRo.U8.Framework.BE.BusinessRowCollection, System.Collections.IEnumerable
    { 
        
        #region 内部变量
        
        /// <summary>
        /// Written into OpComponentId of every new row; fixed once the collection is built.
        /// </summary>
        int __componentId;
        
        #endregion 
        
        #region 构造函数
        public ComponentSubstituteCollection(object name, DataView data, int componentId)
		: base(name, data)
        {
            this.__componentId = componentId;
        } 
        
		#endregion 

		#region 重载基类方法

        protected override void _SetDefaultValue(DataRow newRow)
        {
            // Base defaults run first, so the OpComponentId written next is the value kept.
            base._SetDefaultValue(newRow);
            
            // 设置用于relation的关联字段
            newRow["OpComponentId"] = this.__componentId;
        }

		#endregion

		#region 索引器
		
		/// <summary>
		/// 重载基类的索引器，返回ComponentSubstitute。
		/// </summary>
		public new ComponentSubstitute this[int  index]
        {
            get
            {
                return (ComponentSubstitute)((IBusinessRowItemContainer)this)[index];
            }
        }

        public new ComponentSubstitute this[Guid id]
        {
            get
            {
                return (ComponentSubstitute)((IBusinessRowItemContainer)this)[id];
            }
        }
		#endregion


		public new ComponentSubstitute Insert(int  index)
        {
            return (ComponentSubstitute)((IBusinessRowItemContainer)this).Insert(index);
        }

        /// <summary>
        /// 创建一个枚举函数，返回ComponentSubstituteEnumerator的实例，用来遍历该集合中的内容。
        /// </summary>
 		public new ComponentSubstituteEnumerator GetEnumerator()
        {
            return (new ComponentSubstituteEnumerator(this));
        }
		#region checker

		#region CheckerFactor
        
        protected ItemChangeEventArgs __CheckElement_Factor_SubstitutePart(BusinessRowItem item, ItemChangeEventArgs args) 
        {
            //创建一个事件参数
            ItemChangeEventArgs args2 = new ItemChangeEventArgs("SubstitutePart");

            ComponentSubstitute entityCs = (ComponentSubstitute)item;

            args2.NewData["ComponentSubstituteObject"] = entityCs;
            // New and old PartId are copied from the row's own change args.
            args2.NewData["PartId"] = args.NewData["PartId"];
            args2.OldData["PartId"] = args.OldData["PartId"];
                        
            int partId = entityCs.PartId;
            int componcentSubId = entityCs.ComponentSubId;

            //按照零件代号不应重复的规则,进行遍历.
            foreach (ComponentSubstitute bodyComponent in this)
            {
                // Another row with the same non-null PartId but a different ComponentSubId throws;
                // the changed row itself is skipped by its own ComponentSubId. Example: rows with
                // ComponentSubId 1 and 2 both on PartId 7 fail when either one's part changes.
                if (!bodyComponent.IsPropertyNull("PartId")
                    && bodyComponent.PartId == partId
                    && bodyComponent.ComponentSubId != componcentSubId)
                {
                    throw new CheckException(
                        -1014040, this,
                        CResource.CreateResource(
                            "U8.BOM.1011809"));
                }
            }

            return args2;
        }

		protected override void _CheckCoherence() 
		{
 			foreach(ComponentSubstitute entity in this)
			{
				// Each substitute row runs its own part and ReplaceFlag checks, in collection
				// order.
				entity.CheckCoherence();
			}
		}
		
		#endregion

        protected ItemChangeEventArgs __CheckElement_Factor_ReplaceFlag(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // A ReplaceFlag change is reported as "SubstituteReplaceFlag" with no data attached.
            ItemChangeEventArgs superArgs = new ItemChangeEventArgs("SubstituteReplaceFlag");

            return superArgs;
        }
		#endregion
	}
}
