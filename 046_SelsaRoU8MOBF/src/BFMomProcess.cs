/*
 * Exposes production-order processing as service entry points that callers reach through a
 * parameter object. Each method unwraps `param`, reads named values from it by casting, creates
 * its own `BOMomProcess`, and hands it this service's user context before any business call. It
 * then puts the result into a `ServiceReturn` and wraps that against the same `param`. No state is
 * kept between calls. The status methods follow a fixed sequence: create a temporary id table,
 * insert order rows, run one status operation, and drop the table. The two auto-generation methods
 * first fetch demand ids through `MPSExecutor` and stop early when that list is null.
 */
namespace SelsaRo.U8.MO.BF {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.Common;
    using SelsaRo.U8.Framework.ContextSrv;
    using SelsaRo.U8.Framework.ServiceMarkable;
    using SelsaRo.U8.MO.BO;
    using System.Data;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.MO;
    using SelsaRo.U8.U8VBInterface;
    using SelsaRo.U8.WELNOREN.BF;
    
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("38845A8D-826B-4cbd-BC7B-F225E2EB7E1F")]
    [ServiceVisible(true)]
    [EnterpriseService(EnterpriseServiceOption.Transaction)]
    public class BFMomProcess : BFObject {
        
        /// <summary>
        /// SFC 模块使用，用于反写母件制单的SFC标志
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn UpdSfcFlag(IQueryParameterBase param)
        {
            int MoDId;//母件制单id
            int FlagVal;//反写值
            bool returnObj;
            // Every method here unwraps `param` before reading from it. Values are then unboxed
            // with direct casts, so each stored value must have exactly the cast type: a boxed
            // `long` stored under `MoDId` throws `InvalidCastException`, and a missing value
            // throws `NullReferenceException` when cast to `int`.
            _UnWrapObject(param);
            MoDId=(int)param["MoDId"];
            FlagVal=(int)param["FlagVal"];
            BOMomProcess BOObj=new BOMomProcess();
            // The context transfer always comes before the business call, so the business object
            // works with this service's user context rather than a blank one.
            UserContextHelper.TransUserContext(this,BOObj);
            returnObj=BOObj.UpdSfcFlag(MoDId,FlagVal);
            IServiceReturn result = new SelsaRo.U8.Framework.Common.ServiceReturn();
            // The business object's `bool` answer is returned boxed in `DataObject`, with nothing
            // else added to `Datas`.
            result.Datas.DataObject= returnObj;
            return _WrapObject(param, result);
        }
        
        /// <summary>
        /// SFC 模块使用，用于反写消耗件已发数量 
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn UpdComponentQtyBySfc(IQueryParameterBase param)
        {
            int MoRoutingDId;//关联的制造工序制单工序Id 
            int MoDId;//关联的母件制单Id  
            string OpSeq;//工序段号
            bool returnObj;
            _UnWrapObject(param);
            // Both ids are unboxed as `int`; `OpSeq` is a reference cast, so a missing value
            // passes through as null instead of throwing here.
            MoRoutingDId = (int)param["MoRoutingDId"];
            MoDId = (int)param["MoDId"] ;
            OpSeq = (string)param["OpSeq"];
            BOMomProcess BOObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this,BOObj);
            returnObj = BOObj.UpdComponentQtyBySfc(MoRoutingDId,MoDId,OpSeq);
            IServiceReturn result = new SelsaRo.U8.Framework.Common.ServiceReturn();
            result.Datas.DataObject = returnObj;
            return _WrapObject(param, result);
        }
        
        /// <summary>
        /// SFC 模块使用，MO模块需使用制造时间，启用SFC，更改MO模块的制造时间为车间进度的计划开工时间
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn UpdMoDateBySfc(IQueryParameterBase param)
        {
            int MoRoutingId;//制单工艺资源id
            string Ufts;//版本号
            bool returnObj;
            _UnWrapObject(param);
            MoRoutingId = (int)param["MoRoutingId"];
            Ufts= (string)param["Ufts"];
            BOMomProcess BOObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, BOObj);
            // The version string is handed on unchanged together with the routing id; this layer
            // does not check it.
            returnObj = BOObj.UpdMoDateBySfc(MoRoutingId, Ufts);
            IServiceReturn result = new SelsaRo.U8.Framework.Common.ServiceReturn();
            result.Datas.DataObject = returnObj;
            return _WrapObject(param, result);
        }
        
        /// <summary>
        /// SFC 模块使用，MO模块需使用计划使用时间，启用SFC，更改MO模块的计划使用时间
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn UpdComponentDemDateBySfc(IQueryParameterBase param)
        {
            int MoDId;
            bool returnObj;
            _UnWrapObject(param);
            MoDId = (int)param["MoDId"];
            BOMomProcess BOObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, BOObj);
            // Only the line id is needed here; the business object works out the new dates itself.
            returnObj = BOObj.UpdComponentDemDateBySfc(MoDId);
            IServiceReturn result = new SelsaRo.U8.Framework.Common.ServiceReturn();
            result.Datas.DataObject = returnObj;
            return _WrapObject(param, result);
        }

        /// <summary>
        /// 生产订单释放/取消释放处理（工作流使用）
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn MOStatusProcessWF(IQueryParameterBase param)
        {
            bool returnBool = false;
            _UnWrapObject(param);

            // In the workflow variant, `Args` serves two purposes: it carries the operation code
            // under `Type`, and it is itself the row passed to `InsTmpProcMoDId`.
            Hashtable obj = (Hashtable)param["Args"];
            string Operation = (string)obj["Type"];
            BOMomProcess MOProcessObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // The temporary id table must exist before rows are inserted and before the release or
            // unrelease call reads it.
            MOProcessObj.CreateTmpProcMoDId();
            // Args is inserted whole as a single row, so this path processes only the order line
            // it describes. `MOStatusProcess` instead builds one table per dataset row, with the
            // keys `MoDId`, `Ufts`, `ProcDate` and `VerifyState`.
            MOProcessObj.InsTmpProcMoDId(obj);
            // `Equals` is called on `Operation`, so `Type` must not be null. Any code other than
            // `RLS` or `UNR` runs neither branch, and `false` is returned.
            if (Operation.Equals("RLS"))
            {
                returnBool=MOProcessObj.MOReleaseProcess();
            }
            else if (Operation == "UNR")
            {
                returnBool=MOProcessObj.MOUnReleaseProcess();
            }
            // The table is dropped only after the chosen operation returns, so each call leaves no
            // temporary table behind.
            MOProcessObj.DropTmpProcMoDId();
            IServiceReturn result = new SelsaRo.U8.Framework.Common.ServiceReturn();
            result.Datas.DataObject = returnBool;
            return _WrapObject(param, result);
        }

        /// <summary>
        /// 生产订单释放/取消释放/关闭/取消关闭处理
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn MOStatusProcess(IQueryParameterBase param)
        {
            DataSet procMoDIdDS = new DataSet();
            _UnWrapObject(param);
            // `Type` selects one of four operations: `RLS`, `UNR`, `UNC` or `CLS`. `ds` must carry
            // at least one table, because `Tables[0]` is read.
            string Operation = (string)param["Type"]; 
            DataSet ds = (DataSet)param["ds"];
            BOMomProcess MOProcessObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // All rows go into one temporary table, so a single status call below handles the
            // whole batch.
            MOProcessObj.CreateTmpProcMoDId();
            
            // Each row must have the four columns read below, or the `DataRow` indexer throws. For
            // example, two rows with `MoDId` 101 and 102 give two inserts, then one release call
            // covering both lines.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Hashtable tablerow= new Hashtable();
                tablerow.Add("MoDId",row["MoDId"]);
                tablerow.Add("Ufts", row["Ufts"]);
                tablerow.Add("ProcDate", row["ProcDate"]);
                tablerow.Add("VerifyState", row["VerifyState"]);
                // A fresh `Hashtable` per row is needed because `Add` would throw on a repeated
                // key if one table were reused.
                MOProcessObj.InsTmpProcMoDId(tablerow);
            }
            // The return values of these calls are not used. The outcome is read back from the
            // temporary table instead, and an unknown code leaves the inserted rows untouched.
            if (Operation.Equals("RLS"))
            {
                MOProcessObj.MOReleaseProcess();
            }
            else if (Operation == "UNR")
            {
                MOProcessObj.MOUnReleaseProcess();
            }
            else if (Operation == "UNC")
            {
                MOProcessObj.MOUnCloseProcess();
            }
            else if (Operation == "CLS")
            {
                MOProcessObj.MOCloseProcess();
            }
            // Loading must come before dropping: the returned dataset is the temporary table's
            // content after the status operation ran.
            procMoDIdDS = MOProcessObj.LoadTmpProcMoDIdData();
            MOProcessObj.DropTmpProcMoDId();
          
            
            IServiceReturn result = new SelsaRo.U8.Framework.Common.ServiceReturn();
            result.Datas.DataObject = procMoDIdDS;
            return _WrapObject(param, result);
        }

        /// <summary>
        /// Demand关闭 -生产订单关闭 
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn MODCLProcess(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            // The closing data arrives as one typed `MOProcessDCLData` object under `MoDs`, not as
            // separate ids.
            MOProcessDCLData MoValue = (MOProcessDCLData)param["MoDs"];

            BOMomProcess MOProcessObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // The voucher object is built from the token of the calling context, with the module
            // string `QM`.
            PuInspectCO vbobject = new PuInspectCO(base.context.calledContext.token,"QM");
            string vStrDocID = null;
            // `ProduceVoucher` reports success as its return value and may set the document id
            // through `ref`. If it does not set it, `vStrDocID` stays null.
            bool YN = vbobject.ProduceVoucher("MOM", MoValue, ref vStrDocID);

            // Both outcomes travel together in one table under the keys `YN` and `Doc`, so callers
            // read the flag and the document id from the same `DataObject`.
            Hashtable vHt = new Hashtable();
            vHt.Add("YN",YN);
            vHt.Add("Doc",vStrDocID);
 
            IServiceReturn result = new SelsaRo.U8.Framework.Common.ServiceReturn();
            result.Datas.DataObject = vHt;
            return _WrapObject(param, result);
        }
        
        /// <summary>
        /// 自动生产工单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn AMOProcess(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            int Flag= Convert.ToInt16(param["Type"]);
            // Filters come in start/end pairs (`S`… and `E`…): inventory code, free-item arrays,
            // person, department, sales order code and sequence, `Ex` code and sequence, date,
            // customer and due date.
            string SInvCode = (string)param["SInvCode"];
            string EInvCode = (string)param["EInvCode"];

            String[] SInvFree = (string[])param["SInvFree"];
            String[]  EInvFree = (string[])param["EInvFree"];

            string SPerson = (string)param["SPerson"];
            string EPerson = (string)param["EPerson"];
            string SDept = (string)param["SDept"];
            string EDept = (string)param["EDept"];
           
            string SSoCode = (string)param["SSoCode"];
            // Sequence numbers and dates are value types, so each must be present and boxed as
            // exactly `int` or `DateTime`; a null entry throws on unboxing.
            int    SSoSeq  = (int)param["SSoSeq"];
            string ESoCode = (string)param["ESoCode"];
            int    ESoSeq  = (int)param["ESoSeq"];

            string SExCode = (string)param["SExCode"];
            int    SExSeq  = (int)param["SExSeq"];
            string EExCode = (string)param["EExCode"];
            int    EExSeq  = (int)param["EExSeq"];

            DateTime SDate = (DateTime)param["SDate"];
            DateTime EDate = (DateTime)param["EDate"];
            string SCustCode = (string)param["SCustCode"];
            string ECustCode = (string)param["ECustCode"];
            DateTime SDueDate = (DateTime)param["SDueDate"];
            DateTime EDueDate = (DateTime)param["EDueDate"];
            // These four flags and the prefix are not used for selection; they go straight to the
            // business object's generation step.
            bool IsSub = (bool)param["IsSub"];
            bool IsRem = (bool)param["IsRem"];
            bool IsMerge = (bool)param["IsMerge"];
            bool IsSp = (bool)param["IsSp"];
            string movdprev = (string)param["MoPrev"];

            // Demand ids are selected with the mode character `A` and every range read above, in
            // the order the executor takes them.
            int[] DemandIdList = MPSExecutor.BFMps_GetDemandIdByInv('A', SInvCode, EInvCode, SInvFree, EInvFree,SDate, EDate
                                                                 ,SSoCode, SSoSeq,ESoCode, ESoSeq,SExCode, SExSeq, EExCode,EExSeq,SPerson,EPerson,SDept,EDept,SCustCode,ECustCode,SDueDate,EDueDate,this);   
            BOMomProcess obj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, obj);

            IServiceReturn result = new SelsaRo.U8.Framework.Common.ServiceReturn();

            // Only a null list stops here. An empty array is not null and is still passed to the
            // business object.
            if (object.Equals(DemandIdList, null))
            {
                result.Datas.DataObject = null;
                // `XmlDs` is added even on the early exit, so callers find the key in both cases.
                result.Datas.Add("XmlDs", null);
                return _WrapObject(param, result);
            }
           
            // This is filled through the out argument by the business object.
            DataSet XmlDs = null;

            // `XmlDs` is filled through the `out` argument. The returned object is cast to
            // `MOrderDs[]`, which throws if the business object returns another array type.
            MOrderDs[] MoDss = (MOrderDs[])obj.AMOProcess(out XmlDs, DemandIdList, IsSub, IsRem, IsMerge, IsSp, movdprev);
          
            result.Datas.DataObject = MoDss;
            result.Datas.Add("XmlDs", XmlDs);
            return _WrapObject(param, result);
        }

        /// <summary>
        /// 自动生成返工单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn AREMProcess(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            int Flag = Convert.ToInt16(param["Type"]);
            string SInvCode = (string)param["SInvCode"];
            string EInvCode = (string)param["EInvCode"];

            String[] SInvFree = (string[])param["SInvFree"];
            String[] EInvFree = (string[])param["EInvFree"];

            string SPerson = (string)param["SPerson"];
            string EPerson = (string)param["EPerson"];
            string SDept = (string)param["SDept"];
            string EDept = (string)param["EDept"];


            DateTime SDate = (DateTime)param["SDate"];
            DateTime EDate = (DateTime)param["EDate"];

            // Rework generation takes only the production-line flag and the prefix; there is no
            // merge or substitution option as in `AMOProcess`.
            bool IsProline = (bool)param["IsProline"];
            // The key read here is `moPrev`, while `AMOProcess` reads `MoPrev`; callers must use
            // the spelling each method reads.
            string PreFix = (string)param["moPrev"];

            // With mode `R`, sales-order and `Ex` ranges are fixed to empty codes with sequences 0
            // through 99999, customers to empty strings, and the due-date range to the system's
            // minimum and maximum dates.
            int[] DemandIdList = MPSExecutor.BFMps_GetDemandIdByInv('R', SInvCode, EInvCode, SInvFree, EInvFree, SDate, EDate
                                                                 , "", 00, "",99999,"",00,"",99999, SPerson, EPerson, SDept, EDept,"","",
                                                                  WELNORENCommonExecutor.BFSystem_GetMinSystemDate(this),
                                                                  WELNORENCommonExecutor.BFSystem_GetMaxSystemDate(this), this
                                                                  );

            BOMomProcess obj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, obj);

            IServiceReturn result = new SelsaRo.U8.Framework.Common.ServiceReturn();
            // Unlike `AMOProcess`, the early exit adds no `XmlDs` entry; only `DataObject` is set,
            // to null.
            if (object.Equals(DemandIdList, null))
            {
                result.Datas.DataObject = null;
                return _WrapObject(param, result);
            }
          
            // The result is cast to `RemOrderDs[]`, so the business object must return that array
            // type.
            RemOrderDs[] RemDss = (RemOrderDs[])obj.AREMProcess(DemandIdList,IsProline,PreFix);
            result.Datas.DataObject = RemDss;

            return _WrapObject(param, result);
        }

        /// <summary>
        /// 取得取出制造单基本信息(审核制造单时使用) 
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetMOProcessBaseData(IPersistParameterBase param)
        {
             _UnWrapObject(param);

            // `args` is the caller's own `Hashtable`; the audit branch adds entries to it
            // directly.
            Hashtable args = (Hashtable)param["args"];

            MOProcessBaseDataDs result = null;
            BOMomProcess MOProcessObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // `Convert.ToUInt16` turns a null `IsAudit` into 0 and accepts numeric strings. A
            // negative value throws `OverflowException`, and anything other than 1 takes the plain
            // branch.
            if (Convert.ToUInt16(args["IsAudit"]) == 1)
            {
                // `Add` throws if `User`, `AccountId` or `Year` is already present, so callers
                // must not supply these keys for an audit request. `Year` is taken from the
                // login's operation date.
                args.Add("User", UserContextGetter.U8LoginInfo.UserId);
                args.Add("AccountId", UserContextGetter.U8LoginInfo.UserAccountId);
                args.Add("Year", UserContextGetter.U8LoginInfo.OperDate.Year);
                result = MOProcessObj.GetMOProcessBaseDataAudit(args);
            }
            else
            {
                result = MOProcessObj.GetMOProcessBaseData(args);
            }
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = result;
            return _WrapObject(param, ret);
        }
        
        /// <summary>
        /// 取得制造单单体信息（关闭制造单，释放/反释放制造单时使用）
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetMOProcessDetailData(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            string Type  = (string)param["Type"];
            int[] MoDId = (int[])param["MoDId"];
             
            BOMomProcess MOProcessObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            
            DataSet  result;
               
            // Only the exact string `CLS` selects closing data. Every other value, including null,
            // falls to the release data.
            if(Type=="CLS")
             {
                // Both typed results are held as a `DataSet`, so callers get the same declared
                // type whichever branch ran.
                result = MOProcessObj.GetMOProcessCLSData(MoDId);
             }
            else
             {
                 result = MOProcessObj.GetMOProcessDCLData(MoDId);
             }
                    	
               IServiceReturn ret = new ServiceReturn();
               ret.Datas.DataObject = result;
               return _WrapObject(param,ret);
        }
        
        /// <summary>
        /// 取得释放生产订单时使用的数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetMOProcessDCLData(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            int[] MoDId = (int[])param["MoDId"];
            
            BOMomProcess MOProcessObj=new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
             MOProcessDCLData result;
            
            // This is the same release-data call as in the non-`CLS` branch of
            // `GetMOProcessDetailData`, returned in its typed form.
            result=MOProcessObj.GetMOProcessDCLData(MoDId);
            IServiceReturn ret=new ServiceReturn();
            ret.Datas.DataObject=result;

            return _WrapObject(param,ret);
        }
        
        /// <summary>
        /// 取得关闭生产订单时使用的数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetMOProcessCLSData(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            int[] MoDIdList=(int[])param["MoDId"];
            BOMomProcess MOProcessObj=new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
             MOProcessCLSData result;
      
             // The id array is passed through unchanged; an empty or null array is left for the
             // business object to handle.
             result=MOProcessObj.GetMOProcessCLSData(MoDIdList);
             IServiceReturn ret=new ServiceReturn();
             ret.Datas.DataObject=result;

            return _WrapObject(param,ret);	
        }

        /// <summary>
        /// 保存完工表变动过的数据，检查冲销后的数量负数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn ATOMoUpdNetDemand(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            int MoDId = (int)param["MoDId"];
            decimal Qty = (decimal)param["Qty"];       //完工数量

            bool IsDel = (bool)param["IsDel"];		//0-完工单,1-完工删除

            int PartId = (int)param["PartId"];		//物料Id

            // `DueDate` goes through `ToString` and then `Convert.ToDateTime`, so a boxed date or
            // a parsable string both work. A missing value throws `NullReferenceException` at
            // `ToString`.
            DateTime DueDate = Convert.ToDateTime(param["DueDate"].ToString());

            // `SoType` must be stored as a boxed `byte`; a boxed `int` of the same value throws
            // `InvalidCastException`.
            byte SoType = (byte)param["SoType"];

            int SoDId = (int)param["SoDId"];
            bool IsFromOrd = (bool)param["IsFromOrd"];

            BOMomProcess MOProcessObj=new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // The update runs in the business object; nothing from it is passed back.
            MOProcessObj.ATOMoUpdNetDemand(MoDId,Qty,IsDel,PartId,DueDate,SoType,SoDId,IsFromOrd);

            // The reply carries no `DataObject`, so callers learn of success only from the absence
            // of an exception.
            IServiceReturn ret=new ServiceReturn();
     
            return _WrapObject(param,ret);
        }
        
        /// <summary>
        /// 组件可用量计算
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn ComponentATPProcess(IPersistParameterBase param)
        {
             _UnWrapObject(param);

              string Guid = (string)param["Guid"];
              // `MoDId` is read as a single `int` here, not as an array, and goes to the
              // calculation together with `Guid`.
              int  MoDIdList = (int)param["MoDId"];
              
              BOMomProcess MOProcessObj=new BOMomProcess();
              UserContextHelper.TransUserContext(this, MOProcessObj);
              DataSet result = MOProcessObj.ComponentATPProcess(Guid,MoDIdList);
              IServiceReturn ret=new ServiceReturn();
              ret.Datas.DataObject = result;

              return _WrapObject(param,ret);
        }
        
        /// <summary>
        ///组件被替代自由项可用量计算 
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn ComponentSubATPProcess(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            string Guid = (string)param["Guid"];
            int AllocateId = (int)param["AllocateId"];

            BOMomProcess MOProcessObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // This works like `ComponentATPProcess` but is keyed by one allocation id instead of
            // an order line id.
            DataSet result = MOProcessObj.ComponentSubATPProcess(Guid, AllocateId);
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = result;

            return _WrapObject(param, ret);
        }
        
        /// <summary>
        /// 保存变更数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn SaveVariation(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            int MoId=(int)param["MoId"];
            string MoCode = (string)param["MoCode"];
            int Status = (int)param["Status"];
            int Mode = (int)param["Mode"];
            int Detail = (int)param["Detail"];
            int Allocate = (int)param["Allocate"];
  
            BOMomProcess MOProcessObj=new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // All six values are unboxed as `int` except `MoCode`; the business object's `int`
            // result is returned as is.
            int result=MOProcessObj.SaveVariation(MoId,MoCode,Status,Mode,Detail,Allocate);
 
            IServiceReturn ret=new ServiceReturn();
            ret.Datas.DataObject = result;

            return _WrapObject(param,ret);
        }
        
        /// <summary>
        /// 清定生产订单关闭/释放时的日志
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LogClear(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            Hashtable args = (Hashtable)param["args"];

            BOMomProcess MOProcessObj=new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // `args` is passed whole to the business object, which decides what is cleared; its
            // `int` result is returned.
            int result=MOProcessObj.LogClear(args);

            IServiceReturn ret=new ServiceReturn();
            ret.Datas.DataObject = result;

            return _WrapObject(param,ret);
        }
        
        /// <summary>
        /// 查询母件工单ID下是否存在未审核的生产资源汇报单和报工单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn IsMoExistsByAuthForSF(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            int MoDId=(int)param["MoDId"];
            BOMomProcess MOProcessObj=new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // The `bool` from the business object is returned as is for the given order line id.
            bool result=MOProcessObj.IsMoExistsByAuthForSF(MoDId);

            IServiceReturn ret=new ServiceReturn();
            ret.Datas.DataObject = result;

           return _WrapObject(param,ret);
        }
        
        /// <summary>
        /// 取得生成工单所需要的参数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetMOGenBaseData(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            Hashtable args = (Hashtable)param["args"];

            BOMomProcess MOProcessObj = new BOMomProcess();
            UserContextHelper.TransUserContext(this, MOProcessObj);
            // The caller's `Hashtable` goes through unchanged, and the typed `MOGenBaseDataDs` is
            // returned.
            MOGenBaseDataDs result = MOProcessObj.GetMOGenBaseData(args);

            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = result;
            return _WrapObject(param, ret);
        }
        
        /// <summary>
        /// 工厂订单调拨,制造单取得分配时的发料状态
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn GetSTFlag(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int AllocateId = (int)param["AllocateId"];
            IServiceReturn ret = new ServiceReturn();

            BOMomProcess BoObj=new BOMomProcess();
            UserContextHelper.TransUserContext(this, BoObj);
            // The issue flag for one allocation id comes back as a `bool` from the business
            // object.
            bool result = BoObj.GetSTFlag(AllocateId);
           
            ret.Datas.DataObject = result;
            return _WrapObject(param, ret);
        }
    }
}
