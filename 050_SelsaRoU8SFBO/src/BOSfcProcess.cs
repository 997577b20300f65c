/*
 * Business-object layer for shop-floor processing of manufacturing orders and process routings.
 * Nearly every public method follows one pattern: build a fresh data-access object, copy this
 * object's user context onto it with UserContextHelper.TransUserContext, then make one data-access
 * call and return its result. A few methods add logic of their own. They turn data-access return
 * codes into UFBusinessException resource keys, mark per-order result rows in a DataSet, copy a
 * routing as a new record, and adjust version end dates around an effective date. No state is kept
 * between calls, so the context copy must come before each data-access call.
 */
using System;
using System.Data;
using System.Diagnostics;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.SF.BO
{
	public class BOSfcProcess : BusinessObject
	{
		#region 构造&析构
		public BOSfcProcess()
		{
		}
		//UpdOpSeqQtyByMo
		public bool UpdOpSeqQtyByMo(int moDId, decimal moQty)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			// GetMinSeq picks the operation sequence whose quantity is updated; the trailing
			// argument 1 is the fixed type that UpdOpSeqQtyByMoDIdType lets callers choose
			// instead.
			string opSeq = dao.GetMinSeq(moDId);
			int count = dao.UpdOpSeqQtyByMo(moDId, opSeq, moQty, 1);
			// The data-access return value serves as both a count and a code: 1019998 is raised as
			// resource U8.MOM.1013043, any other non-negative value returns true, and a negative
			// value returns false.
			if (count == 1019998)
				throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013043"));
			if (count >= 0)
				return true;
			else
				return false;
		}

        //UpdMoRoutingDIdByMoDetail
        public bool UpdMoRoutingDIdByMoDetail(int moRoutingId)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.UpdMoRoutingDIdByMoDetail(moRoutingId);
        }
        //GetOpDesc
        public string GetOpDesc(bool isSfc, int moDId, string opSeq)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.GetOpDesc(isSfc, moDId, opSeq);
        }
        //GetErrCount
        public int GetErrCount(int moDId)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.GetErrCount(moDId);
        }
        //UpdResQtyByMo
        public bool UpdResQtyByMo(int moDId, decimal newMoQty)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.UpdResQtyByMo(moDId, newMoQty);
        }
		//CreateTmpTableUpdDate
		public bool CreateTmpTableUpdDate()
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.CreateTmpTableUpdDate();
		}
		//ScheduleOpPlanDate
		public bool ScheduleOpPlanDate(int type, int opSchedule, int moRoutingId, int leadtime, int days, int partprolinedid)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			int result = dao.ScheduleOpPlanDate(type, opSchedule, moRoutingId, leadtime, days, partprolinedid);
			// Zero means success. Any other result is appended to "U8.SFC." to form the
			// exception's resource key; for example, a result of 7 raises "U8.SFC.7".
			if (result != 0)
				throw new UFBusinessException(CResource.CreateResource("U8.SFC." + result.ToString()));
			return true;
		}
		//UpdMoRoutingDateByMo
		public bool UpdMoRoutingDateByMo(int moRoutingId, DateTime startDate, DateTime dueDate)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.UpdMoRoutingDateByMo(moRoutingId, startDate, dueDate);
		}
		//AddCommonPRouting
		public int AddCommonPRouting(int partId, int sharingPartId, int proutingid)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.AddCommonPRouting(partId, sharingPartId, proutingid);
		}
		#endregion
		//SF02001Process
		public DataSet SF02001Process(System.Collections.Hashtable con)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			DataSet dst = new DataSet();
			// Type chooses which query fills dst: 1 calls GetIdsOfMOrderToSfc and any other value
			// calls GetIdsOfRemOrderToSfc. The code below then reads MoDId, MoCode, SortSeq,
			// SuccFlag and CResource from dst.Tables[0], so that table must exist with those
			// columns.
			int Type = Convert.ToInt32(con["Type"]);
			if (Type == 1)
				dao.GetIdsOfMOrderToSfc(dst, con);
			else
				dao.GetIdsOfRemOrderToSfc(dst, con);
			int result,MoDId = 0;
			String MoCode = "",SortSeq = "";

			// For an empty result, one marker row with SuccFlag 3 and key U8.SFC.1019998 is added,
			// so the caller still gets a row to report instead of an empty table.
			if (dst.Tables[0].Rows.Count == 0)
			{
				DataRow dr = dst.Tables[0].NewRow();
		
				dr["SuccFlag"] = 3;
				dr["CResource"] = "U8.SFC.1019998";
				dst.Tables[0].Rows.Add(dr);
				return dst;
			}
			// Each order is transferred separately, so one failure does not stop the rest. A row
			// whose MomOrderToSfc call returns non-zero gets SuccFlag 0 and the key "U8.SFC." plus
			// the code, while successful rows keep the SuccFlag the query supplied.
			foreach (DataRow myRow in dst.Tables[0].Rows)
			{
				MoDId = (int)myRow["MoDId"];
				MoCode = Convert.ToString(myRow["MoCode"]);
				SortSeq =  Convert.ToString(myRow["SortSeq"]);

				// con["Type"] is converted to a byte here, so a value outside 0–255 throws
				// OverflowException partway through the loop, after earlier orders were already
				// processed.
				result= dao.MomOrderToSfc(Convert.ToByte(con["Type"]), MoDId);
				if (result != 0)
				{
					//结果为0 则 成功
					myRow["SuccFlag"] = 0;
					myRow["CResource"] = "U8.SFC." + result.ToString();
				}
			}
			return dst;		
		}
		//OpTransformToWorkHrNote
		public DataSet OpTransformToWorkHrNote(System.Collections.Hashtable con)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return new DataSet();
		}
		//UpdMoRoutingDWorkShiftQty
		public bool UpdMoRoutingDWorkShiftQty(int MoRoutingDId, int WorkShiftId, Decimal Qty)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.UpdMoRoutingDWorkShiftQty(MoRoutingDId, WorkShiftId, Qty);
		}
		//UpdMoRoutingBalQtyByTransFrom
		public bool UpdMoRoutingBalQtyByTransFrom(int TransformId, int type)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.UpdMoRoutingBalQtyByTransFrom(TransformId, type);
		}
		//UpdMoRoutingQtyByTransFrom
		public bool UpdMoRoutingQtyByTransFrom(int TransformId, int type)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.UpdMoRoutingQtyByTransFrom(TransformId, type);
		}
		//Usp_SF_UpdMRoutingQty
		public bool Usp_SF_UpdMRoutingQty(int Type, int Id, Decimal Qty, string Ufts)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.Usp_SF_UpdMRoutingQty(Type, Id, Qty, Ufts);
		}
		//PRoutingCopy
		public PRoutingDs PRoutingCopy(int proutingId)
		{
			PRoutingDs myProuting = null;
			BOPRouting bo = new BOPRouting();
			UserContextHelper.TransUserContext(this, bo);
			myProuting = bo.LoadById(proutingId);
			// The array is sized to the table count but only the first five slots are filled, so
			// the loaded dataset must hold at least five tables; any slots past the fifth stay
			// null.
			string[] arrName = new string[myProuting.Tables.Count];
			arrName[0] = myProuting.Prouting.TableName;
			arrName[1] = myProuting.ProutingPart.TableName;
			arrName[2] = myProuting.ProutingDInsp.TableName;
			arrName[3] = myProuting.ProutingDetail.TableName;
			arrName[4] = myProuting.ProutingDRes.TableName;
			// Only the five named tables are passed to CopyAsNewState, and its result is cast back
			// to PRoutingDs.
			PRoutingDs newprouting = (PRoutingDs)DataObjectReBuilder.CopyAsNewState(myProuting, arrName);

			// The copy's first Prouting row has its identity code and description and all version
			// fields set to null, so the new routing does not inherit the source's identity or
			// version dates.
			PRoutingDs.ProutingRow myProutingRow = newprouting.Prouting[0];
			PRoutingDs.ProutingPartRow myProutingPartRow = newprouting.ProutingPart[0];
			myProutingRow.SetIdentCodeNull();
			myProutingRow.SetIdentDescNull();
			myProutingRow.SetVersionEffDateNull();
			myProutingRow.SetVersionEndDateNull();
			myProutingRow.SetVersionNull();
			myProutingRow.SetVersionDescNull();

			// The copy is wrapped in a PRoutingEntity, and the entity's InstancePRouting receives
			// the user context before SetDefaultValue runs; the method then returns newprouting,
			// the dataset that was wrapped.
			PRoutingEntity proutend = new PRoutingEntity(newprouting);
            
			UserContextHelper.TransUserContext(this, proutend.InstancePRouting);
			proutend.CommonItem.SetDefaultValue();

			return newprouting;
		}
		//UpdVersionEndDateByAdd
		public int UpdVersionEndDateByAdd(int partId, DateTime effDate)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			DACStdPRouting dacStdPRouting = new DACStdPRouting();
			UserContextHelper.TransUserContext(this, dacStdPRouting);
			//首先找到该物料上个生效的工艺路线
			int prid = dao.GetLastVersionPRoutingIdByPartId(partId, effDate);
			Trace.Write("UpdVersionEndDateByAdd_BomId = " + prid.ToString(), "Info");
			// When an earlier version exists, its end date becomes effDate. If that update touches
			// zero rows, the method returns 0 at once and skips the second step.
			if (prid > 0)
			{
				int result = dao.UpdVersionEndDateByPRoutingId(prid, effDate);
				if (result == 0)
					return 0;
				else
					Trace.Write("UpdVersionEndDateByBomId " + result.ToString() + " Row Effected", "Info");
			}
			// prid is reused for the routing GetIdByDate finds at effDate. DateTime.MinValue from
			// GetNextVersionEffDateByPartId means there is no later version, and in that case the
			// end date is left alone. For example, with versions effective on days 1 and 20 and a
			// new one added on day 10, the day-1 version ends on day 10 and the new one ends on
			// day 20.
			prid = dacStdPRouting.GetIdByDate(partId, effDate);
			DateTime endDate = dao.GetNextVersionEffDateByPartId(partId, effDate);
			if (!Equals(endDate, DateTime.MinValue))
			{
				Trace.Write("GetNextVersionEffDateByPartId_EffDate =  " + endDate.ToString(), "Info");
				int result = dao.UpdVersionEndDateByPRoutingId(prid, endDate);
				if (result == 0)
					return 0;
				else
					Trace.Write("UpdVersionEndDateByPRoutingId " + result.ToString() + " Row Effected", "Info");
			}
			// 1 means that every update attempted touched at least one row, or that no update was
			// needed.
			return 1;
		}

		//UpdVersionEndDateByDel
		public int UpdVersionEndDateByDel(int partId, DateTime effDate)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			//首先找此物料在该生效日期上个有效期的工艺路线
			int prid = dao.GetLastVersionPRoutingIdByPartId(partId, effDate);
			//再找该物料在该生效日期下个有效日期
			DateTime enddate = dao.GetNextVersionEffDateByPartId(partId, effDate);
			// Both a previous routing and a later effective date are required. The previous
			// version's end date is then set to the later version's effective date and the update
			// count is returned; otherwise the method returns 0 without updating.
			if (!Equals(enddate, DateTime.MinValue) && prid > 0)
			{
				return dao.UpdVersionEndDateByPRoutingId(prid, enddate);
			}
			return 0;
		}
		//DeleteSharingPRouting
		public int DeleteSharingPRouting(int pRoutingId)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.DeleteSharingPRouting(pRoutingId);
		}
		//DeleteCommonPRouting
		public int DeleteCommonPRouting(int pRoutingId, int shpartid, int partid)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.DeleteCommonPRouting(pRoutingId, shpartid, partid);
		}
		//AddSharingPRouting
		public int AddSharingPRouting(int pRoutingId)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.AddSharingPRouting(pRoutingId);
		}
		//CreateTmpTableSharingPRouting
		public bool CreateTmpTableSharingPRouting()
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.CreateTmpTableSharingPRouting();
		}
		//CreateTmpTableBFAllocate
		public bool CreateTmpTableBFAllocate()
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.CreateTmpTableBFAllocate();
		}
		//OpTransformDCL
		public DataSet OpTransformDCL(int Id)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.OpTransformDCL(Id);
		}
		//GetOrderDataByMoDId
		public DataSet GetOrderDataByMoDId(int Id)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.GetOrderDataByMoDId(Id);
		}
		//GetAuxDataByMoRoutingDId
		public DataSet GetAuxDataByMoRoutingDId(int Id)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.GetAuxDataByMoRoutingDId(Id);
		}
		//GetDeleteFlagFromOrder
		public DataSet GetDeleteFlagFromOrder(int Id)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.GetDeleteFlagFromOrder(Id);
		}
		//GetApplyDataByApplyDId
		public DataSet GetApplyDataByApplyDId(int Id)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.GetApplyDataByApplyDId(Id);
		}
		//CanDeleteByOrder
		public bool CanDeleteByOrder(int moDId, string opSeq)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.CanDeleteByOrder(moDId, opSeq);
		}
		//UpdAllocateOpSeq
		public bool UpdAllocateOpSeq(int moDId)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			// Unlike most methods here, success is a data-access return of exactly 0, which maps
			// to true.
			return dao.UpdAllocateOpSeq(moDId)==0;
		}
		//UpdOpSeqQtyByMoDIdType
		public bool UpdOpSeqQtyByMoDIdType(int moDId, decimal moQty, int type)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			string opSeq = dao.GetMinSeq(moDId);
			// This is the same flow as UpdOpSeqQtyByMo, including the 1019998 code check, except
			// that the caller supplies type instead of the fixed 1.
			int count = dao.UpdOpSeqQtyByMo(moDId, opSeq, moQty, type);
			if (count == 1019998)
				throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013043"));
			if (count >= 0)
				return true;
			else
				return false;
		}
		//UpdMoRoutingDate
		public bool UpdMoRoutingDate(int type, int moRoutingId, DateTime Date)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			// type 1 updates the start date, and any other value updates the due date.
			if (type == 1)
			{
				return dao.UpdMoRoutingStartDate(moRoutingId, Date);
			}
			else
			{
				return dao.UpdMoRoutingDueDate(moRoutingId, Date);
			}
		}
        //GetMoRoutings
        public DataSet GetMoRoutings(System.Collections.Hashtable con)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            DataSet dst = new DataSet();
            int result = dao.GetMoRoutings(dst, con);
            // A result below 1 yields null rather than an empty DataSet, so callers must check for
            // null.
            if (result < 1)
            {
                return null;
            }
            return dst;
        }
        //GetWorkHrNoteDetailsFromOpTransForms
        public DataSet GetWorkHrNoteDetailsFromOpTransForms(System.Collections.Hashtable con)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            DataSet dsRes = dao.GetWorkHrNoteDetailsFromOpTransForms(con);
            // A null DataSet from the data-access call is raised as resource U8.SFC.1019998
            // instead of being returned.
            if (dsRes == null)
                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1019998"));
            return dsRes;
        }
        //UpdWorkHrIdToOptransForm
        public bool UpdWorkHrIdToOptransForm(int id, string ids, int idcount)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.UpdWorkHrIdToOptransForm(id, ids,idcount);
        }
        //SetWorkHrIdFromWorkHrNote
        public bool SetWorkHrIdFromWorkHrNote(int id)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.SetWorkHrIdFromWorkHrNote(id);
        }


		//UpdBFedFlag
		public bool UpdBFedFlag(int TransformId)
		{
			DACSfcProcess dao = new DACSfcProcess();
			UserContextHelper.TransUserContext(this, dao);
			return dao.UpdBFedFlag(TransformId);
		}
        #region 增加权限判断
        //IsMoExistsByAuthForSF
        public bool IsMoExistsByAuthForSF(int modid)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.IsMoExistsByAuthForSF(modid);
        }
        //IsMoRoutingIdExistsByAuth
        public bool IsMoRoutingIdExistsByAuth(int moroutingid)
        {
            // This check uses DACMoRouting's IsIdExistByAuth rather than DACSfcProcess, but it
            // follows the same context-transfer pattern.
            DACMoRouting dao = new DACMoRouting();
            UserContextHelper.TransUserContext(this, dao);
            return dao.IsIdExistByAuth(moroutingid);
        }
        #endregion
        public bool CanDeleteByHYOrder(int moRDId)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.CanDeleteByHYOrder(moRDId);
        }
        //ExistsSTOrderByMoDId
        public bool ExistsSTOrderByMoDId(int moDId)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.ExistsSTOrderByMoDId(moDId);
        }
        //GetWorkHrNoteIdsByMoRoutingId
        public DataSet GetWorkHrNoteIdsByMoRoutingId(int Id)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.GetWorkHrNoteIdsByMoRoutingId(Id);
        }
        //GetTransformIdsByMoRoutingId
        public DataSet GetTransformIdsByMoRoutingId(int Id)
        {
            DACSfcProcess dao = new DACSfcProcess();
            UserContextHelper.TransUserContext(this, dao);
            return dao.GetTransformIdsByMoRoutingId(Id);
        }
	}
}
