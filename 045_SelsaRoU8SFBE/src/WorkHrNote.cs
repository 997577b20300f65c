/*
 * Wraps the single header row of a work-hour note dataset as a business entity and exposes its
 * columns as properties alongside two child row collections. Getters read the typed row directly,
 * while setters go through _SetProperty. The private check methods validate the manufacturing
 * order, order line and routing ids against the MOM and SF executors and throw UFBusinessException
 * with a resource message at the first failure. The child collections are built on demand from
 * sibling tables of the same dataset, with the note's WorkHrId passed as their parameter. SetMoId
 * resolves an order code and line number into MoId, MoDId and MoRoutingId, in that order.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.SF.BE
{
	/// <summary>
	/// 工时记录单(WorkHrNote)
    /// 用来记录员工或机器的单据。为用户提供工序和单据反写，确定生产进度，进行记件工资核算计算产品成本提供依据。
	/// </summary>
	public class WorkHrNote : BusinessEntity 
	{
		#region DataSource

		/// <remarks>ds</remarks>
		private WorkHrNoteDs __dataSet = null;
		/// <summary>
		/// The first WorkhrNote row of the dataset; every scalar getter reads from it, so the
		/// entity stands for exactly that row.
		/// </summary>
		private WorkHrNoteDs.WorkhrNoteRow __dataSource = null;
		#endregion

		public WorkHrNote(WorkHrNoteDs doObj) : base("WorkHrNote", doObj)
		{
			{
                __dataSet = doObj;
                // Index 0 is read without a count check, so the dataset must already hold at least
                // one WorkhrNote row, or the row collection throws IndexOutOfRangeException.
                __dataSource = doObj.WorkhrNote[0];
                this._Init(__dataSource);
			}
		}

		#region properties
		
		/// <summary>
		/// WorkHrId:
		/// </summary>  
        public int WorkHrId
        {
			get { return  __dataSource.WorkHrId; }
		}

		/// <summary>
		/// DocCode:工时记录单编号
		/// </summary>  
        public string DocCode
        {
			get { return  __dataSource.DocCode; }
			set 
			{
				this._SetProperty("DocCode", value);			
			}
		}

		/// <summary>
		/// DocDate:工时记录日期
		/// </summary>  
        public DateTime DocDate
        {
			get { return  __dataSource.DocDate; }
			set 
			{
				this._SetProperty("DocDate", value);			
			}
		}

		/// <summary>
		/// MoId:生产订单ID
		/// </summary>  
        public int MoId
        {
			get { return  __dataSource.MoId; }
			set 
			{
				this._SetProperty("MoId", value);			
			}
		}

		/// <summary>
		/// MoDId:生产订单行ID
		/// </summary>  
        public int MoDId
        {
			get { return  __dataSource.MoDId; }
			set 
			{
				this._SetProperty("MoDId", value);			
			}
		}

		/// <summary>
		/// MoRoutingId:生产工艺路线ID
		/// </summary>  
        public int MoRoutingId
        {
			get { return  __dataSource.MoRoutingId; }
			set 
			{
				this._SetProperty("MoRoutingId", value);			
			}
		}
		
		/// <summary>
		/// 耗工计数
		/// </summary>
        public WorkHrNoteSumCollection WorkHrNoteSumS
        {
			get
			{
				// When the lookup returns null, the collection is created through
				// _CreateInnerDataItem; WorkHrNoteSumDetailS and UserDefinedItem follow the same
				// pattern.
				WorkHrNoteSumCollection c = (WorkHrNoteSumCollection)this._GetInnerDataItem("WorkHrNoteSumS");
				if (c == null)
				{
					c = (WorkHrNoteSumCollection)this._CreateInnerDataItem("WorkHrNoteSumS");
				}
				return c;
			}
		}
		
		/// <summary>
		/// 生产调整
		/// </summary>
        public WorkHrNoteSumDetailCollection WorkHrNoteSumDetailS
        {
			get
			{
				WorkHrNoteSumDetailCollection c = (WorkHrNoteSumDetailCollection)this._GetInnerDataItem("WorkHrNoteSumDetailS");
				if (c == null)
				{
					c = (WorkHrNoteSumDetailCollection)this._CreateInnerDataItem("WorkHrNoteSumDetailS");
				}
				return c;
			}
		}

		/// <summary>
		/// VTid:单据类型
		/// </summary>  
        public int VTid
        {
			get { return  __dataSource.VTid; }
			set 
			{
				this._SetProperty("VTid", value);			
			}
		}
		
		/// <summary>
		/// 对象描述：用户自定义项
		/// </summary>
        public UserDefinedItems UserDefinedItem
        {
			get
			{
				UserDefinedItems c = (UserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
				if (c == null)
				{
					c = (UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
				}
				return c;
			}
		}
		private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
		{
			// Supplies the name of the UserDefinedItem direct item and no column list.
			objName = "UserDefinedItem";
			cols = null;
		}

		/// <summary>
		/// ReasonCode:变动原因（生产工时单+异常原因单
		/// </summary>  
        public string ReasonCode
        {
			get { return  __dataSource.ReasonCode; }
			set 
			{
				this._SetProperty("ReasonCode", value);			
			}
		}
		
		/// <summary>
		/// 对象描述：变动原因
		/// </summary>
        public ReasonRefItem Reason
        {
			get
			{
				// A null ReasonCode yields null without an indexer lookup; otherwise the code is
				// resolved through the ReasonRef singleton.
				if (__dataSource.IsReasonCodeNull())
				{
					return null;
				}
				return ReasonRef.Instance[__dataSource.ReasonCode];
			}
		}
		#endregion

		#region Property _Check Methods

		/// <summary>
		/// 属性MoId的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyMoId(object oldVal, object newVal)
		{
		    //			检查生产订单ID的有效性。
		    {
		        // __CheckMoId throws on an unknown id, so the change arguments below are built
		        // only for an id that passed the check.
		        __CheckMoId();
		    }

			ItemChangeEventArgs txnArgs = new ItemChangeEventArgs("MoId");
			// The old value is recorded in OldData of the returned arguments, under the property's
			// own name.
			txnArgs.OldData["MoId"] = oldVal;
			return txnArgs;
		}

		/// <summary>
		/// 属性MoDId的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyMoDId(object oldVal, object newVal)
		{
		    //			检查生产订单行ID的有效性。
		    {
		        // Runs three lookups in order; the first one that fails throws, and no change
		        // arguments are returned.
		        __CheckMoDId();
		    }

			ItemChangeEventArgs txnArgs = new ItemChangeEventArgs("MoDId");
			txnArgs.OldData["MoDId"] = oldVal;
			return txnArgs;
		}

		/// <summary>
		/// 属性ReasonCode的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyReasonCode(object oldVal, object newVal)
		{
            // A null ReasonCode skips the reference check; otherwise ReasonCheck validates the
            // code, and the method returns null either way.
            if (this.IsPropertyNull("ReasonCode")) return null;
		    //			检查根据ReasonCode查询主表是否存在
			BRReferenceBEChecker.ReasonCheck(ReasonCode);
			return null;
		}

		/// <summary>
		/// 属性MoRoutingId的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyMoRoutingId(object oldVal, object newVal)
		{
		    //			检查生产工艺路线ID的有效性。
		    {
		        __CheckMoRoutingId();
		    }

			ItemChangeEventArgs txnArgs = new ItemChangeEventArgs("MoRoutingId");
			txnArgs.OldData["MoRoutingId"] = oldVal;
			return txnArgs;
		}
		#endregion

		#region	Prepare Methods

		/// <summary>
		/// 准备数据源：WorkHrNoteSumS
		/// </summary>
		private void __PrepareInnerItemDataSource_WorkHrNoteSumS(out object objName, out DataView dv, out object[] param)
		{

			// Without a WorkHrId every out value is null, so the caller gets no view to build the
			// collection from.
			if (IsPropertyNull("WorkHrId"))
			{
				dv = null;
				objName = null;
				param = null;
				return;
			}
			DataTable dt = this._DataSource.Table.DataSet.Tables["WorkhrNoteSum"];
			// The empty filter keeps every current row of the WorkhrNoteSum table, sorted by
			// SortSeq ascending; the header's WorkHrId travels in param rather than in the row
			// filter.
			dv = new DataView(dt, "", "SortSeq ASC", DataViewRowState.CurrentRows);
			objName = "WorkHrNoteSumS";
			param = new object[]{WorkHrId};
		}

		/// <summary>
		/// 准备数据源：WorkHrNoteSumDetailS
		/// </summary>
		private void __PrepareInnerItemDataSource_WorkHrNoteSumDetailS(out object objName, out DataView dv, out object[] param)
		{

			if (IsPropertyNull("WorkHrId"))
			{
				dv = null;
				objName = null;
				param = null;
				return;
			}
			DataTable dt = this._DataSource.Table.DataSet.Tables["WorkhrNoteSumDetail"];
			// Rows are sorted by WorkHrSumId and then by WorkHrDId, so details of the same sum row
			// sit together, e.g. (1,5), (1,7), (2,3).
			dv = new DataView(dt, "", "WorkHrSumId ASC,WorkHrDId ASC", DataViewRowState.CurrentRows);
			objName = "WorkHrNoteSumDetailS";
			param = new object[]{WorkHrId};
		}
		#endregion


		#region	Assistant Check Methods于判断某数据是否重复或者已经存在
		/// <summary>
		/// 检查字段DocCode
		/// </summary>
		private void __CheckDocCode()
		{
			// Any positive id returned for the current DocCode means the code is already in use
			// and raises the U8.BAS.1019900 message.
			if (SFExecutor.BFWorkHrNote_GetIdByCode(DocCode, this) > 0)
			{
				CResource r = CResource.CreateResource("U8.BAS.1019900");
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
			}

		}

		/// <summary>
		/// 属性MoId的检查辅助方法
		/// </summary>
		private void __CheckMoId()
		{
            // MoId must exist according to BFMom_IsMoIdExist; the missing id is passed into the
            // U8.MOM.1013006 message.
            if (!MOMExecutor.BFMom_IsMoIdExist(MoId, this))
            {
                CResource r = CResource.CreateResource("U8.MOM.1013006", new object[] { MoId });
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
            }
        }

		/// <summary>
		/// 属性MoDId的检查辅助方法
		/// </summary>
		private void __CheckMoDId()
		{
            // The order line must exist, then pass BFSfcProcess_IsMoExistsByAuthForSF, then pass
            // BFMom_IsMoTranSfcByMoDId; each failing step raises its own message.
            if (!MOMExecutor.BFMom_IsMoDIdExist(MoDId, this))
            {
                CResource r = CResource.CreateResource("U8.MOM.1013006", new object[] { MoDId });
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
            }
            if (!SFExecutor.BFSfcProcess_IsMoExistsByAuthForSF(MoDId, this))
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(CResource.CreateResource("U8.BOM.1020019"));
            }
            if (!MOMExecutor.BFMom_IsMoTranSfcByMoDId(MoDId, this))
            {
                CResource r = CResource.CreateResource("U8.MOM.1013009", new object[] { MoDId });
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
            }
        }


		/// <summary>
		/// 属性MoRoutingId的检查辅助方法
		/// </summary>
		private void __CheckMoRoutingId()
		{
			// An id unknown to BFMoRouting_IsIdExist raises U8.SFC.1014020 with no arguments.
			if (!SFExecutor.BFMoRouting_IsIdExist(MoRoutingId, this))
			{
				CResource r = CResource.CreateResource("U8.SFC.1014020");
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
			}

		}
		
		#endregion
		
		/// <summary>
		/// Resolves the order header first, then the line and its routing. moCode must not be null,
		/// because its Length is read before any other test. An empty moCode leaves all three
		/// properties untouched.
		/// </summary>
		public void SetMoId(string moCode,int moSeq)
		{
            if (moCode.Length > 0)
            {
                int moiId = MOMExecutor.BFMom_GetMoIdByCode(moCode, this);
                if (moiId < 1)
                {
                    CResource r = CResource.CreateResource("U8.MOM.1013006", new object[] { moCode });
                    throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
                }
                // Uses _SetPropertyValue here, not the _SetProperty path that the MoId setter
                // uses.
                this._SetPropertyValue("MoId", moiId);
            }
            if (moCode != "" && moSeq.ToString() != "")
            {
                // The line id is looked up by code and sequence; if moCode "MO001" with moSeq 2
                // fails, the message reports "MO001+2".
                int moDid = MOMExecutor.BFMom_GetMoDIdByCode(moCode, moSeq, 4, this);
                if (moDid < 1)
                {
                    CResource r = CResource.CreateResource("U8.MOM.1013006", new object[] { moCode + "+" + moSeq.ToString() });
                    throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
                }
                
                if (!SFExecutor.BFSfcProcess_IsMoExistsByAuthForSF(moDid, this))
                {
                    throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(CResource.CreateResource("U8.BOM.1020019"));
                }
                // An empty routing array means the line has no routing and raises U8.MOM.1013009.
                int[] moRoutingIds = SFExecutor.BFMoRouting_GetIdByMoDId(moDid, this);
                if (moRoutingIds.Length == 0)
                {
                    CResource r = CResource.CreateResource("U8.MOM.1013009", new object[] { moCode + "+" + moSeq.ToString() });
                    throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
                }
                // MoRoutingId is written once for each returned id, so with ids {7, 9} it ends as
                // 9; MoDId is written on every pass.
                foreach (int id in moRoutingIds)
                {
                    this._SetPropertyValue("MoRoutingId", id);
                    if (id == null)
                    {
                        CResource r = CResource.CreateResource("U8.MOM.1013009", new object[] { moCode + "+" + moSeq.ToString() });
                        throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(r);
                    }
                    this._SetPropertyValue("MoDId", moDid);
                }
            }
        }


		#region	Coherence Check Methods

		/// <summary>
		/// 对象检查一致性时的工作
		/// </summary>
		public override void CheckDataIntegrity()
		{
			base.CheckDataIntegrity();
		}

		/// <summary>
		/// 实体类的一致性检查时需要做的工作
		/// </summary>
		protected override void _CheckCoherence()
		{
			// Coherence of the note covers the WorkHrNoteSumS collection, and reading the property
			// here also creates that collection if its lookup returns null.
			this.WorkHrNoteSumS.CheckCoherence();
            
		}
		#endregion


		public override void Delete()
		{
			// A missing dataset or an empty WorkhrNote table makes Delete do nothing instead of
			// raising an error.
			if (__dataSet == null) return;
            
			if (__dataSet.WorkhrNote.Rows.Count < 1) return;
            
			// Only the header row is deleted; ADO.NET removes an Added row outright and marks any
			// other row as Deleted for a later update.
			__dataSet.WorkhrNote.Rows[0].Delete();
		}
	}
}
