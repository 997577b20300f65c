/*
 * Holds two SFC screen classes. FC03008 is a raw-material query: its constructor sets the Pur,
 * Self, Sub and Plan flags to 0 and the inventory code range to empty strings, and its _LoadData
 * hands back the __ds field without a query call. FC01003 maintains the work-shift archive. Its
 * _LoadData and _UnDo fetch the shifts through SFExecutor.BFWorkShift_LoadAll into a WorkShift
 * entity held in __shift. The detail properties, _Delete and _Save all work on __shift, so one of
 * those two loaders must have set it before they run.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.BizBase;

using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
namespace SelsaRo.U8.SF.UIP
{
	/// <summary>
	/// 原材料查询
	/// </summary>
	public class FC03008 : DPQuery
	{
	
		#region 私有变量
		/// <summary>
		/// 原材料查询主数据集
		/// </summary>
		DataSet __ds;
        /// <summary>
        /// 查询条件
        /// </summary>
        Hashtable __condition;
        
		#endregion 
	
		#region 构造函数
		/// <summary>
		/// 原材料查询构造函数
		/// </summary>
		public FC03008():base("SFC")
		{
            __condition = new Hashtable();
            // All four flags start at 0, and the inventory code range starts as empty strings.
            __condition["Pur"] = 0;
            __condition["Self"] = 0;
            __condition["Sub"] = 0;
            __condition["Plan"] = 0;

            __condition["SInvCode"] = "";
            __condition["EInvCode"] = "";
		}
		#endregion 构造函数 
	
		#region 属性

		/// <summary>
		/// 添加详细状态
		/// </summary>
		private string __detailselcol
		{
			get
			{
				return System.String.Empty;
			}
			set
			{
                
			}
		}
		#endregion 属性
	
		#region 业务方法
		/// <summary>
		/// xml
		/// </summary>
		/// <param name="schemaName"></param>
		/// <param name="dataXml"></param>
		/// <returns></returns>
		protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
		{
			schemaName = "Null";
			dataXml = "";
			return true;
		}
	
		/// <summary>
		/// 根据条件加载数据
		/// </summary>
		/// <returns></returns>
		protected override DataSet _LoadData()
		{
            return __ds;
		}
	
		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="row"></param>
		protected override void _Delete(int row)
		{
		}
	
		/// <summary>
		/// 保存
		/// </summary>
		/// <returns></returns>
		protected override int _Save()
		{
            // The query saves nothing and reports 1.
            return 1;
		}
	
		/// <summary>
		/// 重置
		/// </summary>
		protected override void _UnDo()
		{
		}
		#endregion 业务方法
    }

    /// <summary>
    /// 班次信息维护
    /// </summary>
    public class FC01003 : DPArchive
    {
        #region 私有变量
        /// <summary>
        /// 班次信息业务对象
        /// </summary>
        private WorkShift __shift;

        #endregion

        #region 构造函数
        /// <summary>
        /// 班次信息
        /// </summary>
        public FC01003()
            : base("SFC")
        {
        }

        #endregion

        #region 属性
        /// <summary>
        /// 班次编码
        /// </summary>
        private string __detailCode
        {
            get
            {
                // Each access reads the item at _CurrentDetailPropertyRow, so that row must be set
                // before the property is used. A null Code reads back as an empty string.
                WorkShiftItem detail = __shift.WorkShiftItems[_CurrentDetailPropertyRow];
                string code = "";
                if (!detail.IsPropertyNull("Code"))
                {
                    code = detail.Code;
                }
                return code;
            }
            set
            {
                WorkShiftItem detail = __shift.WorkShiftItems[_CurrentDetailPropertyRow];

                // An empty string stores a null Code rather than an empty one, and the getter
                // turns it back into an empty string. A null value makes value.Equals throw
                // NullReferenceException.
                if (value.Equals(""))
                {
                    detail.SetPropertyNull("Code");

                }
                else
                {
                    detail.Code  = value;
                }
             
            }
           
        }

        /// <summary>
        /// 班次名称
        /// </summary>
        private string __detailDescription
        {
            get
            {
                WorkShiftItem detail = __shift.WorkShiftItems[_CurrentDetailPropertyRow];
                string description = "";
                if (!detail.IsPropertyNull("Description"))
                {
                    description = detail.Description;
                }
                return description;
            }
            set
            {
                // Description follows the same null mapping as Code.
                WorkShiftItem detail = __shift.WorkShiftItems[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {
                    detail.SetPropertyNull("Description");
                }
                else
                {
                    detail.Description = value;
                }
            }
           
        }
        #endregion

        #region 方法

        /// <summary>
        /// 重置查询方案
        /// </summary>
        protected override void _UnDo()
        {
            WorkShiftDs shiftDs = null;
            try
            {
                // Only UFArgumentException is wrapped here. UFNoDataException and other exceptions
                // propagate unchanged, and a null result leaves the previous __shift in place.
                shiftDs = SFExecutor.BFWorkShift_LoadAll(this);
            }
            catch (UFArgumentException exp)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkShift_LoadAll!", exp);
            }
            
            if (shiftDs != null)
            {
                __shift = new WorkShift(shiftDs);
            }
        }

        /// <summary>
        /// 保存 
        /// </summary>
        /// <returns></returns>
        protected override int _Save()
        {
            #region 检查与打包
            WorkShiftDs shiftDs = null;
            shiftDs = (WorkShiftDs)__shift.DataObject;

            // When nothing has changed, the method returns 0 without calling the save function.
            if (shiftDs.HasChanges() == false)
            {
                return 0;
            }

            if (__shift.WorkShiftItems.Count > 0)
            {
                // An entity with items that is blank also returns 0. Otherwise the structure check
                // runs before Pack, and both run before the save call.
                if (__shift.IsBlank())
                    return 0;
                //检查业务对象的结构完整性
                __shift.CheckStructureIntegrity();
                //对各隐藏项进行打包
                __shift.Pack();
            }
            
            #endregion

            SFExecutor.BFWorkShift_Save(shiftDs, this);
            #region 清空缓存
            // The shared WorkShiftRef cache is cleared only after the save call returns.
            SelsaRo.U8.BAS.BE.WorkShiftRef.Instance.Clear();
            #endregion

            return 1;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="row"></param>
        protected override void _Delete(int row)
        {
            SelsaRo.U8.Framework.BE.IBusinessRowItemContainer rows = null;
            rows = __shift.WorkShiftItems;
            // The row index goes straight to the item container's Remove.
            rows.Remove(row);
        }

        /// <summary>
        /// 加载数据集
        /// </summary>
        /// <returns></returns>
        protected override DataSet _LoadData()
        {
            WorkShiftDs shiftDs = null;
            try
            {
                shiftDs = SFExecutor.BFWorkShift_LoadAll(this);
            }
            catch (UFArgumentException exp)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFWorkShift_LoadAll!", exp);
            }
            catch (UFNoDataException exp)
            {
                // When there is no shift data, an empty WorkShift is set up before the exception
                // is rethrown. Later property, delete and save calls then work on an empty DataSet
                // instead of a null entity.
                shiftDs = new WorkShiftDs();
                __shift = new WorkShift(shiftDs);
                throw exp;
            }
            if (shiftDs != null)
            {   
                __shift = new WorkShift(shiftDs);
                // The entity's DataObject is returned, which is the same DataSet that _Save casts
                // back and checks with HasChanges.
                return __shift.DataObject;
            }
            return null;
        }
        #endregion
    }
}
