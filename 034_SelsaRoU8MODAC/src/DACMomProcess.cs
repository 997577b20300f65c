/*
 * Builds named parameter sets for MO order operations and runs them as named commands or stored
 * procedures through the inherited DACObject helpers _ExecuteNonQuery, _ExecuteScalar, _Fill and
 * _Persist, almost all in the "MO" module's "SQLCMomProcess" group. The modifying user, operation
 * date and account id come from the inherited _ContextHelper, and data-authorisation filter
 * strings come from _AddDataAuthControlParams, so results depend on the login context this object
 * carries. Each method creates its own ExecuteParameters and keeps nothing between calls; the only
 * shared state is the database and any DataSet the caller passes in, such as the "NetDemand" table
 * that GetATONetDemand fills and ATONetDemandSave writes back. Integer results follow different
 * conventions: some methods treat a value of at least 1 as success, others treat exactly 0 as
 * success, and some hand the raw value back to the caller.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.DAC;

using System.Data;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNORENCommon.DAC;

namespace SelsaRo.U8.MO.DAC
{
	/// <summary>
	/// Declares no fields of its own, so two calls on one instance share nothing but the inherited
	/// context; any ordering between methods matters only through what earlier commands have left
	/// in the database or in a caller's DataSet.
	/// </summary>
	public class DACMomProcess : DACObject
	{
		/// <summary>
		/// 根据销售订单表头id获取销售订单id
		/// </summary>
		/// <param name="sodid"></param>
		/// <returns></returns>
		public Int32 GetSoIdBySoDId(Int32 sodid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();			
			pExecutePar.Add("@SoDId", sodid);
			// The scalar is looked up by module, group and command name. A null result, meaning no
			// value came back, maps to -1 so callers can test for a negative id; a DBNull value
			// does not match this check and reaches Convert.ToInt32, which throws
			// InvalidCastException for it.
			object obj = _ExecuteScalar("MO", "SQLCMomProcess", "GetSoIdBySoDId", EnumSqlFunctionType.SELECT, pExecutePar);
			if(obj == null)
				return -1;
			return Convert.ToInt32(obj);
		}
		/// <summary>
		/// 更新数据表MOMain的sfc标识
		/// </summary>
		/// <param name="modid">要更新的sfc控制记录的key</param>
		/// <param name="flagval">新的sfc控制标志值</param>
		/// <returns></returns>
		public bool UpdSfcFlag(Int32 modid, Int32 flagval)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@MoDId", modid);
			pExecutePar.Add("@FlagVal", flagval);
			// The count from _ExecuteNonQuery is read as rows affected: 0 means the update matched
			// no row and false is reported, while 1 or more reports true.
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdSfcFlag", pExecutePar);
			if(tmpInt < 1) 
				return false;
			return true;
		}
		/// <summary>
		/// 根据MoDId删除生产订单子表MoAllocate
		/// </summary>
		/// <param name="modid"></param>
		/// <returns></returns>
		public bool DelMoallocateByMoDId(Int32 modid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@MoDId", modid);
			// The count is discarded, so true comes back whether zero or many allocation rows were
			// removed; only an exception from the call signals failure.
			base._ExecuteNonQuery("MO", "SQLCMomProcess", "DelMoallocateByMoDId", pExecutePar);
			return true;
		}
		/// <summary>
		/// 生产订单审核操作MO
		/// </summary>
		/// <param name="dataAuthControl"></param>
		/// <param name="modid"></param>
		/// <returns></returns>
		public bool MOReleaseProcess(bool dataAuthControl, int modid, int verifyState, string ufts)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string strUserAuth = "", strDptAuth = "";
			//数据
			pExecutePar.Add("@MoDId", modid);
			// The modifier and the modify date come from the caller context rather than from
			// arguments, so the stored audit values belong to whoever owns this object's context
			// at call time.
			string userId = _ContextHelper.UserId;
			DateTime setTime = _ContextHelper.OperDate;
							
			pExecutePar.Add("@ModifyUser", userId);
			pExecutePar.Add("@ModifyDate", setTime);
			pExecutePar.Add("@Ufts", ufts);
			pExecutePar.Add("@v_str1", strUserAuth);
			pExecutePar.Add("@v_str2", strDptAuth);
			pExecutePar.Add("@v_verifyState", verifyState);

			// Runs as a stored procedure (DBSP) and reports false for any result below 1. Several
			// update methods further down treat only 0 as success instead, so a caller must check
			// which convention each method uses before testing its result.
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "MOReleaseProcess", EnumSqlFunctionType.DBSP, pExecutePar);
			if(tmpInt < 1) 
				return false;
			return true;
		}
		/// <summary>
		/// 弃审检查MO
		/// </summary>
		/// <param name="dataAuthControl"></param>
		/// <param name="modid"></param>
		/// <returns></returns>
		public bool MOUnReleaseProcess(bool dataAuthControl, int modid, int verifyState)
		{
			string strUserAuth = "", strDptAuth = "";
			ExecuteParameters pExecutePar = new ExecuteParameters();
			//数据
			pExecutePar.Add("@MoDId", modid);
			// The parameters are added in a different order from MOReleaseProcess; they are
			// matched by name, so the order of the Add calls does not change what the procedure
			// receives.
			pExecutePar.Add("@v_verifyState", verifyState);
			string userId = _ContextHelper.UserId;
			DateTime setTime = _ContextHelper.OperDate;
			pExecutePar.Add("@ModifyUser", userId);
			pExecutePar.Add("@ModifyDate", setTime);
			pExecutePar.Add("@v_str1", strUserAuth);
			pExecutePar.Add("@v_str2", strDptAuth);

			// Same convention as the release call: a result of at least 1 is success, 0 or a
			// negative value is failure.
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "MOUnReleaseProcess", EnumSqlFunctionType.DBSP, pExecutePar);
			if(tmpInt < 1) 
				return false;
			return true;
		}
		/// <summary>
		/// 生产订单弃审检查MO
		/// </summary>
		/// <returns></returns>
		public bool MOUnReleaseEnable(int modid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@MoDId",modid);
			// The cast unboxes the scalar directly, so the command must return a non-null Int32: a
			// null result raises NullReferenceException and any other boxed numeric type raises
			// InvalidCastException. The test runs the other way from the update methods: a count
			// of 0 returns true and any positive count returns false.
			int tmpInt = (int)this._ExecuteScalar("MO", "SQLCMomProcess", "MOUnReleaseEnable", pExecutePar);
			if(tmpInt < 1)
				return true;
			return false;
		}
		/// <summary>
		/// 生产订单关闭MO
		/// </summary>
		/// <param name="dataAuthControl"></param>
		/// <param name="modid"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public bool MOCloseProcess(bool dataAuthControl, int modid, DateTime date)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string strUserAuth="", strDptAuth="";
			//数据
			pExecutePar.Add("@MoDId",modid);
			// The close date is the caller's argument while @ModifyDate is the context operation
			// date, so the two values can differ in one call.
			pExecutePar.Add("@ClsDate",date);
			string userId = _ContextHelper.UserId;
			DateTime setTime = _ContextHelper.OperDate;
			pExecutePar.Add("@ModifyUser",userId);
			pExecutePar.Add("@ModifyDate",setTime);
			
			pExecutePar.Add("@v_str1",strUserAuth);
			pExecutePar.Add("@v_str2",strDptAuth);
			
			// A result below 1 reports false; the per-order close and unclose methods share this
			// convention with release and unrelease.
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "MOCloseProcess",EnumSqlFunctionType.DBSP,pExecutePar);
			if(tmpInt < 1) 
				return false;
			return true;
		}
		/// <summary>
		/// 生产订单反关闭MO
		/// </summary>
		/// <param name="dataAuthControl"></param>
		/// <param name="modid"></param>
		/// <returns></returns>
		public bool MOUnCloseProcess(bool dataAuthControl, int modid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string strUserAuth="", strDptAuth="";
			//数据
			pExecutePar.Add("@MoDId",modid);
			string userId = _ContextHelper.UserId;
			DateTime setTime = _ContextHelper.OperDate;
			pExecutePar.Add("@ModifyUser",userId);
			pExecutePar.Add("@ModifyDate",setTime);
			
			pExecutePar.Add("@v_str1",strUserAuth);
			pExecutePar.Add("@v_str2",strDptAuth);
			
			// Takes no date from the caller: only the order key, the context user and operation
			// date, and the two filter strings are sent.
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "MOUnCloseProcess",EnumSqlFunctionType.DBSP, pExecutePar);
			if(tmpInt < 1) 
				return false;
			return true;
		}
		/// <summary>
		/// 根据指定生产订单表体子表的日期维护对应的MOComponent子表的对应日期
		/// </summary>
		/// <param name="modid"></param>
		/// <returns></returns>
		public bool UpdComponentDemDateBySfc(Int32 modid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_MoDId",modid);
			// The key goes in as @v_MoDId here, not @MoDId, because each command declares its own
			// parameter names; a name that does not match the command's definition would not reach
			// it.
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdComponentDemDateBySfc",EnumSqlFunctionType.DBSP, pExecutePar);
			if(tmpInt < 1) 
				return false;
			return true;
		}
		/// <summary>
		/// 根据数量变化量，保证MOComponent的数量符合正确的对应关系
		/// </summary>
		/// <param name="modid"></param>
		/// <param name="newqty"></param>
		/// <param name="oldqty"></param>
		/// <returns></returns>
		public bool UpdComponentQty(Int32 modid, decimal newqty, decimal oldqty, int scale, int auxscale)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@MoDId", modid);
			pExecutePar.Add("@NewQty", newqty);
			pExecutePar.Add("@OldQty", oldqty);
			pExecutePar.Add("@Scale", scale);
			pExecutePar.Add("@AuxScale", auxscale);
			// Both quantities are sent together with the two scale values, and the count is
			// ignored, so the method returns true even when no component row was touched.
			_ExecuteNonQuery("MO", "SQLCMomProcess", "UpdComponentQty",pExecutePar);
			return true;
		}
		/// <summary>
		/// 根据指定的工序，更新对应工序的时间区间，若超覆盖父表的区间外，则同时更新父表的时间
		/// </summary>
		/// <param name="moRoutingId"></param>
		/// <param name="ufts"></param>
		/// <returns></returns>
		public bool UpdMoDateBySfc(int moRoutingId, string ufts)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string userId = _ContextHelper.UserId;
			DateTime setTime = _ContextHelper.OperDate;
			pExecutePar.Add("@v_moroutingid",moRoutingId);
			pExecutePar.Add("@v_Ufts", ufts);
			pExecutePar.Add("@ModifyUser", userId);
			pExecutePar.Add("@ModifyDate", setTime);
			// This procedure signals success with 0: any non-zero result, positive or negative, is
			// reported as false, the opposite of the release and close methods above.
			int tmpint = _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdMoDateBySfc",EnumSqlFunctionType.DBSP, pExecutePar);
			if(tmpint != 0) 
				return false;
			return true;
		}
		/// <summary>
		/// 生产订单删除
		/// </summary>
		/// <param name="dataAuthControl"></param>
		/// <param name="modid"></param>
		/// <param name="date"></param>
		public int MODeleteProcess(bool dataAuthControl, int modid, DateTime date, string ufts)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string strUserAuth="", strDptAuth="";
			string userId = _ContextHelper.UserId;
			//数据
			pExecutePar.Add("@MoDId",modid);
			// The date argument fills @ModifyDate directly instead of the context operation date
			// used by the other order actions, and the procedure's integer is returned unchanged
			// for the caller to interpret.
			pExecutePar.Add("@ModifyDate",date);
			pExecutePar.Add("@ModifyUser",userId);
			pExecutePar.Add("@v_str1",strUserAuth);
			pExecutePar.Add("@v_str2",strDptAuth);
			pExecutePar.Add("@v_Ufts",ufts);

			return _ExecuteNonQuery("MO", "SQLCMomProcess", "MODeleteProcess",EnumSqlFunctionType.DBSP, pExecutePar);
		}
		/// <summary>
		/// 根据生产订单主表id生成指定的明细表子表
		/// </summary>
		/// <param name="moDId">生产订单主表id</param>
		/// <returns></returns>
		public int  GenMoAllocate(Int32 moDId)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_modid", moDId);
			// Returns the procedure's integer unchanged; the parameterless GenMoAllocate further
			// down runs the same command with no @v_modid at all.
			return _ExecuteNonQuery("MO", "SQLCMomProcess", "GenMoAllocate",EnumSqlFunctionType.DBSP,pExecutePar);
		}

		/// <summary>
		/// Runs InsMoAllocate for one order detail with a detail count; the single-argument
		/// InsMoAllocate further down runs the same command with only the count, leaving the choice
		/// of rows to the command.
		/// </summary>
		public int InsMoAllocate(Int32 moDId, Int32 detailCnt)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_modid", moDId);
			pExecutePar.Add("@v_detailcount", detailCnt);
			return _ExecuteNonQuery("MO", "SQLCMomProcess", "InsMoAllocate",EnumSqlFunctionType.DBSP,pExecutePar);
		}

		/// <summary>
		/// 根据指定的数据更新操作类型更新MOAllocate的量
		/// </summary>
		/// <param name="moDId"></param>
		public bool UpdMoAllocate(Int32 moDId)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_modid", moDId);
			
			int tmpint = _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdMoAllocate",EnumSqlFunctionType.DBSP,pExecutePar);
			// Success is exactly 0, as in UpdMoDateBySfc; a caller that tests for a positive count
			// here would read every success as failure.
			if(tmpint != 0) 
				return false;
			return true;
		}
		/// <summary>
		/// 根据ModId获得MO,MOAllocate
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="moDId"></param>
		/// <returns></returns>
		public int GetMOProcessBaseData(DataSet ds, int moDId)
		{
			int RowCnt = -1;			
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@MoDId", moDId);
			// Fills the "MOProcessBaseData" table of the supplied DataSet and returns the row
			// count from _Fill. This overload uses the command name with the _WF suffix, while the
			// filter-based overloads run plain GetMOProcessBaseData into the same table name.
			RowCnt = _Fill(ds, "MOProcessBaseData", "MO", "SQLCMomProcess", "GetMOProcessBaseData_WF", EnumSqlFunctionType.SELECT, pExecutePar);
			return RowCnt;
		}
		/// <summary>
		/// 根据参数获得MO,MOAllocate
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public int GetMOProcessBaseData(DataSet ds, Hashtable args)
		{
			int RowCnt = -1;			
			SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
			// Status must be an int[] with at least four entries: a missing key gives null and
			// indexing it throws NullReferenceException, a shorter array throws
			// IndexOutOfRangeException. The other keys are forgiving, because Convert.ToString of
			// a missing key gives an empty string, Convert.ToInt32 gives 0 and Convert.ToDateTime
			// gives DateTime.MinValue.
			int[] status = (int[])args["Status"];
			pExecutePar.Add("@Status1", status[0]);
			pExecutePar.Add("@Status2", status[1]);
			pExecutePar.Add("@Status3", status[2]);
			pExecutePar.Add("@Status4", status[3]);
			pExecutePar.Add("@SCode", Convert.ToString(args["SCode"]));
			pExecutePar.Add("@ECode", Convert.ToString(args["ECode"]));
			pExecutePar.Add("@SDate", Convert.ToDateTime(args["SDate"]));
			pExecutePar.Add("@EDate", Convert.ToDateTime(args["EDate"]));
			pExecutePar.Add("@SDept", Convert.ToString(args["SDepCode"]));
			pExecutePar.Add("@EDept", Convert.ToString(args["EDepCode"]));
			pExecutePar.Add("@SProLine", Convert.ToString(args["SProLine"]));
			pExecutePar.Add("@EProLine", Convert.ToString(args["EProLine"]));
			pExecutePar.Add("@SMoCode", Convert.ToString(args["SMoCode"]));
			pExecutePar.Add("@EMoCode", Convert.ToString(args["EMoCode"]));
			pExecutePar.Add("@SMoTypeCode", Convert.ToString(args["SMoTypeCode"]));
			pExecutePar.Add("@EMoTypeCode", Convert.ToString(args["EMoTypeCode"]));
			pExecutePar.Add("@SSoCode", Convert.ToString(args["SSoCode"]));
			pExecutePar.Add("@ESoCode", Convert.ToString(args["ESoCode"]));
			pExecutePar.Add("@SExCode", Convert.ToString(args["SExCode"]));
			pExecutePar.Add("@EExCode", Convert.ToString(args["EExCode"]));
			pExecutePar.Add("@SReasonCode", Convert.ToString(args["SReasonCode"]));
			pExecutePar.Add("@EReasonCode", Convert.ToString(args["EReasonCode"]));
			pExecutePar.Add("@SAllCode", Convert.ToString(args["SAllCode"]));
			pExecutePar.Add("@EAllCode", Convert.ToString(args["EAllCode"]));
			pExecutePar.Add("@SDueDate", Convert.ToDateTime(args["SDueDate"]));
			pExecutePar.Add("@EDueDate", Convert.ToDateTime(args["EDueDate"]));
			pExecutePar.Add("@AuditStatus", Convert.ToInt32(args["AuditStatus"]));
			pExecutePar.Add("@SSortSeq", Convert.ToInt32(args["SSortSeq"]));
			pExecutePar.Add("@ESortSeq", Convert.ToInt32(args["ESortSeq"]));
			pExecutePar.Add("@SSoSeq", Convert.ToInt32(args["SSoSeq"]));
			pExecutePar.Add("@ESoSeq", Convert.ToInt32(args["ESoSeq"]));
			pExecutePar.Add("@SExSeq", Convert.ToInt32(args["SExSeq"]));
			pExecutePar.Add("@EExSeq", Convert.ToInt32(args["EExSeq"]));
			// MoClass expands into three class slots. 0 selects all three, giving {1,2,3}; a value
			// k from 1 to 3 sets only slot k-1 to k, so 2 gives {0,2,0} with the unused slots left
			// at 0. Any other value indexes outside the array: 4 reaches arry[3] and -1 reaches
			// arry[-2], both throwing IndexOutOfRangeException.
			int[] arry = new int[3];
			int classtmp = Convert.ToInt32(args["MoClass"]);
			if (classtmp==0)
			{
				arry[0] = 1;
				arry[1] = 2;
				arry[2] = 3;
			}
			else
				arry[classtmp-1] = classtmp;

			pExecutePar.Add("@Moclass1", arry[0]);
			pExecutePar.Add("@Moclass2", arry[1]);
			pExecutePar.Add("@Moclass3", arry[2]);
			try
			{
				// Any failure from _Fill goes straight back to the caller, so RowCnt is returned
				// only when the fill succeeded.
				RowCnt = _Fill(ds, "MOProcessBaseData", "MO", "SQLCMomProcess", "GetMOProcessBaseData", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.SELECT, pExecutePar);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RowCnt;
		}
		/// <summary>
		/// 获取生产订单关闭数据信息
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="Ids"></param>
		/// <returns></returns>
		public int GetMOProcessCLSData(DataSet ds, int[] Ids)
		{
			int RowCnt = -1;
			int len;
			string idstr = "";
			Hashtable argsHashtable = new Hashtable();
			// The ids are joined into one parenthesised string. For Ids {5, 8, 13} the loop yields
			// "5,8,13" and the stored entry is "(5,8,13)"; an empty array becomes "(0)", so the
			// value never has empty parentheses. A null array throws at Ids.Length.
			len = Ids.Length;
			if(len>0)
			{
				idstr = Ids[0].ToString();
				for(int i=1;i<len;i++)
					idstr += "," + Ids[i].ToString();
			}
			else
				idstr = "0";
			argsHashtable.Add("Ids","("+idstr+")");
			// No SQL parameters are added; the id list reaches the command only through the extra
			// Hashtable argument of _Fill, under the key "Ids".
			SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
			try
			{
				RowCnt = _Fill(ds, "MOCLSData", "MO", "SQLCMomProcess", "GetMOProcessCLSData", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.SELECT, pExecutePar, argsHashtable);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RowCnt;
		}
		/// <summary>
		/// 获取生产订单领用退料数据信息
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="Ids"></param>
		/// <param name="scale"></param>
		/// <returns></returns>
		public int GetMOProcessDCLData(DataSet ds, int[] Ids,int scale)
		{
			int RowCnt = -1;
			int len;
			string idstr = "";
			Hashtable argsHashtable = new Hashtable();
			// Builds the id list exactly as GetMOProcessCLSData does, including "(0)" for an empty
			// array.
			len = Ids.Length;
			if(len>0)
			{
				idstr = Ids[0].ToString();
				for(int i=1;i<len;i++)
					idstr += "," + Ids[i].ToString();
			}
			else
				idstr = "0";
			argsHashtable.Add("Ids","("+idstr+")");
			// A separate DACSystem is given this object's user context before its lookup, so the
			// user-name query runs under the same login; a null name is sent as an empty string,
			// together with the scale and the context operation date.
			DACSystem dacSys=new DACSystem();
			UserContextHelper.TransUserContext(this, dacSys);
			string username = dacSys.GetUserName(base._ContextHelper.UserId);
			if (username == null)
				username = "";
			SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
			pExecutePar.Add("@Scale", scale);
			pExecutePar.Add("@Date", base._ContextHelper.OperDate);
			pExecutePar.Add("@User", username);
			try
			{
				RowCnt = _Fill(ds, "MODCLData", "MO", "SQLCMomProcess", "GetMOProcessDCLData", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.SELECT, pExecutePar, argsHashtable);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RowCnt;
		}

		/// <summary>
		/// 根据指定生产订单表体子表的数量维护对应的MOComponent子表的对应数量
		/// (投放一半<1/3)
		/// </summary>
		/// <param name="moDId"></param>
		/// <param name="opSeq"></param>
		/// <returns></returns>
		public Int32 UpdComponentQtyBySfc(Int32 moDId,string opSeq)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			// The account id is taken from the context rather than an argument, and the operation
			// sequence is passed as a string.
			pExecutePar.Add("@v_accid", base._ContextHelper.UserAccountId);
			pExecutePar.Add("@v_modid", moDId);
			pExecutePar.Add("@v_opseq", opSeq);
			return _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdComponentQtyBySfc",EnumSqlFunctionType.DBSP, pExecutePar);
		}

		/// <summary>
		/// 根据指定的数据更新操作类型更新MO的量
		/// </summary>
		/// <param name="type">
		/// 1.增加已入库数量
		/// 2.减少已入库数量
		/// 3.增加已领用数量
		/// 4.减少已领用数量
		/// 5.增加已退料数量
		/// 6.减少已退料数量		22.增加已委外数量
		/// 7.增加已检验数量		23.减少已委外数量
		/// 8.减少已检验数量		24.计算已委外数量按备料
		/// 9.增加已合格数量		25.计算已委外数量按配色
		/// 10.减少已检合格数量		26.减少已领用数量按件
		/// 11.增加已不良证生产数量
		/// 12.减少已不良证生产数量
		/// 13.增加已不良垫次生产数量
		/// 14.减少已不良垫次生产数量
		/// 15.增加已不良次品生产数量
		/// 16.减少已不良次品生产数量
		/// 17.增加已不良返修生产数量
		/// 18.减少已不良返修生产数量
		/// 19.增加已不良照常收货生产数量
		/// 20.减少已不良照常收货生产数量
		/// 21.维护MO的状态为未审核状态(暂时没有使用)
		/// </param>
		/// <param name="moDId"></param>
		/// <param name="qty"></param>
		public bool UpdMoDclQty(Int32 type, Int32 moDId, decimal qty, bool chkstatus, string ufts)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_type", type);
			pExecutePar.Add("@v_modid", moDId);
			pExecutePar.Add("@v_qty", qty);
			// chkstatus is sent as a bool alongside the type code, quantity and ufts; success is
			// exactly 0, and any other result is reported as false.
			pExecutePar.Add("@v_ischkstatus", chkstatus);
			pExecutePar.Add("@v_ufts", ufts);
			int	tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdMoDclQty",EnumSqlFunctionType.DBSP,pExecutePar);
			if(tmpInt != 0) 
				return false;
			return true;
		}

		/// <summary>
		/// 根据指定的数据更新操作类型更新MO的量
		/// </summary>
		/// <param name="type">
		/// 1.增加已入库数量
		/// 2.减少已入库数量
		/// 3.增加已领用数量
		/// 4.减少已领用数量
		/// 5.增加已退料数量
		/// 6.减少已退料数量0		22.增加已委外数量
		/// 7.增加已检验数量		23.减少已委外数量
		/// 8.减少已检验数量		24.计算已委外数量按备料
		/// 9.增加已合格数量		25.计算已委外数量按配色
		/// 10.减少已检合格数量		26.减少已领用数量按件
		/// 11.增加已不良证生产数量
		/// 12.减少已不良证生产数量
		/// 13.增加已不良垫次生产数量
		/// 14.减少已不良垫次生产数量
		/// 15.增加已不良次品生产数量
		/// 16.减少已不良次品生产数量
		/// 17.增加已不良返修生产数量
		/// 18.减少已不良返修生产数量
		/// 19.增加已不良照常收货生产数量
		/// 20.减少已不良照常收货生产数量
		/// </param>
		/// <param name="allocateId"></param>
		/// <param name="qty"></param>
		public bool UpdAllocateDclQty(Int32 type,Int32 allocateId, decimal qty, bool chkstatus, string ufts)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_type", type);
			pExecutePar.Add("@v_allocateid", allocateId);
			pExecutePar.Add("@v_qty", qty);
			pExecutePar.Add("@v_ischkstatus", chkstatus);
			pExecutePar.Add("@v_ufts", ufts);
			// Same type codes and 0-means-success convention as UpdMoDclQty, but the row is chosen
			// by an allocation id instead of an order detail id.
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdAllocateDclQty",EnumSqlFunctionType.DBSP,pExecutePar);
			if(tmpInt != 0) 
				return false;
			return true;
		}
		public bool UpdDocNo(int moid, string docno)
		{
			ExecuteParameters prmSet = new ExecuteParameters();
			prmSet.Add("@MoId",moid);
			prmSet.Add("@MoCode",docno);
			int cnt = _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdDocNo", prmSet);
			if(cnt<1)
				return false;
			return true;
		}
		/// <summary>
		/// Fills a "NetDemand" table in doObj from seven filter values and returns the row count;
		/// ATONetDemandSave persists that same table name, so a DataSet filled here can be edited
		/// and then handed to it.
		/// </summary>
		public Int32 GetATONetDemand(DataSet doObj,Int32 moDId,bool isDel,Int32 partId,
			DateTime dueDate, byte soType, Int32 soDId, bool isFromOrd)
		{
			ExecuteParameters prmSet = new ExecuteParameters();
			prmSet.Add("@MoDId",moDId);
			prmSet.Add("@IsDel",isDel);
			prmSet.Add("@PartId",partId);
			prmSet.Add("@DueDate",dueDate);
			prmSet.Add("@SoType",soType);
			prmSet.Add("@SoDId",soDId);
			prmSet.Add("@OrdFlag",isFromOrd);
			Int32 cnt = _Fill(doObj,"NetDemand","MO","SQLCMomProcess",
				"GetATONetDemand",EnumSqlFunctionType.SELECT,prmSet);
			return cnt;
		}

		/// <summary>
		/// Persists the "NetDemand" rows of doObj with the INSERT function type and no extra
		/// parameters, so every value written comes from the DataSet rows.
		/// </summary>
		public Int32 ATONetDemandSave(DataSet doObj)
		{
			return _Persist(doObj,"NetDemand","MO","SQLCMomProcess","ATONetDemandSave",SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.INSERT,null);
		}

		/// <summary>
		/// Unlike the rest of the class, this runs a command from the "MPS" module's
		/// "SQLCMpsProcess" group, keyed by a plan code string; false when no row was updated.
		/// </summary>
		public bool UpdCrdQty(string planCode, decimal qty, string ufts)
		{
			ExecuteParameters prmSet = new ExecuteParameters();
			prmSet.Add("@PlanCode",planCode);
			prmSet.Add("@Qty",qty);
			prmSet.Add("@Ufts",ufts);
			int cnt = _ExecuteNonQuery("MPS", "SQLCMpsProcess", "UpdCrdQty", prmSet);
			if(cnt<1)
				return false;
			return true;
		}
		public int GenMoAllocateByAuto(Int32 moId,out Int32 moDId)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_moid", moId);
			pExecutePar.Add("@v_modid", 0);
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "GenMoAllocateByAuto",EnumSqlFunctionType.DBSP,pExecutePar);
			moDId = Convert.ToInt32(pExecutePar["@v_modid"]);
			return tmpInt;
		}

		public int InsMoAllocateByAuto(Int32 moId, Int32 detailCnt)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_moid",moId);
			pExecutePar.Add("@v_detailcount", detailCnt);
			return _ExecuteNonQuery("MO", "SQLCMomProcess", "InsMoAllocateByAuto",EnumSqlFunctionType.DBSP,pExecutePar);
		}

		/// <summary>
		/// Reads one work centre by id from the "SF" module's "SQLCWorkCenter" group, using the
		/// RETRIEVE function type, into a "WorkCenter" table, and returns the row count.
		/// </summary>
		public int RetrieveWorkCenterById(DataSet doObj,int id)
		{
			ExecuteParameters prmSet = new ExecuteParameters();
			prmSet.Add("@WcId",id);
			return _Fill(doObj,"WorkCenter","SF","SQLCWorkCenter","WorkCenter",SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.RETRIEVE ,prmSet);
		}
		//做页面按钮控制显示用
		///<summary>
		///当modid对应的数据没过查询过滤权限时则不能显示相应的按钮
		///</summary>
		///<param>
		///1:生产订单中的审核,弃审,关闭,反关闭
		///2:生产订单中的删除
		///3:计划订单转生产订单中的审核，弃审
		///4:销售订单转生产订单中的审核，弃审
		///5:工单完工入库中的不良信息按钮
		///</param>
		public int IsMoExistsByAuth(int type,int modid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			System.Collections.Hashtable pubHash = null;
			System.Collections.Hashtable pubHash1 = null;
			
			// The type picks the control type for the user filter: 1 gives OperAudit, 2 CantAudit,
			// 3 or 4 DataEdit, and 5 DataLeaf. Any other type leaves pubHash null, so the user
			// filter is sent as an empty string.
			if(type == 1)
			{
				pubHash = base._AddDataAuthControlParams(pubHash, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.OperAudit);
			}
				else if(type ==2)
			{
				pubHash = base._AddDataAuthControlParams(pubHash, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.CantAudit);
			}
				else if((type ==3)||(type ==4))
			{
				pubHash = base._AddDataAuthControlParams(pubHash, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.DataEdit);
			}
			else if(type == 5)
			{
			pubHash = base._AddDataAuthControlParams(pubHash, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.DataLeaf);
			}
			// The department filter always uses DataLeaf whatever the type, so only the user part
			// varies; User is read from the first table and Department from the second.
			pubHash1 = base._AddDataAuthControlParams(pubHash1, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.DataLeaf);
			string AuthUser="";
			string AuthDept="";
			if(pubHash!=null)
			{
				AuthUser=Convert.ToString(pubHash["User"]);
			}
			if(pubHash1!=null)
			{
					AuthDept=Convert.ToString(pubHash1["Department"]);
			}
			pExecutePar.Add("@MoDId",modid);
			pExecutePar.Add("@v_str1",AuthUser);
			pExecutePar.Add("@v_str2",AuthDept);
			// The procedure's integer is returned unchanged; IsMoExistsByAuthForSF runs the same
			// command and treats a result above 0 as found.
			return _ExecuteNonQuery("MO", "SQLCMomProcess", "IsMoExistsByAuth",EnumSqlFunctionType.DBSP,pExecutePar);
		} 
		/// <summary>
		/// Runs the UpdMoDateByDetail command like the next method, but also sends explicit start
		/// and end dates, ufts as a byte array, and a modifier and modify date from the caller
		/// instead of the context.
		/// </summary>
		public bool UpdateStartEndDate(int modid,DateTime start,DateTime end,string userId,DateTime  mDate, byte[] ufts)
		{
			int tmpint;
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_MoDId",modid);
			pExecutePar.Add("@StartDate",start);
			pExecutePar.Add("@EndDate",end);
			pExecutePar.Add("@Ufts", ufts);
			pExecutePar.Add("@modifyUser", userId);
			pExecutePar.Add("@modifyDate", mDate);
			tmpint=_ExecuteNonQuery("MO", "SQLCMomProcess", "UpdMoDateByDetail",EnumSqlFunctionType.DBSP,pExecutePar);
			// True only when the procedure returns 0, the same convention as UpdMoDateByDetail.
			return tmpint == 0;
		}
		/// <summary>
		/// 根据生产订单表头id，维护生产订单开始时间和截止时间，维护的规则根据现有所有的工序明细的日期来维护
		/// </summary>
		/// <param name="modid"></param>
		/// <returns></returns>
		public bool UpdMoDateByDetail(Int32 modid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_MoDId",modid);
			int tmpint  = _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdMoDateByDetail",EnumSqlFunctionType.DBSP,pExecutePar);
			// Sends only the detail id, so the dates are left for the procedure to work out; true
			// only when it returns 0.
			return tmpint == 0;
		}
		///<summary>
		///生产订单项目投料/替代料修改已分配量
		///</summary>
		public int ComponentATPProcess(DataSet ds,string Guid,int MoDId)
		{
			int RowCnt = -1;			
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@Guid",Guid);
			pExecutePar.Add("@MoDId", MoDId);

			try
			{
				// Runs a stored procedure through _Fill into a table named after the command,
				// keyed by the Guid string and the order detail id; ComponentSubATPProcess and
				// DeleteATPDetail take the same @Guid key.
				RowCnt = _Fill(ds, "ComponentATPProcess", "MO", "SQLCMomProcess", "ComponentATPProcess", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.DBSP,pExecutePar);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RowCnt;
		}
		/// <summary>
		/// 生产订单替代料修改已分配量
		/// </summary>
		/// <param name="Guid"></param>
		/// <param name="AllocateId"></param>
		/// <returns></returns>
		public int ComponentSubATPProcess(DataSet ds,string Guid,int AllocateId)
		{
			int RowCnt = -1;			
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@Guid",Guid);
			pExecutePar.Add("@AllocateId", AllocateId);
			try
			{
				// Same pattern as ComponentATPProcess, but keyed by an allocation row id instead
				// of an order detail id.
				RowCnt = _Fill(ds, "ComponentSubATPProcess", "MO", "SQLCMomProcess", "ComponentSubATPProcess", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.DBSP,pExecutePar);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RowCnt;
		}
		/// <summary>
		/// 删除明细信息
		/// </summary>
		/// <param name="Guid"></param>
		/// <returns></returns>
		public bool DeleteATPDetail(string Guid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@Guid", Guid);
			// The count is discarded, so true comes back whether or not any row carried this Guid.
			this._ExecuteNonQuery("MO", "SQLCMomProcess", "DeleteATPDetail", EnumSqlFunctionType.SELECT, pExecutePar);
			return true;
		}
		public int UpdQcFlag(int modid, int flag)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@MoDId", modid);
			pExecutePar.Add("@Flag", flag);
			// Returns the raw count from the command, which runs with the SELECT function type.
			return _ExecuteNonQuery("MO", "SQLCMomProcess", "UpdQcFlag",EnumSqlFunctionType.SELECT, pExecutePar);
		}
		/// <summary>
		/// Sends a fixed bill type "MOM" and procedure name, the caller's Status as the action and
		/// the context user. Mode, Detail and Allocate are joined into one comma-separated string,
		/// so 1, 0 and 2 become "1,0,2".
		/// </summary>
		public int SaveVariation(int moid, string MoCode,int Status,int Mode,int Detail,int Allocate)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string userId = this._ContextHelper.UserId;
			pExecutePar.Add("@v_BillType","MOM");
			pExecutePar.Add("@v_BillId", moid);
			pExecutePar.Add("@v_BillNo", MoCode);
			pExecutePar.Add("@v_Action", Status);
			pExecutePar.Add("@v_User", userId);
			pExecutePar.Add("@v_ProcName", "Usp_MO_SaveVariation");
			pExecutePar.Add("@v_Params", Mode+","+Detail+","+Allocate);
			return _ExecuteNonQuery("MO", "SQLCMomProcess", "SaveVariation",EnumSqlFunctionType.DBSP, pExecutePar);
		}
        public Int32 LogClear(Hashtable args)
        {
            Int32 RowCnt = -1;
            ExecuteParameters pExecutePar = new ExecuteParameters();
            // Status must hold at least four ints, as in GetMOProcessBaseData; missing string keys
            // become empty strings, missing dates DateTime.MinValue and a missing SoType 0. The
            // count from the command is returned.
            Int32[] status = (Int32[])args["Status"];
            pExecutePar.Add("@Status1", status[0]);
            pExecutePar.Add("@Status2", status[1]);
            pExecutePar.Add("@Status3", status[2]);
            pExecutePar.Add("@Status4", status[3]);
            pExecutePar.Add("@SMoCode", Convert.ToString(args["SMoCode"]));
            pExecutePar.Add("@EMoCode", Convert.ToString(args["EMoCode"]));
            pExecutePar.Add("@SSortSeq", Convert.ToInt32(args["SSortSeq"]));
            pExecutePar.Add("@ESortSeq", Convert.ToInt32(args["ESortSeq"]));
            pExecutePar.Add("@SInvCode", Convert.ToString(args["SInvCode"]));
            pExecutePar.Add("@EInvCode", Convert.ToString(args["EInvCode"]));
            pExecutePar.Add("@SDept", Convert.ToString(args["SDept"]));
            pExecutePar.Add("@EDept", Convert.ToString(args["EDept"]));
            pExecutePar.Add("@SSoCode", Convert.ToString(args["SSoCode"]));
            pExecutePar.Add("@ESoCode", Convert.ToString(args["ESoCode"]));
            pExecutePar.Add("@SExCode", Convert.ToString(args["SExCode"]));
            pExecutePar.Add("@EExCode", Convert.ToString(args["EExCode"]));
            pExecutePar.Add("@SWcCode", Convert.ToString(args["SWcCode"]));
            pExecutePar.Add("@EWcCode", Convert.ToString(args["EWcCode"]));
            pExecutePar.Add("@SStartDate", Convert.ToDateTime(args["SStartDate"]));
            pExecutePar.Add("@EStartDate", Convert.ToDateTime(args["EStartDate"]));
            pExecutePar.Add("@SDueDate", Convert.ToDateTime(args["SDueDate"]));
            pExecutePar.Add("@EDueDate", Convert.ToDateTime(args["EDueDate"]));
            pExecutePar.Add("@SMoTypeCode", Convert.ToString(args["SMoTypeCode"]));
            pExecutePar.Add("@EMoTypeCode", Convert.ToString(args["EMoTypeCode"]));
            pExecutePar.Add("@SReasonCode", Convert.ToString(args["SReasonCode"]));
            pExecutePar.Add("@EReasonCode", Convert.ToString(args["EReasonCode"]));
            pExecutePar.Add("@SoType", Convert.ToInt32(args["SoType"]));
            pExecutePar.Add("@ChangeDate", Convert.ToDateTime(args["ChangeDate"]));
            try
            {
                RowCnt = _ExecuteNonQuery("MO", "SQLCMomProcess", "LogClear", pExecutePar);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return RowCnt;
        }


		public bool IsMoExistsByAuthForSF(int modid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			System.Collections.Hashtable pubHash = null;
			// Uses the overload of _AddDataAuthControlParams with no explicit control type and
			// reads only Department from it; the user filter is always sent empty, and a result
			// above 0 reports true.
			pubHash = base._AddDataAuthControlParams(pubHash);
			string AuthUser="";
			string AuthDept="";
			if (pubHash!=null)
			{
				AuthDept = Convert.ToString(pubHash["Department"]);
			}
			pExecutePar.Add("@MoDId",modid);
			pExecutePar.Add("@v_str1",AuthUser);
			pExecutePar.Add("@v_str2",AuthDept);
			int tmpint = _ExecuteNonQuery("MO", "SQLCMomProcess", "IsMoExistsByAuth",EnumSqlFunctionType.DBSP,pExecutePar);
			return tmpint > 0;
		} 
		/// <summary>
		/// 根据ModId获得MO,MOAllocate
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="args"></param>
		/// <param name="dataAuthControl"></param>
		/// <returns></returns>
		public int GetMOProcessBaseData(DataSet ds, Hashtable args,bool dataAuthControl)
		{
			int rowCnt = -1;			
			System.Collections.Hashtable pubHash = null;
			// Filters apply only when dataAuthControl is true; User and Department are then both
			// read from the single table built by the default overload. When it is false, both go
			// out as empty strings.
			if (dataAuthControl)
				pubHash = base._AddDataAuthControlParams(pubHash);
			SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
			string authUser = "";
			string authDept = "";
			if (pubHash != null)
			{
				authUser = Convert.ToString(pubHash["User"]);
				authDept = Convert.ToString(pubHash["Department"]);
			}
			int[] status = (int[])args["Status"];
			pExecutePar.Add("@Status1", status[0]);
			pExecutePar.Add("@Status2", status[1]);
			pExecutePar.Add("@Status3", status[2]);
			pExecutePar.Add("@Status4", status[3]);
			pExecutePar.Add("@SCode", Convert.ToString(args["SCode"]));
			pExecutePar.Add("@ECode", Convert.ToString(args["ECode"]));
			pExecutePar.Add("@SDate", Convert.ToDateTime(args["SDate"]));
			pExecutePar.Add("@EDate", Convert.ToDateTime(args["EDate"]));
			pExecutePar.Add("@SDept", Convert.ToString(args["SDepCode"]));
			pExecutePar.Add("@EDept", Convert.ToString(args["EDepCode"]));
			pExecutePar.Add("@SProLine", Convert.ToString(args["SProLine"]));
			pExecutePar.Add("@EProLine", Convert.ToString(args["EProLine"]));
			pExecutePar.Add("@SMoCode", Convert.ToString(args["SMoCode"]));
			pExecutePar.Add("@EMoCode", Convert.ToString(args["EMoCode"]));
			pExecutePar.Add("@SMoTypeCode", Convert.ToString(args["SMoTypeCode"]));
			pExecutePar.Add("@EMoTypeCode", Convert.ToString(args["EMoTypeCode"]));
			pExecutePar.Add("@SSoCode", Convert.ToString(args["SSoCode"]));
			pExecutePar.Add("@ESoCode", Convert.ToString(args["ESoCode"]));
			pExecutePar.Add("@SExCode", Convert.ToString(args["SExCode"]));
			pExecutePar.Add("@EExCode", Convert.ToString(args["EExCode"]));
			pExecutePar.Add("@SReasonCode", Convert.ToString(args["SReasonCode"]));
			pExecutePar.Add("@EReasonCode", Convert.ToString(args["EReasonCode"]));
			pExecutePar.Add("@SAllCode", Convert.ToString(args["SAllCode"]));
			pExecutePar.Add("@EAllCode", Convert.ToString(args["EAllCode"]));
			pExecutePar.Add("@SDueDate", Convert.ToDateTime(args["SDueDate"]));
			pExecutePar.Add("@EDueDate", Convert.ToDateTime(args["EDueDate"]));
			// This overload sends two audit status flags, AuditStatusNA and AuditStatusST, where
			// the two-argument overload sends one AuditStatus, and it runs GetMOProcessBaseData as
			// a stored procedure instead of a SELECT.
			pExecutePar.Add("@AuditStatusNA", Convert.ToInt32(args["AuditStatusNA"]));
			pExecutePar.Add("@AuditStatusST", Convert.ToInt32(args["AuditStatusST"]));
			pExecutePar.Add("@SSortSeq", Convert.ToInt32(args["SSortSeq"]));
			pExecutePar.Add("@ESortSeq", Convert.ToInt32(args["ESortSeq"]));
			pExecutePar.Add("@SSoSeq", Convert.ToInt32(args["SSoSeq"]));
			pExecutePar.Add("@ESoSeq", Convert.ToInt32(args["ESoSeq"]));
			pExecutePar.Add("@SExSeq", Convert.ToInt32(args["SExSeq"]));
			pExecutePar.Add("@EExSeq", Convert.ToInt32(args["EExSeq"]));
			// MoClass goes through InternalUtils.ParseMoClass instead of the inline expansion
			// above; the returned array must have at least three entries, because all three slots
			// are read.
			int[] arry = InternalUtils.ParseMoClass(DataConvertor.ToInt32(args["MoClass"]));
			pExecutePar.Add("@Moclass1", arry[0]);
			pExecutePar.Add("@Moclass2", arry[1]);
			pExecutePar.Add("@Moclass3", arry[2]);
			pExecutePar.Add("@v_str1", authUser);
			pExecutePar.Add("@v_str2", authDept);
			rowCnt = _Fill(ds, "MOProcessBaseData", "MO", "SQLCMomProcess", "GetMOProcessBaseData",
				SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.DBSP, pExecutePar);
			return rowCnt;
		}
        /// <summary>
        /// 获取物料用料清单返回的工程图纸的表格
        /// </summary>
		public void CreateTmpBom()
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			// Runs a command with no parameters and ignores the result; DropTmpBom below runs the
			// matching command in the same way.
			_ExecuteNonQuery("MO", "SQLCMomProcess", "CreateTmpBom",pExecutePar);
			return;
		}

        /// <summary>
        /// 释放获取物料用料清单返回的工程图纸的表格
        /// </summary>
		public void DropTmpBom()
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			_ExecuteNonQuery("MO", "SQLCMomProcess", "DropTmpBom",pExecutePar);
			return;
		}
		/// <summary>
		/// 根据ModId获得MO,MOAllocate
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public int GetMOGenBaseData(DataSet ds, Hashtable args)
		{
			int RowCnt = -1;			
			SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
			// MoSoType becomes a pair of flags: 1 gives (1, 0), 3 gives (0, 3), and any other
			// value, including a missing key read as 0, gives (1, 3).
			int moSoType = Convert.ToInt32(args["MoSoType"]);
			if(moSoType==1)
			{
				pExecutePar.Add("@MoSoType_1", 1);
				pExecutePar.Add("@MoSoType_3", 0);
			}
			else if(moSoType==3)
			{
				pExecutePar.Add("@MoSoType_1", 0);
				pExecutePar.Add("@MoSoType_3", 3);
			}
			else
			{
				pExecutePar.Add("@MoSoType_1", 1);
				pExecutePar.Add("@MoSoType_3", 3);
			}

			pExecutePar.Add("@SSoCode", Convert.ToString(args["SSoCode"]));
			pExecutePar.Add("@ESoCode", Convert.ToString(args["ESoCode"]));
			pExecutePar.Add("@SExCode", Convert.ToString(args["SExCode"]));
			pExecutePar.Add("@EExCode", Convert.ToString(args["EExCode"]));
			pExecutePar.Add("@SDate", Convert.ToDateTime(args["SDate"]));
			pExecutePar.Add("@EDate", Convert.ToDateTime(args["EDate"]));
			pExecutePar.Add("@SCustCode", Convert.ToString(args["SCustCode"]));
			pExecutePar.Add("@ECustCode", Convert.ToString(args["ECustCode"]));
			pExecutePar.Add("@SInvCode", Convert.ToString(args["SInvCode"]));
			pExecutePar.Add("@EInvCode", Convert.ToString(args["EInvCode"]));
			// Both free-item arrays must hold at least ten strings, one per @SInvFree_n and
			// @EInvFree_n; a shorter array throws IndexOutOfRangeException and a missing key
			// throws NullReferenceException.
			string[] sinvFree = (string[])args["SInvFree"];
			string[] einvFree = (string[])args["EInvFree"];
			pExecutePar.Add("@SInvFree_1", sinvFree[0]);
			pExecutePar.Add("@SInvFree_2", sinvFree[1]);
			pExecutePar.Add("@SInvFree_3", sinvFree[2]);
			pExecutePar.Add("@SInvFree_4", sinvFree[3]);
			pExecutePar.Add("@SInvFree_5", sinvFree[4]);
			pExecutePar.Add("@SInvFree_6", sinvFree[5]);
			pExecutePar.Add("@SInvFree_7", sinvFree[6]);
			pExecutePar.Add("@SInvFree_8", sinvFree[7]);
			pExecutePar.Add("@SInvFree_9", sinvFree[8]);
			pExecutePar.Add("@SInvFree_10", sinvFree[9]);
			pExecutePar.Add("@EInvFree_1", einvFree[0]);
			pExecutePar.Add("@EInvFree_2", einvFree[1]);
			pExecutePar.Add("@EInvFree_3", einvFree[2]);
			pExecutePar.Add("@EInvFree_4", einvFree[3]);
			pExecutePar.Add("@EInvFree_5", einvFree[4]);
			pExecutePar.Add("@EInvFree_6", einvFree[5]);
			pExecutePar.Add("@EInvFree_7", einvFree[6]);
			pExecutePar.Add("@EInvFree_8", einvFree[7]);
			pExecutePar.Add("@EInvFree_9", einvFree[8]);
			pExecutePar.Add("@EInvFree_10", einvFree[9]);
			pExecutePar.Add("@SSendDate", Convert.ToDateTime(args["SSendDate"]));
			pExecutePar.Add("@ESendDate", Convert.ToDateTime(args["ESendDate"]));
			pExecutePar.Add("@SDueDate", Convert.ToDateTime(args["SDueDate"]));
			pExecutePar.Add("@EDueDate", Convert.ToDateTime(args["EDueDate"]));
			// IsShow is converted to an int and sent as 0 when the key is missing.
			pExecutePar.Add("@IsShow", Convert.ToInt32(args["IsShow"]));

			try
			{
				RowCnt = _Fill(ds, "MOGenBaseData", "MO", "SQLCMomProcess", "GetMOGenBaseData", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.SELECT,pExecutePar);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RowCnt;
		}
		/// <summary>
		/// 计算已转销售订单表头id
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		public Hashtable SaveMOGenQtyData(Hashtable args)
		{
			SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
			pExecutePar.Add("@cAcc_Id", Convert.ToString(args["Acc_Id"]));
			pExecutePar.Add("@v_mocode", Convert.ToString(args["MoCode"]));
			pExecutePar.Add("@v_sodid", Convert.ToInt32(args["SoDId"]));
			pExecutePar.Add("@v_cbomid", Convert.ToInt32(args["CBomId"]));
			pExecutePar.Add("@v_invcode", Convert.ToString(args["InvCode"]));
			pExecutePar.Add("@v_free1", Convert.ToString(args["InvFree1"]));
			pExecutePar.Add("@v_free2", Convert.ToString(args["InvFree2"]));
			pExecutePar.Add("@v_free3", Convert.ToString(args["InvFree3"]));
			pExecutePar.Add("@v_free4", Convert.ToString(args["InvFree4"]));
			pExecutePar.Add("@v_free5", Convert.ToString(args["InvFree5"]));
			pExecutePar.Add("@v_free6", Convert.ToString(args["InvFree6"]));
			pExecutePar.Add("@v_free7", Convert.ToString(args["InvFree7"]));
			pExecutePar.Add("@v_free8", Convert.ToString(args["InvFree8"]));
			pExecutePar.Add("@v_free9", Convert.ToString(args["InvFree9"]));
			pExecutePar.Add("@v_free10", Convert.ToString(args["InvFree10"]));
			pExecutePar.Add("@v_qty", Convert.ToDecimal(args["Qty"]));
			pExecutePar.Add("@v_duedate", Convert.ToDateTime(args["DueDate"]));
			pExecutePar.Add("@v_createuser", Convert.ToString(args["CreateUser"]));
			pExecutePar.Add("@v_createdate", Convert.ToDateTime(args["CreateDate"]));
			pExecutePar.Add("@v_remark", Convert.ToString(args["Remark"]));
			pExecutePar.Add("@v_sotype", Convert.ToInt32(args["SoType"]));
			pExecutePar.Add("@v_from", Convert.ToString(args["From"]));	//审核为"mom";创建为"sod"
			pExecutePar.Add("@v_igrouptype", Convert.ToInt32(args["GroupType"]));
			pExecutePar.Add("@v_inum", Convert.ToDecimal(args["Num"]));
			pExecutePar.Add("@v_iinvexchrate", Convert.ToDecimal(args["InvExchRate"]));
			pExecutePar.Add("@v_keepqty", Convert.ToDecimal(args["KeepQty"]));
			pExecutePar.Add("@v_ikeepnum", Convert.ToDecimal(args["KeepNum"]));
			pExecutePar.Add("@v_type", Convert.ToInt32(args["Type"]));
			// @v_MoId and @v_MoDId start at 0 and are read back once the procedure has run, so
			// they carry the ids the procedure produces.
			pExecutePar.Add("@v_MoId", 0);
			pExecutePar.Add("@v_MoDId", 0);
			// Ufts must be stored as a byte[] or absent; any other type throws
			// InvalidCastException at this cast.
			pExecutePar.Add("@v_Ufts", (byte[])args["Ufts"]);
			//按单生产修改 重复性生产:begin
			pExecutePar.Add("@v_procmodule", Convert.ToInt32(args["v_procmodule"]));
			// Each optional field goes out as DBNull when its text form is empty, which includes a
			// missing key, since Convert.ToString(null) gives an empty string; otherwise it is
			// converted to its type. Defines 4, 6, 36 and 37 become DateTime, 5, 15, 34 and 35
			// Int32, 7, 16, 26 and 27 Double, and the rest stay strings, so a non-empty value that
			// does not parse throws FormatException.
			pExecutePar.Add("@v_MDeptCode",Convert.ToString(args["v_MDeptCode"]).Length==0?Convert.DBNull:Convert.ToString(args["v_MDeptCode"]));
			pExecutePar.Add("@v_Define1",Convert.ToString(args["v_Define1"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define1"]));
			pExecutePar.Add("@v_Define2",Convert.ToString(args["v_Define2"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define2"]));
			pExecutePar.Add("@v_Define3",Convert.ToString(args["v_Define3"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define3"]));
			pExecutePar.Add("@v_Define4",Convert.ToString(args["v_Define4"]).Length==0?Convert.DBNull:Convert.ToDateTime(args["v_Define4"]));
			pExecutePar.Add("@v_Define5",Convert.ToString(args["v_Define5"]).Length==0?Convert.DBNull:Convert.ToInt32(args["v_Define5"]));
			pExecutePar.Add("@v_Define6",Convert.ToString(args["v_Define6"]).Length==0?Convert.DBNull:Convert.ToDateTime(args["v_Define6"]));
			pExecutePar.Add("@v_Define7",Convert.ToString(args["v_Define7"]).Length==0?Convert.DBNull:Convert.ToDouble(args["v_Define7"]));
			pExecutePar.Add("@v_Define8",Convert.ToString(args["v_Define8"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define8"]));
			pExecutePar.Add("@v_Define9",Convert.ToString(args["v_Define9"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define9"]));
			pExecutePar.Add("@v_Define10",Convert.ToString(args["v_Define10"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define10"]));
			pExecutePar.Add("@v_Define11",Convert.ToString(args["v_Define11"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define11"]));
			pExecutePar.Add("@v_Define12",Convert.ToString(args["v_Define12"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define12"]));
			pExecutePar.Add("@v_Define13",Convert.ToString(args["v_Define13"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define13"]));
			pExecutePar.Add("@v_Define14",Convert.ToString(args["v_Define14"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define14"]));
			pExecutePar.Add("@v_Define15",Convert.ToString(args["v_Define15"]).Length==0?Convert.DBNull:Convert.ToInt32(args["v_Define15"]));
			pExecutePar.Add("@v_Define16",Convert.ToString(args["v_Define16"]).Length==0?Convert.DBNull:Convert.ToDouble(args["v_Define16"]));
			pExecutePar.Add("@v_Define22",Convert.ToString(args["v_Define22"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define22"]));
			pExecutePar.Add("@v_Define23",Convert.ToString(args["v_Define23"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define23"]));
			pExecutePar.Add("@v_Define24",Convert.ToString(args["v_Define24"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define24"]));
			pExecutePar.Add("@v_Define25",Convert.ToString(args["v_Define25"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define25"]));
			pExecutePar.Add("@v_Define26",Convert.ToString(args["v_Define26"]).Length==0?Convert.DBNull:Convert.ToDouble(args["v_Define26"]));
			pExecutePar.Add("@v_Define27",Convert.ToString(args["v_Define27"]).Length==0?Convert.DBNull:Convert.ToDouble(args["v_Define27"]));
			pExecutePar.Add("@v_Define28",Convert.ToString(args["v_Define28"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define28"]));
			pExecutePar.Add("@v_Define29",Convert.ToString(args["v_Define29"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define29"]));
			pExecutePar.Add("@v_Define30",Convert.ToString(args["v_Define30"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define30"]));
			pExecutePar.Add("@v_Define31",Convert.ToString(args["v_Define31"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define31"]));
			pExecutePar.Add("@v_Define32",Convert.ToString(args["v_Define32"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define32"]));
			pExecutePar.Add("@v_Define33",Convert.ToString(args["v_Define33"]).Length==0?Convert.DBNull:Convert.ToString(args["v_Define33"]));
			pExecutePar.Add("@v_Define34",Convert.ToString(args["v_Define34"]).Length==0?Convert.DBNull:Convert.ToInt32(args["v_Define34"]));
			pExecutePar.Add("@v_Define35",Convert.ToString(args["v_Define35"]).Length==0?Convert.DBNull:Convert.ToInt32(args["v_Define35"]));
			pExecutePar.Add("@v_Define36",Convert.ToString(args["v_Define36"]).Length==0?Convert.DBNull:Convert.ToDateTime(args["v_Define36"]));
			pExecutePar.Add("@v_Define37",Convert.ToString(args["v_Define37"]).Length==0?Convert.DBNull:Convert.ToDateTime(args["v_Define37"]));
			//按单生产修改 重复性生产:end
			pExecutePar.Add("@v_STProxyWhFlag", Convert.ToByte(args["STProxyWhFlag"]));

			int RowCnt = _ExecuteNonQuery("MO", "SQLCMomProcess", "SaveMOGenQtyData",EnumSqlFunctionType.DBSP, pExecutePar);

            // A DBNull read-back is mapped to 0 before conversion, so a procedure that leaves an
            // id unset yields 0 in the result. The returned table echoes args["Id"] (0 when
            // absent) so each result can be matched to its request, with Cnt as the procedure's
            // raw result.
            int moid = Convert.ToInt32(pExecutePar["@v_MoId"].Equals(DBNull.Value)? 0: pExecutePar["@v_MoId"]);
            int modid = Convert.ToInt32(pExecutePar["@v_MoDId"].Equals(DBNull.Value) ? 0 : pExecutePar["@v_MoDId"]);
            Hashtable retHashtable = new Hashtable();
            retHashtable.Add("Id", Convert.ToInt32(args["Id"]));
            retHashtable.Add("Cnt", RowCnt);
            retHashtable.Add("MoId", moid );
            retHashtable.Add("MoDId", modid );
            return retHashtable;
		}
		/// <summary>
		/// 计算已转销售订单
		/// </summary>
		/// <param name="SoDId"></param>
		/// <param name="Qty"></param>
		/// <param name="SoType"></param>
		/// <returns></returns>
		public bool SOTOWriteBack(int SoDId,decimal Qty, int SoType, byte[] Ufts,int MoDId,int ProcType)
		{
			SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
			pExecutePar.Add("@SoDId",SoDId);
			pExecutePar.Add("@Qty",Qty);
			pExecutePar.Add("@SoType",SoType);
			pExecutePar.Add("@Ufts",Ufts);
			pExecutePar.Add("@MoDId",MoDId);
			pExecutePar.Add("@ProcType",ProcType);	
			// A result below 1 reports false; Ufts is sent here as a byte array.
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "SOTOWriteBack",EnumSqlFunctionType.DBSP,pExecutePar);
			if(tmpInt < 1) 
				return false;

			return true;
		}

		/// <summary>
		/// 生产订单明细表子表生产原料信息
		/// </summary>
		/// <returns></returns>
		public int GenMoAllocate()
		{
			// Runs GenMoAllocate with an empty parameter set; unlike GenMoAllocate(Int32) it names
			// no order, so the command decides which rows it covers.
			SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();		
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "GenMoAllocate",EnumSqlFunctionType.DBSP,pExecutePar);

			return tmpInt;
		}

		/// <summary>
		/// 生产订单明细表子表生产原料信息
		/// </summary>
		/// <returns></returns>
		public int GenMoAllocateByAuto()
		{
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();		
			// Parameterless counterpart of GenMoAllocateByAuto(Int32, out Int32): no header key is
			// sent and no id is read back.
			int tmpInt = _ExecuteNonQuery("MO", "SQLCMomProcess", "GenMoAllocateByAuto",EnumSqlFunctionType.DBSP,pExecutePar);

			return tmpInt;
		}

		/// <summary>
		/// Runs InsMoAllocate with only the detail count and no order key.
		/// </summary>
		public int InsMoAllocate(Int32 detailCnt)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@v_detailcount", detailCnt);
            return _ExecuteNonQuery("MO", "SQLCMomProcess", "InsMoAllocate", EnumSqlFunctionType.DBSP, pExecutePar);
		}

		//重复性生产新增临时表
		public int InsTmpprocmo(Hashtable args)
		{
			// Missing id keys are sent as 0 and STProxyWhFlag as a byte; the count from the
			// command is returned.
			int RowCnt = -1;
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@MoDId", Convert.ToInt32(args["MoDId"]));
			pExecutePar.Add("@BomId", Convert.ToInt32(args["BomId"]));
			pExecutePar.Add("@RoutingId", Convert.ToInt32(args["RoutingId"]));
			pExecutePar.Add("@CopyMoDId", Convert.ToInt32(args["CopyMoDId"]));
			pExecutePar.Add("@CopyBomId", Convert.ToInt32(args["CopyBomId"]));
			pExecutePar.Add("@CopyRoutingId", Convert.ToInt32(args["CopyRoutingId"]));
			pExecutePar.Add("@STProxyWhFlag", Convert.ToByte(args["STProxyWhFlag"]));

			try
			{
				RowCnt = _ExecuteNonQuery("MO", "SQLCMomProcess", "InsTmpprocmo",pExecutePar);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RowCnt;
		}

        //释放临时表
        public int DelTmpprocmo()
        {
            // Runs a parameterless command and returns its count.
            ExecuteParameters pExecutePar = new ExecuteParameters();
            return _ExecuteNonQuery("MO", "SQLCMomProcess", "DelTmpprocmo", pExecutePar);
        }
		/// <summary>
		/// 批处理生产订单审核后的异常处理
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		public int LoadMoProcErrorData(DataSet ds)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			int RowCnt = -1;
			try
			{
				// Fills "MoProcErrorData" with no parameters, so the rows loaded depend only on
				// what is already in the database.
				RowCnt = _Fill(ds, "MoProcErrorData", "MO", "SQLCMomProcess", "LoadMoProcErrorData", EnumSqlFunctionType.SELECT, pExecutePar);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RowCnt;
		}
		/// <summary>
		/// 在批处理中创建临时MoDId
		/// </summary>
		public void CreateTmpProcMoDId()
		{
			// Takes no parameters and ignores the result; InsTmpProcMoDId, LoadTmpProcMoDIdData
			// and DropTmpProcMoDId run commands of the same TmpProcMoDId family.
			ExecuteParameters pExecutePar = new ExecuteParameters();
			_ExecuteNonQuery("MO", "SQLCMomProcess", "CreateTmpProcMoDId",pExecutePar);
		}

		/// <summary>
		/// 将批处理的数据插入到临时MoDId表
		/// </summary>
		public int InsTmpProcMoDId(Hashtable args)
		{
			int RowCnt = -1;
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@MoDId", Convert.ToInt32(args["MoDId"]));
			// Ufts goes through Convert.ToString here, where SaveMOGenQtyData sends a byte array;
			// a missing ProcDate becomes DateTime.MinValue and a missing VerifyState 0.
			pExecutePar.Add("@Ufts", Convert.ToString(args["Ufts"]));
			pExecutePar.Add("@ProcDate", Convert.ToDateTime(args["ProcDate"]));
			pExecutePar.Add("@VerifyState", Convert.ToInt32(args["VerifyState"]));
			try
			{
				RowCnt = _ExecuteNonQuery("MO", "SQLCMomProcess", "InsTmpProcMoDId",pExecutePar);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RowCnt;
		}

		/// <summary>
		/// 在批处理中释放临时MoDId
		/// </summary>
		public void DropTmpProcMoDId()
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			_ExecuteNonQuery("MO", "SQLCMomProcess", "DropTmpProcMoDId",pExecutePar);
		}

		/// <summary>
		/// 批处理生产订单审核后的异常处理
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		public int LoadTmpProcMoDIdData(DataSet ds)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			int RowCnt = -1;
			try
			{
				// Fills "ProcMoDIdData" with no parameters and returns the row count.
				RowCnt = _Fill(ds, "ProcMoDIdData", "MO", "SQLCMomProcess", "LoadTmpProcMoDIdData", EnumSqlFunctionType.SELECT , pExecutePar);
				
			}
			catch (Exception ex)
			{
				throw ex;
            }
            return RowCnt;
		}
		/// <summary>
		/// Batch form of MOReleaseProcess: no order key is passed, so the command decides which
		/// orders it covers, and the result is discarded, so true comes back unless an exception is
		/// thrown. With dataAuthControl true the user filter uses OperAudit and the department
		/// filter DataLeaf; with false both are sent empty.
		/// </summary>
		public bool MOReleaseProcess(bool dataAuthControl)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string strUserAuth = "", strDptAuth = "";
			System.Collections.Hashtable  pubHash = null;
			System.Collections.Hashtable  pubHash1 = null;
			if (dataAuthControl)
			{
				pubHash = base._AddDataAuthControlParams(pubHash, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.OperAudit);
			}
			if (dataAuthControl)
			{
				pubHash1 = base._AddDataAuthControlParams(pubHash1, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.DataLeaf);
			}
			if (pubHash != null)
			{
				strUserAuth = Convert.ToString(pubHash["User"]);
			}
			if (pubHash1 != null)
			{
				strDptAuth = Convert.ToString(pubHash1["Department"]);
			}
			string userId = _ContextHelper.UserId;
			DateTime setTime = _ContextHelper.OperDate;
							
			pExecutePar.Add("@ModifyUser", userId);
			pExecutePar.Add("@ModifyDate", setTime);
			pExecutePar.Add("@v_str1", strUserAuth);
			pExecutePar.Add("@v_str2", strDptAuth);

			_ExecuteNonQuery("MO", "SQLCMomProcess", "MOReleaseProcess",EnumSqlFunctionType.DBSP, pExecutePar);
			return true;
		}

		/// <summary>
		/// Batch form of MOUnReleaseProcess with the same shape as the batch release call; the user
		/// filter uses CantAudit here.
		/// </summary>
		public bool MOUnReleaseProcess(bool dataAuthControl)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string strUserAuth = "", strDptAuth = "";
			System.Collections.Hashtable  pubHash = null;
			System.Collections.Hashtable  pubHash1 = null;
			if (dataAuthControl)
			{
				pubHash = base._AddDataAuthControlParams(pubHash, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.CantAudit);
			}
			if (dataAuthControl)
			{
				pubHash1 = base._AddDataAuthControlParams(pubHash1, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.DataLeaf);
			}
			if (pubHash != null)
			{
				strUserAuth = Convert.ToString(pubHash["User"]);
			}
			if (pubHash1 != null)
			{
				strDptAuth = Convert.ToString(pubHash1["Department"]);
			}
			string userId = _ContextHelper.UserId;
			DateTime setTime = _ContextHelper.OperDate;
			pExecutePar.Add("@ModifyUser", userId);
			pExecutePar.Add("@ModifyDate", setTime);
			pExecutePar.Add("@v_str1", strUserAuth);
			pExecutePar.Add("@v_str2", strDptAuth);

			_ExecuteNonQuery("MO", "SQLCMomProcess", "MOUnReleaseProcess",EnumSqlFunctionType.DBSP, pExecutePar);
			return true;
		}

		/// <summary>
		/// Batch unclose: the user filter uses DataEdit, the department filter DataLeaf, and true
		/// comes back unless the call throws.
		/// </summary>
		public bool MOUnCloseProcess(bool dataAuthControl)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string strUserAuth = "", strDptAuth = "";
			System.Collections.Hashtable  pubHash = null;
			System.Collections.Hashtable  pubHash1 = null;
			if (dataAuthControl)
			{
				pubHash = base._AddDataAuthControlParams(pubHash, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.DataEdit);
			}
			if (dataAuthControl)
			{
				pubHash1 = base._AddDataAuthControlParams(pubHash1, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.DataLeaf);
			}
			if (pubHash != null)
			{
				strUserAuth = Convert.ToString(pubHash["User"]);
			}
			if (pubHash1 != null)
			{
				strDptAuth = Convert.ToString(pubHash1["Department"]);
			}
			string userId = _ContextHelper.UserId;
			DateTime setTime = _ContextHelper.OperDate;
			pExecutePar.Add("@ModifyUser", userId);
			pExecutePar.Add("@ModifyDate", setTime);
			
			pExecutePar.Add("@v_str1", strUserAuth);
			pExecutePar.Add("@v_str2", strDptAuth);
			
			_ExecuteNonQuery("MO", "SQLCMomProcess", "MOUnCloseProcess",EnumSqlFunctionType.DBSP, pExecutePar);
			
			return true;
		}

		/// <summary>
		/// Batch close with the same filter types as the batch unclose; no close date is sent,
		/// unlike the per-order overload.
		/// </summary>
		public bool MOCloseProcess(bool dataAuthControl)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			string strUserAuth="", strDptAuth="";
			System.Collections.Hashtable pubHash = null;
			System.Collections.Hashtable pubHash1 = null;
			
			if(dataAuthControl)
			{
				pubHash = base._AddDataAuthControlParams(pubHash, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.DataEdit);
			}
			if(dataAuthControl)
			{
				pubHash1 = base._AddDataAuthControlParams(pubHash1, SelsaRo.U8.WELNOREN.DAC.EnumAuthControlType.DataLeaf);
			}
			if(pubHash != null)
			{
				strUserAuth = Convert.ToString(pubHash["User"]);
			}
			if(pubHash1 != null)
			{
				strDptAuth = Convert.ToString(pubHash1["Department"]);
			}
			
			string userId = _ContextHelper.UserId;
			DateTime setTime = _ContextHelper.OperDate;
			pExecutePar.Add("@ModifyUser",userId);
			pExecutePar.Add("@ModifyDate",setTime);
			pExecutePar.Add("@v_str1",strUserAuth);
			pExecutePar.Add("@v_str2",strDptAuth);
			
			_ExecuteNonQuery("MO", "SQLCMomProcess", "MOCloseProcess",EnumSqlFunctionType.DBSP, pExecutePar);
			
			return true;
		}
		//更新生产订单表体表的Ufts
		public void SOTOWriteBackUfts(int[] soIds, int soType)
		{
			// For {4, 9} the loop builds " ( 4 , 9 , ", Substring drops the final comma and space
			// to leave " ( 4 , 9 ", and appending " ) " gives " ( 4 , 9  ) ". A null array throws
			// at the foreach.
			string soidString=" ( ";
			foreach(int i in soIds)
			{
				soidString+=i +" , ";
				
			}
			soidString=soidString.Substring(0,soidString.Length-2)+" ) ";
			Hashtable ht=new Hashtable();
			ht["Ids"]=soidString;
			// soType 1 runs the _SO command and any other value runs the _EX command; both get no
			// parameters, only the "Ids" entry.
			if(soType==1)
			{
				_ExecuteNonQuery("MO", "SQLCMomProcess", "SOTOWriteBackUfts_SO",EnumSqlFunctionType.SELECT,null,ht);
			}
			else
			{
				_ExecuteNonQuery("MO", "SQLCMomProcess", "SOTOWriteBackUfts_EX",EnumSqlFunctionType.SELECT,null,ht);
			}
		}
		public Int32 GetMOProcessBaseDataAudit(DataSet ds, Hashtable args)
		{
			int RowCnt = -1;
			SelsaRo.U8.WELNOREN.DAC.ExecuteParameters pExecutePar = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
			int[] status = (int[])args["Status"];
			pExecutePar.Add("@Status1", status[0]);
			pExecutePar.Add("@Status2", status[1]);
			pExecutePar.Add("@Status3", status[2]);
			pExecutePar.Add("@Status4", status[3]);
			pExecutePar.Add("@SCode", Convert.ToString(args["SCode"]));
			pExecutePar.Add("@ECode", Convert.ToString(args["ECode"]));
			pExecutePar.Add("@SDate", Convert.ToDateTime(args["SDate"]));
			pExecutePar.Add("@EDate", Convert.ToDateTime(args["EDate"]));
			pExecutePar.Add("@SDept", Convert.ToString(args["SDepCode"]));
			pExecutePar.Add("@EDept", Convert.ToString(args["EDepCode"]));
			pExecutePar.Add("@SProLine", Convert.ToString(args["SProLine"]));
			pExecutePar.Add("@EProLine", Convert.ToString(args["EProLine"]));
			pExecutePar.Add("@SMoCode", Convert.ToString(args["SMoCode"]));
			pExecutePar.Add("@EMoCode", Convert.ToString(args["EMoCode"]));
			pExecutePar.Add("@SMoTypeCode", Convert.ToString(args["SMoTypeCode"]));
			pExecutePar.Add("@EMoTypeCode", Convert.ToString(args["EMoTypeCode"]));
			pExecutePar.Add("@SSoCode", Convert.ToString(args["SSoCode"]));
			pExecutePar.Add("@ESoCode", Convert.ToString(args["ESoCode"]));
			pExecutePar.Add("@SExCode", Convert.ToString(args["SExCode"]));
			pExecutePar.Add("@EExCode", Convert.ToString(args["EExCode"]));
			pExecutePar.Add("@SReasonCode", Convert.ToString(args["SReasonCode"]));
			pExecutePar.Add("@EReasonCode", Convert.ToString(args["EReasonCode"]));
			pExecutePar.Add("@SAllCode", Convert.ToString(args["SAllCode"]));
			pExecutePar.Add("@EAllCode", Convert.ToString(args["EAllCode"]));
			pExecutePar.Add("@SDueDate", Convert.ToDateTime(args["SDueDate"]));
			pExecutePar.Add("@EDueDate", Convert.ToDateTime(args["EDueDate"]));
			pExecutePar.Add("@AuditStatusNA", Convert.ToInt32(args["AuditStatusNA"]));
			pExecutePar.Add("@AuditStatusST", Convert.ToInt32(args["AuditStatusST"]));
			pExecutePar.Add("@SSortSeq", Convert.ToInt32(args["SSortSeq"]));
			pExecutePar.Add("@ESortSeq", Convert.ToInt32(args["ESortSeq"]));
			pExecutePar.Add("@SSoSeq", Convert.ToInt32(args["SSoSeq"]));
			pExecutePar.Add("@ESoSeq", Convert.ToInt32(args["ESoSeq"]));
			pExecutePar.Add("@SExSeq", Convert.ToInt32(args["SExSeq"]));
			pExecutePar.Add("@EExSeq", Convert.ToInt32(args["EExSeq"]));
			int[] arry = InternalUtils.ParseMoClass(DataConvertor.ToInt32(args["MoClass"]));
			pExecutePar.Add("@Moclass1", arry[0]);
			pExecutePar.Add("@Moclass2", arry[1]);
			pExecutePar.Add("@Moclass3", arry[2]);
			// Unlike the other filter queries, the user, account id and year used for filtering
			// come from args, not from _AddDataAuthControlParams, and are sent as strings.
			pExecutePar.Add("@user",Convert.ToString(args["User"]));
			//根据选项控制权限 筛选
			pExecutePar.Add("@accountId",Convert.ToString(args["AccountId"]));
			pExecutePar.Add("@year", Convert.ToString(args["Year"]));
			RowCnt = _Fill(ds, "MOProcessBaseData", "MO", "SQLCMomProcess", "GetMOProcessBaseDataAudit", SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.DBSP, pExecutePar);
			return RowCnt;
		}
		/// <summary>
		/// 是否执行代管挂账
		/// </summary>
		/// <param name="allocateid"></param>
		/// <returns>if ini not exists then return 0</returns>
		public bool GetSTFlag(int allocateid)
		{
			ExecuteParameters pExecutePar = new ExecuteParameters();
			pExecutePar.Add("@AllocateId", allocateid);
			object retobj = _ExecuteScalar("MO", "SQLCMomProcess", "GetSTFlag" ,EnumSqlFunctionType.SELECT, pExecutePar);
            // Only a null result returns false. Other values go to Convert.ToBoolean: a non-zero
            // number gives true and zero gives false, while DBNull throws InvalidCastException.
            if (object.Equals(retobj, null))
				return false;
			return Convert.ToBoolean(retobj);
		}
	}
}
