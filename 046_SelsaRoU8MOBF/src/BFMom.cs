/*
 * Exposes manufacturing-order operations as COM-visible service methods that require an
 * enterprise-services transaction, on a BFObject subclass. Every method follows one path: unwrap
 * the incoming parameter object, read typed values from it by key, create a fresh BOMom (and, in
 * one method, a BOScale), copy this object's user context into it, call the matching BOMom method,
 * and put the single result into a new ServiceReturn's Datas.DataObject before wrapping it back
 * against the same parameter. The methods keep no state of their own between calls. They differ
 * only in the parameter interface they accept, the keys they read, and the BOMom call they forward
 * to.
 */
using System;        
using System.Data;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using System.Collections;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.BF;  

using SelsaRo.U8.MO.BO;
using UFIDA.U8.Framework.LTM.Service;
using SelsaRo.U8.BAS.BO; 
using SelsaRo.U8.MO.BE;

using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;


using SelsaRo.U8.WELNOREN.U8COM;  

using SelsaRo.U8.WELNOREN.DOSchema;
using System.Collections.Generic;

using SelsaRo.U8.Framework.ContextSrv;

using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.MO.BF
{       
	/// <summary>
	/// 模块主类  
	/// </summary> 
	[ClassInterface(ClassInterfaceType.AutoDual), ServiceVisible(true), Guid("100AABAB-F3F5-463f-AA94-481D188DEB3B"), EnterpriseService(EnterpriseServiceOption.Required)]
	public class BFMom : BFObject
	{
        /// <summary>
        /// Returns the allocation DataSet for one order detail line and quantity, computed at the
        /// decimal scale held by BOScale.
        /// </summary>
        public IServiceReturn GetMoBFAllocate(IQueryParameterBase param)
        {
            // Every method calls this before reading any key and passes the same param to
            // _WrapObject on return, so the two calls bracket all the work.
            base._UnWrapObject(param);
            // This is a direct unboxing cast, not a conversion, like every typed key read in this
            // class except DemDate. A null value, or a boxed value of another type such as a long
            // or the string "5", throws here instead of being converted.
            int MoDId = (int)param["MoDId"];
            decimal qty = (decimal)param["Qty"];
            // The scale comes from a separate business object, and it also receives this service's
            // user context before it is queried.
            BOScale scale = new BOScale();
            UserContextHelper.TransUserContext(this, scale);
            // The scale is fetched before BOMom is created, because it is passed as the third
            // argument of GetMoBFAllocate together with the id and the quantity.
            int scaleValue = scale.GetScale();
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            // BOMom gets its own copy of the user context in the line above, so the scale lookup
            // and the allocation query both run under the caller's context.
            DataSet ds = mo.GetMoBFAllocate(MoDId, qty, scaleValue);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Looks up BOM data by order code plus line sequence, not by detail id.
        /// </summary>
        public IServiceReturn GetBOMbyMO(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            string moCode = (string)param["MoCode"];
            int sortSeq = (int)param["SortSeq"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.GetBOMbyMO(moCode, sortSeq);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Resolves a detail id from the order code, the line sequence and a status value. All
        /// three are passed unchanged to BOMom.
        /// </summary>
        public IServiceReturn GetMoDIdByCode(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            string moCode = (string)param["MoCode"];
            int sortSeq = (int)param["SortSeq"];
            int status = (int)param["Status"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            // The int result is boxed into DataObject, so callers must unbox it as int.
            int MoDId = mo.GetMoDIdByCode(moCode, sortSeq, status);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = MoDId;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Resolves a header id from the order code alone. Contrast GetMoDIdByCode, which also
        /// needs SortSeq and Status.
        /// </summary>
        public IServiceReturn GetMoIdByCode(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            string moCode = (string)param["MoCode"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            int moId = mo.GetMoIdByCode(moCode);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = moId;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns a count keyed by a type value and an allocation id, both read as int.
        /// </summary>
        public IServiceReturn GetCntByTypeID(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int type = (int)param["Type"];
            int allocateId = (int)param["AllocateId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            int count = mo.GetCntByTypeID(type, allocateId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = count;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns the order quantity of one detail line as a decimal, boxed into DataObject.
        /// </summary>
        public IServiceReturn GetMomQtyByMoDId(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            decimal qty = mo.GetMomQtyByMoDId(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = qty;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns an int type code for the detail line; its meaning is defined by BOMom.
        /// </summary>
        public IServiceReturn GetMomTypeByMoDId(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            int type = mo.GetMomTypeByMoDId(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = type;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns the unit group of the detail line as a string.
        /// </summary>
        public IServiceReturn GetMoUnitGroupByMoDId(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            string unitGroup = mo.GetMoUnitGroupByMoDId(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = unitGroup;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Existence check on a detail id. The bool result is boxed into DataObject.
        /// </summary>
        public IServiceReturn IsMoDIdExist(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            bool exist = mo.IsMoDIdExist(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = exist;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Existence check on a header id, read from key MoId rather than MoDId.
        /// </summary>
        public IServiceReturn IsMoIdExist(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int moId = (int)param["MoId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            bool exist = mo.IsMoIdExist(moId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = exist;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns a bool flag for the detail line, taken straight from IsMoTranSfcByMoDId.
        /// </summary>
        public IServiceReturn IsMoTranSfcByMoDId(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            bool tranSfc = mo.IsMoTranSfcByMoDId(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = tranSfc;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns an int class code for the detail line.
        /// </summary>
        public IServiceReturn GetMoClassByMoDId(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            int moClass = mo.GetMoClassByMoDId(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = moClass;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Takes an inventory code, a source detail id and a source-type string, and returns a bool
        /// flag from BOMom.
        /// </summary>
        public IServiceReturn GetQcFlag(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            string invCode = (string)param["InvCode"];
            // A (string) cast on a null value yields null without throwing, but this int unboxing
            // throws if SoDId is absent or null.
            int soDId = (int)param["SoDId"];
            string cFrom = (string)param["CFrom"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            bool qcFlag = mo.GetQcFlag(invCode, soDId, cFrom);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = qcFlag;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns whether the detail line is in the state that IsMOMUnRelease tests, as a bool.
        /// </summary>
        public IServiceReturn IsMOMUnRelease(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            bool unRelease = mo.IsMOMUnRelease(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = unRelease;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Asks whether an allocation line is a byproduct, identified by detail id, operation
        /// sequence and part id.
        /// </summary>
        public IServiceReturn GetAllocateByproduct(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            string opSeq = (string)param["OpSeq"];
            int partId = (int)param["PartId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            // BOMom takes partId before opSeq, the reverse of the order the keys are read above.
            // Keep this order if either signature changes.
            bool byproduct = mo.GetAllocateByproduct(MoDId, partId, opSeq);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = byproduct;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Builds the list DataSet for the MO04003 screen from status codes and paired start/end
        /// bounds on order code and sequence, date, and code.
        /// </summary>
        public IServiceReturn MO04003ListData(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            // Status arrives as an int array, so the caller must store an int[] and not a list or
            // an object[].
            int[] status = (int[])param["Status"];
            string sMoCode = (string)param["SMoCode"];
            int sMoSeq = (int)param["SMoSeq"];
            string eMoCode = (string)param["EMoCode"];
            int eMoSeq = (int)param["EMoSeq"];
            // Both dates are unboxed directly. A string date under these keys throws here, unlike
            // DemDate in MO04003DetailData.
            DateTime sDate = (DateTime)param["SDate"];
            DateTime eDate = (DateTime)param["EDate"];
            string sCode = (string)param["SCode"];
            string eCode = (string)param["ECode"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.MO04003ListData(status, sMoCode, sMoSeq, eMoCode, eMoSeq, sDate, eDate, sCode, eCode);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns detail data for several detail lines at once, for a demand date and a yes/no
        /// switch.
        /// </summary>
        public IServiceReturn MO04003DetailData(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            // The key MoDId holds an int array here, not a single int as in the other methods.
            int[] MoDIds = (int[])param["MoDId"];
            // Convert.ToDateTime accepts either a DateTime or a parsable string. A null value
            // gives DateTime.MinValue instead of throwing.
            DateTime demDate = Convert.ToDateTime(param["DemDate"]);
            bool yn = (bool)param["YN"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            // The argument order is demDate, yn, ids, which differs from the order the keys are
            // read.
            DataSet ds = mo.MO04003DetailData(demDate, yn, MoDIds);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns list interface data for a set of ids in one DataSet.
        /// </summary>
        public IServiceReturn GetMOMListInterface(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int[] ids = (int[])param["Ids"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.GetMOMListInterface(ids);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// The BOMom result is placed into DataObject directly with no typed local, so its boxed
        /// type is whatever IsMOMRem returns.
        /// </summary>
        public IServiceReturn IsMOMRem(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int id = (int)param["Id"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = mo.IsMOMRem(id);
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns the header DataSet of one order.
        /// </summary>
        public IServiceReturn GetMOMOrderDsH(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            // Reads the lowercase key id, whereas IsMOMRem reads Id. The key text must match what
            // the caller stored.
            int id = (int)param["id"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.GetMOMOrderDsH(id);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Detail counterpart of GetMOMOrderDsH, keyed by the same lowercase id.
        /// </summary>
        public IServiceReturn GetMOMOrderDsD(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int id = (int)param["id"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.GetMOMOrderDsD(id);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns a DataSet for a single detail line.
        /// </summary>
        public IServiceReturn GetDsByMoDId(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.GetDsByMoDId(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Header half of an allocation pair. GetMOAllocateDsDetail below returns the detail half
        /// for the same lowercase id key.
        /// </summary>
        public IServiceReturn GetMOAllocateDsHead(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int id = (int)param["id"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.GetMOAllocateDsHead(id);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns allocation detail rows for the given id.
        /// </summary>
        public IServiceReturn GetMOAllocateDsDetail(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int id = (int)param["id"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.GetMOAllocateDsDetail(id);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Runs an availability query for one part, tagged by a caller-supplied guid string that is
        /// passed through unchanged.
        /// </summary>
        public IServiceReturn ATPQuery(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            string guid = (string)param["Guid"];
            int partId = (int)param["PartId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.ATPQuery(guid, partId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Passes a whole Hashtable of arguments to BOMom unchanged; this class does not inspect
        /// its keys.
        /// </summary>
        public IServiceReturn EarlyWarning(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            // The key here is lowercase args, whereas MOAlert reads Args.
            Hashtable args = (Hashtable)param["args"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.EarlyWarning(args);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns the log DataSet for one detail line.
        /// </summary>
        public IServiceReturn LogQuery(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            DataSet ds = mo.LogQuery(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ds;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns the detail line's status as an int.
        /// </summary>
        public IServiceReturn GetStatusByMoDId(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            int status = mo.GetStatusByMoDId(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = status;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Creates orders from an external document whose rows come in ordDs. soType, fromType and
        /// operation are passed through unchanged, and the bool result is boxed into DataObject.
        /// </summary>
        public IServiceReturn GenerateMOFromExDoc(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int soType = (int)param["soType"];
            string fromType = (string)param["fromType"];
            // A direct cast, so the stored value must be a DataSet or a subclass of it.
            DataSet ordDs = (DataSet)param["ordDs"];
            int operation = (int)param["operation"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            bool result = mo.GenerateMOFromExDoc(soType, fromType, ordDs, operation);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = result;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Deletes orders derived from an external document, identified by the first row of the
        /// supplied DataSet.
        /// </summary>
        public IServiceReturn DeleteMOFromExDoc(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int soType = (int)param["soType"];
            string fromType = (string)param["fromType"];
            DataSet ordDs = (DataSet)param["ordDs"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            // Only Tables[0].Rows[0] is forwarded, and any other rows or tables are ignored. An
            // empty DataSet or an empty first table throws IndexOutOfRangeException before BOMom
            // is reached.
            bool result = mo.DeleteMOFromExDoc(soType, fromType, ordDs.Tables[0].Rows[0]);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = result;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Builds an alert string from a Hashtable of arguments read under key Args.
        /// </summary>
        public IServiceReturn MOAlert(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            Hashtable args = (Hashtable)param["Args"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            string alert = mo.MOAlert(args);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = alert;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Returns a string value for the detail line.
        /// </summary>
        public IServiceReturn GetDetailUfts(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            string ufts = mo.GetDetailUfts(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = ufts;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Reads the workflow state of a detail line as an int.
        /// </summary>
        public IServiceReturn GetWorkFlowState(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            int state = mo.GetWorkFlowState(MoDId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = state;
            return base._WrapObject(param, ret);
        }
        /// <summary>
        /// Writes a new verify state for a detail line and returns the bool from BOMom.
        /// </summary>
        public IServiceReturn UpdateWorkFlowState(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            int verifystate = (int)param["VerifyState"];
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            // The local named ret holds the bool, and ret1 is the ServiceReturn, the reverse of
            // the naming used elsewhere.
            bool ret = mo.UpdateWorkFlowState(MoDId, verifystate);
            IServiceReturn ret1 = new ServiceReturn();
            ret1.Datas.DataObject = ret;
            return base._WrapObject(param, ret1);
        }
        /// <summary>
        /// Returns a comma-separated list of single-quoted user ids: those from BOMom.GetAgentUsers
        /// followed by the current login user. It reads no keys from param and takes its input from
        /// UserContextGetter instead.
        /// </summary>
        public IServiceReturn GetAgentUsers(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            string agentUsers = string.Empty;
            BOMom mo = new BOMom();
            UserContextHelper.TransUserContext(this, mo);
            // The login user id is both the lookup argument and the last element of the result.
            string cDepartmentPerson = UserContextGetter.U8LoginInfo.UserId;
            string[] cDepartments = mo.GetAgentUsers(cDepartmentPerson);
            // The array is one element longer than the BOMom result, so the current user always
            // fits in the last slot even when the result is empty.
            string[] cs = new string[cDepartments.Length + 1];
            // Copying at index 0 keeps the BOMom order and leaves only the final slot for the
            // login user.
            cDepartments.CopyTo(cs, 0);
            cs[cs.Length - 1] = cDepartmentPerson;
            // Trace: ids u1 and u2 with login user me give cs = u1, u2, me, which becomes
            // 'u1','u2','me'. An empty result gives just 'me'.
            for (int i = 0; i < cs.Length; i++)
            {
                // Quotes are added around each id as is; characters inside the id are not changed.
                cs[i] = "'" + cs[i] + "'";
            }
            // string.Join with a comma gives no trailing separator, and with a single element
            // there is no comma at all.
            agentUsers = string.Join(",", cs);
            IServiceReturn ret1 = new ServiceReturn();
            // The joined string is the only payload; the array itself is not returned.
            ret1.Datas.DataObject = agentUsers;
            return base._WrapObject(param, ret1);
        }
    }
}
