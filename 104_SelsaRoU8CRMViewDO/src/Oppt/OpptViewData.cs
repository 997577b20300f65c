/*
 * Holds one sales opportunity as a header object, a list of detail rows, and a second list of rows
 * taken out of the details. Unlike the surrounding entities, none of its properties write to the
 * base indexer. Setting Header also rewrites three of the header's dates. RemoveDetail moves a row
 * from Details into RemovedList.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;
using System.Collections;
using SelsaRo.U8.CRM.Common;
using System.Collections.Generic;

namespace  SelsaRo.U8.CRM.ViewDO.Oppt
{
    
	#region 销售机会聚合数据实体类
	/// <summary>
	/// 销售机会（视图）数据类,包括单据头表与单据体表数据元组
	/// </summary>
	[Serializable()]
    public class OpptViewData : EntityObject
	{
		#region 私有变量
		private OpptHeaderViewData _header;
		private ArrayList _details;
		private ArrayList _removedlist;
		#endregion

		#region 构造
		/// <summary>
        /// 销售机会（视图）数据类,包括单据头表与单据体表数据元组
		/// </summary>
        public OpptViewData()
        {
        }
		#endregion
		#region 属性
		/// <summary>
		/// 表头
		/// </summary>
		public OpptHeaderViewData Header
		{
			get{ return this._header; }
			set
			{
				this._header = value;
                // Runs after the assignment because convertDateTime reads the new _header, so the
                // value given here must not be null.
                convertDateTime();
			}
		}

		/// <summary>
		/// 表体
		/// </summary>
		public ArrayList Details
		{
			get
			{
				if(_details == null)
				{
					_details = new ArrayList();
				}
				return _details;
			}
			set{this._details = value;}
		}
        /// <summary>
        /// 线索改销售机会时被选中的参照关系
        /// </summary>
        public ArrayList RemovedList
        {
            get
            {
                if (_removedlist == null)
                {
                    _removedlist = new ArrayList();
                }
                return _removedlist;
            }
            set { this._removedlist = value; }
        }
		#endregion
		/// <summary>
		/// 删除机会明细信息
		/// </summary>
        public void RemoveDetail(OpptDetailViewData detaildata)
		{
			if(detaildata == null)
			{
				return;
			}
			// ArrayList.Remove drops only the first equal entry and does nothing if the row is
			// absent, yet the row is still appended to RemovedList.
			Details.Remove(detaildata);
			RemovedList.Add(detaildata);
		}

        private void convertDateTime()
        {
            this._header.dPreStartDate = Communal.ToDateTime(Communal.ToDateTime(this._header.dPreStartDate));
            this._header.dPreEndDate = Communal.ToDateTime(Communal.ToDateTime(_header.dPreEndDate));
            this._header.dCreatDate = Communal.ToDateTime(Communal.ToDateTime(_header.dCreatDate));
        }
	}
	#endregion
}
