#define TRACE

namespace SelsaRo.U8.SF.BF{
	using System;
	using System.Data;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	using System.EnterpriseServices;
	using SelsaRo.U8.Framework.Common;
	using SelsaRo.U8.Framework.ServiceMarkable;
	using SelsaRo.U8.Framework.BE;
	using SelsaRo.U8.SF.BO;
	using SelsaRo.U8.WELNOREN.DOSchema.SF;
	using SelsaRo.U8.WELNOREN.BF;
	using SelsaRo.U8.WELNOREN.BO;
	using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.WELNOREN.U8COM;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    
    #region BFStdPRouting_R
	[
	Guid("993FC3ED-8843-4bf3-B2D0-F09A01C58828"),
	ClassInterface(ClassInterfaceType.AutoDual), 
	ServiceVisible(true), 
	EnterpriseService(EnterpriseServiceOption.Required)
	]
	public class BFStdPRouting_R :  SelsaRo.U8.WELNOREN.BF.BFObject
	{

			
		public BFStdPRouting_R()
		{
		}
			
		/// <summary>
		///获取单个实体
		/// </summary>
		public IServiceReturn LoadData(IQueryParameterBase param)
		{
			// Runs before any key is read from param, and _WrapObject runs on the way out; every
			// method in the class keeps this order.
			_UnWrapObject(param);
                 
			BOStdPRouting BOStdPRouting = new BOStdPRouting();
			// The BO gets this facade's user context before any call on it; each method repeats
			// this for every BO it creates.
			UserContextHelper.TransUserContext(this,BOStdPRouting);
			int Id;
			PRoutingDs _PRoutingDs = null;
			// An unknown or missing command matches no case below, so _PRoutingDs stays null and
			// the caller receives null as the data object.
			string Command = (string)param["Command"];

			switch(Command)
			{
				case "LoadFirst":
					_PRoutingDs  = BOStdPRouting.LoadFirst();
					break;
				case "LoadNext":
					// "Id" is read only for the commands that need it; the cast throws unless the
					// value is a boxed int.
					Id  = (int)param["Id"];
					_PRoutingDs  = BOStdPRouting.LoadNext(Id);
					break;
				case "LoadPrev":
					Id  = (int)param["Id"];
					_PRoutingDs  = BOStdPRouting.LoadPrev(Id);
					break;
				case "LoadLast":
					_PRoutingDs  = BOStdPRouting.LoadLast();
					break;
				case "LoadById":
					Id  = (int)param["Id"];
					_PRoutingDs  = BOStdPRouting.LoadById(Id);
					break;
			}
            IServiceReturn iReturn = new ServiceReturn();

            iReturn.Datas.DataObject = _PRoutingDs;

            return _WrapObject(param,iReturn);
		}


		/// <summary>
		///保存实体
		/// </summary>
		public IServiceReturn Save(IPersistParameterBase param)
		{
            _UnWrapObject(param);

            PRoutingDs _PRoutingDs = (PRoutingDs)param.DataObject;

            // Only the first routing row is inspected, and its state picks the path: Deleted takes
            // the first branch, and every other state, including Added and Modified, takes the
            // else branch.
            DataRowState tmpStatus = _PRoutingDs.Prouting[0].RowState;
            
            BOSfcProcess bosfcprocess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, bosfcprocess);

            BOStdPRouting BOStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, BOStdPRouting);

            BOPRouting boProuting = new BOPRouting();
            UserContextHelper.TransUserContext(this, boProuting);

            int prouting;
            int partid;
            DateTime versionEffDate;
            // Stays at DateTime.MinValue unless the row is Modified, so the later comparisons with
            // versionEffDate hold only for modified rows.
            DateTime oldvalue = DateTime.MinValue;
            int returnvalue = -1;
            int status;

            
            if (tmpStatus == DataRowState.Deleted)
            {
                // A deleted row's current values cannot be read, so the id, part, effective date
                // and status all come from the Original version.
                prouting = Convert.ToInt32(_PRoutingDs.Prouting[0]["PRoutingId", DataRowVersion.Original]);
                returnvalue = prouting;
                partid = Convert.ToInt32(_PRoutingDs.ProutingPart[0]["PartId", DataRowVersion.Original]);

                //调用基础产品过程：删除时获取未被修改的记录的partid
                BASExecutor.BFBasProcess_UpdSfcPart(partid, this);

                //判断该物料是否有策略公用的料品记录
                int[] CmnPRoutingPartIds = SFExecutor.BFSfc_GetCmnPRoutingPartIdBySharingId(partid, this);
                // When the sharing lookup for this part returns exactly one id, the delete is
                // refused with resource U8.SFC.1014051 before anything is saved.
                if (CmnPRoutingPartIds.Length == 1)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014051"));
                }
                int iCountSubPRouting = SFExecutor.BFSubPRouting_GetSubProutingCntByPartId(partid, this);
                int iCountStdPRouting = SFExecutor.BFStdPRouting_GetStdProutingCntByPartId(partid, this);
                // Refuses to delete the last standard routing of a part that still has
                // sub-routings. For example, 2 sub-routings and 1 standard routing throws, but 2
                // standard routings pass. MayStdPRoutingBeDeleted applies the same rule.
                if (iCountSubPRouting > 0 && iCountStdPRouting.Equals(1))
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014052"));
                }

                versionEffDate = Convert.ToDateTime(_PRoutingDs.Prouting[0]["VersionEffDate", DataRowVersion.Original]);
                status = Convert.ToInt32(_PRoutingDs.Prouting[0]["Status", DataRowVersion.Original]);

            }
            else
            {
                prouting = _PRoutingDs.Prouting[0].PRoutingId;
                partid = _PRoutingDs.ProutingPart[0].PartId;
                status = _PRoutingDs.Prouting[0].Status;
                BASExecutor.BFBasProcess_UpdSfcPart(partid, this);
                versionEffDate = _PRoutingDs.Prouting[0].VersionEffDate;

                if (tmpStatus == DataRowState.Modified)
                {
                    oldvalue = Convert.ToDateTime(_PRoutingDs.Prouting[0]["VersionEffDate", DataRowVersion.Original]);
                }
                // The end date is copied from the effective date in every case except a modified
                // row with status 3 whose effective date did not change. An added row always
                // copies it, because oldvalue is MinValue.
                if (tmpStatus != DataRowState.Modified || status != 3 || !(versionEffDate == oldvalue))
                {
                    _PRoutingDs.Prouting[0].VersionEndDate = _PRoutingDs.Prouting[0].VersionEffDate;
                }

            }             
            // The saved dataset replaces the local one, so ids read after this line come from the
            // saved rows.
            _PRoutingDs = BOStdPRouting.Save(_PRoutingDs);

            

            // A deleted row keeps the original id captured earlier; every other state takes the id
            // from the saved dataset.
            if (tmpStatus != DataRowState.Deleted)
            {
                returnvalue = _PRoutingDs.Prouting[0].PRoutingId;
            }

            IServiceReturn iReturn = new ServiceReturn();
            iReturn.Datas.DataObject = returnvalue;
            // For an approved routing whose effective date moved, the entry at the old date is
            // removed before the one at the new date is added. Any failure is rethrown as
            // U8.BOM.1011045 with the original exception attached.
            if (tmpStatus == DataRowState.Modified && status == 3 && versionEffDate != oldvalue)
            {
                try
                {
                    //更改版本有效截止日期执行删除和增加料品
                    bosfcprocess.UpdVersionEndDateByDel(partid, oldvalue);
                    bosfcprocess.UpdVersionEndDateByAdd(partid, versionEffDate);             
                }
                catch (System.Exception exp)
                {                    
                    throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011045"), exp);
                }                
            }

            if (tmpStatus == DataRowState.Added)
            {
                // The id is read again after the save, so the sharing step below uses the id the
                // save assigned.
                prouting = _PRoutingDs.Prouting[0].PRoutingId;
                // The version end date is adjusted only for new routings created with status 3;
                // other statuses skip straight to the sharing step.
                if (status == 3)
                //新增和审核时增加料品
                {
                    try
                    {
                        bosfcprocess.UpdVersionEndDateByAdd(partid, versionEffDate);
                        Trace.Write("UpdVersionEndDateByAdd", "Info");
                    }
                    catch (System.Exception exp)
                    {                        
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011045"), exp);
                    }
                }
                #region 判断是否存在策略公用的料品记录，如果存在则解除策略公用，如果不存在则生产共用partid记录
                try
                {                      
                    // The returned count only goes to the trace output; a failure surfaces as
                    // U8.SFC.1014047.
                    int recordCnt = bosfcprocess.AddSharingPRouting(prouting);
                    Trace.Write("AddSharingBom Return Value" + recordCnt.ToString(), "Info");
                }
                catch (System.Exception exp)
                {                    
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014047"), exp);
                }
                #endregion
            }
            else if (tmpStatus == DataRowState.Deleted)
            {
                // Deleting an approved routing removes its end-date entry at the original
                // effective date.
                if (status == 3)
                //关闭审核时删除记录
                {
                    try
                    {
                        bosfcprocess.UpdVersionEndDateByDel(partid, versionEffDate);
                        Trace.Write("UpdVersionEndDateByDel", "Info");
                    }
                    catch (System.Exception exp)
                    {                        
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011045"), exp);
                    }
                }
                #region 删除策略公用的料品记录                
                try
                {                    
                    //删除策略公用记录
                    int recordCnt = bosfcprocess.DeleteSharingPRouting(prouting);
                    Trace.Write("DeleteSharingBom " + recordCnt.ToString() + " Row Effected", "Info");
                }
                catch (System.Exception exp)
                {                    
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014047"), exp);
                }
                #endregion
            }

            
			// The data object is the routing id: the original id for a delete, otherwise the id
			// from the saved dataset.
			return _WrapObject(param,iReturn);

		}


		#region 自定义接口方法
		/// <summary>
		/// Reads the type, routing id and Ufts bytes and passes them to the BO in the order id,
		/// type, Ufts. The BO's boolean result is returned unchanged.
		/// </summary>
		public IServiceReturn ChangeRoutingStatus(IPersistParameterBase param)
		{
            _UnWrapObject(param);

            int Type  = (int)param["Type"];
            int RoutingId = (int)param["RoutingId"];
            byte[] Ufts = (byte[])param["Ufts"];
             
			BOStdPRouting boStdPRouting = new BOStdPRouting();
			UserContextHelper.TransUserContext(this,boStdPRouting);

            bool _RV = boStdPRouting.ChangeRoutingStatus(RoutingId, Type, Ufts);
            IServiceReturn iReturn = new ServiceReturn();

            iReturn.Datas.DataObject = _RV;

            return _WrapObject(param,iReturn);
		}             

		/// <summary>
		/// Resolves a routing id from a part and a date through GetIdByDate. GetIdByEffDate below
		/// takes the same keys but calls a different BO method.
		/// </summary>
		public IServiceReturn GetIdByDate(IQueryParameterBase param)
		{
            _UnWrapObject(param);

            int partId   = (int)param["partId"];
            DateTime versionDate   = (DateTime)param["versionDate"];
             
            
            IServiceReturn iReturn = new ServiceReturn();

            BOStdPRouting boStdPRouting = new BOStdPRouting();
			UserContextHelper.TransUserContext(this,boStdPRouting);

            int _RV = boStdPRouting.GetIdByDate( partId , versionDate );
            
            iReturn.Datas.DataObject = _RV;

            return _WrapObject(param,iReturn);
		}

        public IServiceReturn GetIdByEffDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int partId = (int)param["partId"];
            DateTime versionDate = (DateTime)param["versionDate"];


            IServiceReturn iReturn = new ServiceReturn();

            BOStdPRouting boStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, boStdPRouting);

            int _RV = boStdPRouting.GetIdByEffDate(partId, versionDate);

            iReturn.Datas.DataObject = _RV;

            return _WrapObject(param, iReturn);
        }
		
		/// <summary>
		/// Resolves a routing id from a part and a version number.
		/// </summary>
		public IServiceReturn GetIdByVersion(IQueryParameterBase param)
		{
            _UnWrapObject(param);

            int partId   = (int)param["partId"];
            int version   = (int)param["version"];
             
            
            IServiceReturn iReturn = new ServiceReturn();

            BOStdPRouting boStdPRouting = new BOStdPRouting();
			UserContextHelper.TransUserContext(this,boStdPRouting);

            int _RV = boStdPRouting.GetIdByVersion( partId , version );
            
            iReturn.Datas.DataObject = _RV;

            return _WrapObject(param,iReturn);
		}
		
		/// <summary>
		/// Returns the BO's count of standard routings for the part; Save's delete check relies on
		/// the same count.
		/// </summary>
		public IServiceReturn GetStdProutingCntByPartId(IQueryParameterBase param)
		{
            _UnWrapObject(param);

            int partId   = (int)param["partId"];
             
            
            IServiceReturn iReturn = new ServiceReturn();

            BOStdPRouting boStdPRouting = new BOStdPRouting();
			UserContextHelper.TransUserContext(this,boStdPRouting);

            int _RV = boStdPRouting.GetStdProutingCntByPartId( partId );
            
            iReturn.Datas.DataObject = _RV;

            return _WrapObject(param,iReturn);
		}
		
		/// <summary>
		/// Returns whatever version number the BO computes for the part.
		/// </summary>
		public IServiceReturn GetNextVersion(IQueryParameterBase param)
		{
            _UnWrapObject(param);

            int partId   = (int)param["partId"];
             
            
            IServiceReturn iReturn = new ServiceReturn();

            BOStdPRouting boStdPRouting = new BOStdPRouting();
			UserContextHelper.TransUserContext(this,boStdPRouting);

            int _RV = boStdPRouting.GetNextVersion( partId );
            
            iReturn.Datas.DataObject = _RV;

            return _WrapObject(param,iReturn);
		}

        public IServiceReturn MayStdPRoutingBeDeleted(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            // This method reads the key "PartId" with a capital P, while the other lookups use
            // "partId".
            int cmnPRoutingPartId = (int)param["PartId"];
            int[] partIds = null;
            int iCountStdPRouting = 0;

            IServiceReturn iReturn = new ServiceReturn();

            BOSfc boSfc = new BOSfc();
            UserContextHelper.TransUserContext(this, boSfc);
            partIds = boSfc.GetCmnPRoutingPartIdBySharingId(cmnPRoutingPartId);

            BOSubPRouting boSubPRouting = new BOSubPRouting();
            UserContextHelper.TransUserContext(this, boSubPRouting);
            int iCountSubPRouting = boSubPRouting.GetSubProutingCntByPartId(cmnPRoutingPartId);

            BOStdPRouting boStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, boStdPRouting);
            iCountStdPRouting = boStdPRouting.GetStdProutingCntByPartId(cmnPRoutingPartId);

            bool _RV = true;
            // The caller either receives true or gets a U8.SFC.1014052 exception, because the
            // throw follows directly after _RV is set to false.
            if (iCountSubPRouting > 0 && iCountStdPRouting.Equals(1))
            {
                _RV = false;
                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014052"));
            }

            iReturn.Datas.DataObject = _RV;
            return _WrapObject(param, iReturn);
        }

        /// <summary>
        /// Same keys as GetIdByVersion, but it calls the BO's _Lock variant.
        /// </summary>
        public IServiceReturn GetIdByVersionLock(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int partId = (int)param["partId"];
            int version = (int)param["version"];
             
            
            IServiceReturn iReturn = new ServiceReturn();

            BOStdPRouting boStdPRouting = new BOStdPRouting();
			UserContextHelper.TransUserContext(this,boStdPRouting);

            int _RV = boStdPRouting.GetIdByVersion_Lock(partId, version);
            
            iReturn.Datas.DataObject = _RV;

            return _WrapObject(param,iReturn);
        }

        /// <summary>
        /// Same keys as GetIdByEffDate, but it calls the BO's _Lock variant.
        /// </summary>
        public IServiceReturn GetIdByEffDateLock(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int partId = (int)param["partId"];
            DateTime versionDate = (DateTime)param["versionDate"];


            IServiceReturn iReturn = new ServiceReturn();

            BOStdPRouting boStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, boStdPRouting);

            int _RV = boStdPRouting.GetIdByEffDate_Lock(partId, versionDate);

            iReturn.Datas.DataObject = _RV;

            return _WrapObject(param, iReturn);
        }
		#endregion
    }
    #endregion	
}
