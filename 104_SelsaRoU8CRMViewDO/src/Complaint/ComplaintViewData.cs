/*
 * Groups one complaint header with a list of course entries and a list of entries taken out of it.
 * All three properties create an empty object on first read, so their getters never return null.
 * RemoveDetail moves an entry from Details to RemovedList, which keeps a record of the removals.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Complaint
{
	/// <summary>
	/// 实体视图:售后视图类。
	/// </summary>
	[System.Serializable]
	public class ComplaintViewData : EntityObject
	{
		#region 类变量

		private ComplaintBasicViewData _header;
		private ArrayList _details;
        private ArrayList _removedlist;
		#endregion

		public ComplaintViewData()
		{
		}

		#region 类属性

        public ComplaintBasicViewData Header
		{
			get
			{
                if (this._header == null)
                {
                    this._header = new ComplaintBasicViewData();
                }
				return _header;
			}
			set 
			{   
				_header = value;
			}
		}

        public ArrayList Details
        {
            get
            {
                if (this._details == null)
                {
                    this._details = new ArrayList();
                }
                return this._details;
            }
            set
            {
                this._details = value;
            }
        }

        public ArrayList RemovedList
        {
            get
            {
                if (this._removedlist == null)
                {
                    this._removedlist = new ArrayList();
                }
                return this._removedlist;
            }
            set
            {
                this._removedlist = value;
            }
        }
		#endregion


        /// <summary>
        /// 移除售后流程明细,并记入已删除列表
        /// </summary>
        /// <param name="detaildata">要移除的售后流程明细</param>
        public void RemoveDetail(ComplaintCourseViewData detaildata)
        {
            if (detaildata == null)
            {
                return;
            }
            // ArrayList.Remove drops the first item equal to the argument and does nothing if
            // there is none. The entry is added to RemovedList in either case, so calling this
            // twice with the same entry lists it twice.
            this.Details.Remove(detaildata);
            this.RemovedList.Add(detaildata);
        }
	}
}
