/*
 * Holds the detail rows under one work-hour sum row as a typed collection with a matching
 * enumerator. New rows receive the parent key passed to the constructor and a MoRoutingShiftId of
 * -1. The indexers and Insert cast the interface results to WorkHrNoteDetail. ChkDup rejects the
 * set when any two rows share the same shift, employee and machine.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using System.Collections;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using System.Collections.Generic;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.SF.BE
{
	/// <summary>
	/// WorkHrNoteDetailCollection的集合类
	/// </summary>
    [WELNORENSortSeq("SortSeq", "SelsaRo.U8.SF.BE.WorkHrNoteDetailCollection", 1, 1)]
	public class WorkHrNoteDetailCollection: 
        BusinessRowCollection, IEnumerable 
	{
        /// <summary>
        /// Parent key captured at construction and written into each new row's WorkHrReasonDId.
        /// </summary>
        private int __pkWorkHrSumId;
        private System.Data.DataView __dv;

        public WorkHrNoteDetailCollection(object name, DataView data, int WorkHrSumId)
            : base(name, data)
		{
            this.__pkWorkHrSumId = WorkHrSumId;
            this.__dv = data;
		}

        /// <summary>
        /// 根据主表数据，初始化新增行的主表关键字
        /// </summary>
        /// <param name="newRow"></param>
        protected override void _SetDefaultValue(DataRow newRow)
        {
            base._SetDefaultValue(newRow);
            WorkHrNoteDs.WorkhrNoteDetailRow row = (WorkHrNoteDs.WorkhrNoteDetailRow)newRow;
            // The constructor's WorkHrSumId is written into WorkHrReasonDId, and MoRoutingShiftId
            // is set to -1 after the base defaults are applied.
            row.WorkHrReasonDId = __pkWorkHrSumId;
            row.MoRoutingShiftId = -1;
        }
		#region 索引

		#region 整数索引访问方法 -- 返回 WorkHrNoteDetail
		public new WorkHrNoteDetail this[int index]
        {
			get { return (WorkHrNoteDetail)((IBusinessRowItemContainer)this)[index]; }
		}
		#endregion
		#region Guid索引访问方法 -- 返回 WorkHrNoteDetail
		public new WorkHrNoteDetail this[Guid id]
        {
			get { return (WorkHrNoteDetail)((IBusinessRowItemContainer)this)[id]; }
		}
		#endregion
		#endregion

		#region Insert方法
		public new WorkHrNoteDetail Insert(int index)
        {
			return (WorkHrNoteDetail)((IBusinessRowItemContainer)this).Insert(index);
		}
		#endregion

		#region GetEnumerator方法

		public new WorkHrNoteDetailEnumerator GetEnumerator()
        {
			return new WorkHrNoteDetailEnumerator(this);
		}
		#endregion

		#region chk重复  月条件

		public void ChkDup()
        {
			int iShift;
			int iShift2;
			int iEQ;
			int iEQ2;
			string sEmp;
			string sEmp2;

			for (int i = 0; i < this.Count; i ++)
			{
				 
				WorkHrNoteDetail item = this[i];
				 
				// Null columns become -1 or "", so two rows that both lack a shift compare as
				// equal on that field.
				iShift = -1;
				if(!item.IsPropertyNull("WorkShiftId"))
					iShift = item.WorkShiftId;
				 
				sEmp ="";
				if(!item.IsPropertyNull("EmployCode"))
					sEmp = item.EmployCode;
				 
				iEQ = -1;
				if(!item.IsPropertyNull("EQId"))
					iEQ = item.EQId;
				 
				// j starts at i and the reference test skips the row itself, so each pair is
				// compared once, and the scan grows with the square of Count.
				for (int j = i; j < this.Count; j ++)
				{
					 
					iShift2 = -1;
					if(!this[j].IsPropertyNull("WorkShiftId"))
						iShift2 = this[j].WorkShiftId;
					 
					sEmp2 ="";
					if(!this[j].IsPropertyNull("EmployCode"))
						sEmp2 = this[j].EmployCode;
					 
					iEQ2 = -1;
					if(!this[j].IsPropertyNull("EQId"))
						iEQ2 = this[j].EQId;
					
					// Employee codes are compared case-sensitively. For example, rows (shift 3,
					// "E1", no machine) and (shift 3, "E1", no machine) both reduce to (3, "E1",
					// -1) and raise U8.SFC.1014028.
					if (this[j] != item 
						&& iShift2 == iShift
						&& sEmp2 == sEmp
						&& iEQ2 == iEQ)
					{
						CResource r = CResource.CreateResource("U8.SFC.1014028");
						throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
					}
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// WorkHrNoteDetailEnumerator的迭代器操作类
	/// </summary>
	public class WorkHrNoteDetailEnumerator: BusinessRowCollectionEnumerator, IEnumerator 
    {
		public WorkHrNoteDetailEnumerator(WorkHrNoteDetailCollection coll) : base (coll)
		{
		}
        
		public new WorkHrNoteDetail Current
        {
			get
            {
				WorkHrNoteDetailCollection coll = (WorkHrNoteDetailCollection)_coll;
				// Reads the typed indexer at the base enumerator's _nIndex.
				return coll[_nIndex];
			}
		}
        
		object IEnumerator.Current
        {
			get { return this.Current; }
		}        
	}
}
