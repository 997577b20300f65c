/*
 * Wraps each forecast version row and the collection that holds them, keeping version codes unique
 * and allowing one default version per plan type. Properties read the ForecastVsRow and write
 * through _SetProperty, and the __CheckProperty handlers return change args that carry the old
 * value. __CheckDefVersionFlag walks the sibling items of the parent ForecastVersion, reached
 * through Owner.Owner, and rejects a second default with the same MpsFlag. The collection checks
 * Version for repeats and runs item coherence only on added rows.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE.Exceptions;

namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// 类ForecastVersionItem，归档主档项数据实体
    /// </summary>
	public class ForecastVersionItem : BEArchiveItem
	{
		private ForecastVsDs.ForecastVsRow __dataSource;
		public ForecastVersionItem(ForecastVsDs.ForecastVsRow data)
			: base(data)
        { 
			__dataSource = data;
        } 

		#region 简单属性
		public int ForecastVsId 
		{
			get { return __dataSource.ForecastVsId ; }
		}
		
		
		public string Version 
		{
			get { return __dataSource.Version ; }
			set 
			{ 
               _SetProperty("Version", value);
			}
		}
		
		
		public string Description 
		{
			get { return __dataSource.Description ; }
			set 
			{ 
               _SetProperty("Description", value);
			}
		}
		
		
		public EnumPlanType MpsFlag 
		{
			get { return (EnumPlanType)__dataSource.MpsFlag ; }
			set 
			{ 
				// For a version that already has an id, the remover call for this version runs
				// before the new plan type is stored; a new item with id 0 skips it.
				if(this.ForecastVsId != 0)
				{
					BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.ForecaseVersion_Remove, this.ForecastVsId, this as IContextContainer);
				}	


               _SetProperty("MpsFlag", value);
			}
		}
		
		
		public bool DefVersionFlag 
		{
			// The flag is stored as a number in the row: reads convert it to bool, and writes
			// store it as a byte, 1 or 0.
			get { return Convert.ToBoolean (__dataSource.DefVersionFlag) ; }
			set 
			{ 
               _SetProperty("DefVersionFlag",Convert.ToByte(value));
			}
		}
		
		#endregion

		#region 属性检查方法
        /// <summary>
        /// 更改预测版本时,检查本单据中存在
        /// 多次引用本版本的情况,如果存在则需要提示用户
        /// </summary>
        /// <param name="oldVal"></param>
        /// <param name="newVal"></param>
        /// <returns></returns>
        private ItemChangeEventArgs __CheckPropertyVersion(object oldVal, object newVal)
        {
            // Records only the old Version; no check runs here, because the repeat check is in the
            // collection.
            ItemChangeEventArgs args = new ItemChangeEventArgs("Version");
            args.OldData["Version"] = oldVal;
            return args;
        }

        private ItemChangeEventArgs __CheckPropertyDefVersionFlag(object oldVal, object newVal)
        {
            ItemChangeEventArgs args = new ItemChangeEventArgs("DefVersionFlag");
            args.OldData["DefVersionFlag"] = oldVal;
            // The default-version rule is checked both when the flag changes and when MpsFlag
            // changes, since either change can create a second default for one plan type.
            __CheckDefVersionFlag(  );
            return args;
        }

        private ItemChangeEventArgs __CheckPropertyMpsFlag(object oldVal, object newVal)
        {
            ItemChangeEventArgs args = new ItemChangeEventArgs("MpsFlag");
            args.OldData["MpsFlag"] = oldVal;
            //修改需求计划类型，重新检查
            __CheckDefVersionFlag();
            return args;
        }
        
        #endregion 属性检查方法

		#region property事件处理
        /// <summary>
        /// 检查默认版本是否合法，业务上一个需求类型只能设定一个缺省版本
        /// </summary>
        private void __CheckDefVersionFlag()
        {
            // Only an item whose flag is true and whose plan type is set can conflict; clearing
            // the flag always passes.
            if (IsPropertyNull("DefVersionFlag") == false && DefVersionFlag == true
                && IsPropertyNull("MpsFlag") == false)
            {
                ForecastVersion parent = (ForecastVersion)this.Owner.Owner;
                foreach (ForecastVersionItem item in parent.ForecastVersionItems)
                {
                    // The item itself is skipped by reference, so its own flag never counts; for
                    // example, with two items of the same MpsFlag, flagging the second as default
                    // throws.
                    if (item != this && item.DefVersionFlag == true && item.MpsFlag == MpsFlag)
                    {
                        throw new CheckException(-1015079,
                            this,CResource.CreateResource("U8.MPS.1015079",MpsFlag));
                    }
                }
            }

        }
		#endregion // property事件处理

		/// <summary>
		/// 实体整体检查扩充点
		/// </summary>
		protected override void _CheckCoherence()
		{
            
		}

    }

    /// <summary>
    /// 类ForecastVersionItemCollection
    /// </summary>
	public class ForecastVersionItemCollection : BusinessRowCollection
	{
		public ForecastVersionItemCollection(object name, DataView data,object id)
			: base(name, data)
        { 
        } 

		#region 集合模志性方法
		
		public new ForecastVersionItem this[int index]
		{
            get
            {
                return (ForecastVersionItem)((IBusinessRowItemContainer)this)[index];
            }
		}

		public new ForecastVersionItem this[Guid id]
		{
			get
			{
                return (ForecastVersionItem)((IBusinessRowItemContainer)this)[id];
			}
		}

		public new ForecastVersionItem Insert(int index)
		{
            return (ForecastVersionItem)((IBusinessRowItemContainer)this).Insert(index);
		}
		#endregion

		#region 需逐笔检查的属性集
        private ItemChangeEventArgs __CheckElement_Factor_Version(
            BusinessRowItem item, ItemChangeEventArgs args)
        {
            ForecastVersionItem fact = (ForecastVersionItem)item;

            // Only Version is passed, so uniqueness is judged on the version code alone.
            List<string> propertyNameList = new List<string>();
            propertyNameList.Add("Version");

            //判断当前预测版本是否有重复
            if (!Checker.ForbitContainsRepeatValue(propertyNameList, item))
            {
                // The message includes the duplicated version code.
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015024", fact.Version));
            }

            return null;
        }
        #endregion

        #region Public & Internal
        #region _CheckCoherence,CommitMe

		/// <summary>
		/// 集合类整体检查扩充点
		/// </summary>
		protected override void _CheckCoherence()
		{
            // Only rows whose ItemState is Added run their own CheckCoherence here; rows in other
            // states are not rechecked.
            foreach(ForecastVersionItem item in this)
            {
                if (item.ItemState == DataRowState.Added)
                {
                    item.CheckCoherence();
                }
            }
		}

        #endregion // _CheckCoherence,CommitMe
        #endregion // Public & Internal

        public override System.Collections.IEnumerator GetEnumerator()
        {
            return new ForecastVersionItemEnumerator(this);
        }
    } // end of class ForecstVersionItemCollection

    public class ForecastVersionItemEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
    {
        public ForecastVersionItemEnumerator(ForecastVersionItemCollection coll) : base(coll) { }

        public new ForecastVersionItem Current
        {
            get
            {
                ForecastVersionItemCollection coll = (ForecastVersionItemCollection)_coll;
                // Returns the item at the base enumerator's position through the typed indexer.
                return coll[_nIndex];
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }
    }
}
