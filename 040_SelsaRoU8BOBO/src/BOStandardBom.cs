/*
 * Loads, navigates, saves and looks up standard BOMs through DACStandardBom, creating a
 * data-access object and passing this object's user context to it in each method. The navigation
 * methods (first, last, previous, next) only obtain a BOM id and then reuse LoadById, so they also
 * throw UFNoDataException when that id matches nothing. Save validates non-deleted BOMs with
 * BomEntity and rejects adding a version that already exists for the parent. It then hands the
 * whole dataset to the data-access class. The remaining lookups forward parent, version, date and
 * status arguments to matching data-access queries, with separate _Lock variants.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using SelsaRo.U8.BO.DAC;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BO.BO
{
	/// <summary>
	/// BOBomProcess.BomCopy relies on this class to load a source BOM and to obtain a new version
	/// number.
	/// </summary>
	public class BOStandardBom : SelsaRo.U8.WELNOREN.BO.BusinessObject
	{
        public BOStandardBom()
		{
		}

		/// <summary>
		/// 根据BomId获取StandardBomDs
		/// </summary>
		/// <param name="bomId"></param>
		/// <returns></returns>
		public StandardBomDs LoadById(int bomId)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			StandardBomDs ds = new StandardBomDs();
			int result = dac.RetrieveById(ds, bomId);
			// A result below 1 means no rows were read, so this throws UFNoDataException rather
			// than returning an empty dataset.
			if (result < 1)
			{
				throw new UFNoDataException();
			}
			return ds;
		}

        /// <summary>
        /// 根据BomId获取StandardBomDs,含版本,父件
        /// </summary>
        /// <param name="bomId"></param>
        /// <returns></returns>
        public StandardBomDs LoadVersionAndParentById(int bomId)
        {
            DACStandardBom dac = new DACStandardBom();
            UserContextHelper.TransUserContext(this, dac);
            StandardBomDs ds = new StandardBomDs();
            // Uses the same RetrieveById call as LoadById, so the returned data and the no-data
            // exception are identical.
            int result = dac.RetrieveById(ds, bomId);
            if (result < 1)
            {
                throw new UFNoDataException();
            }
            return ds;
        }

		/// <summary>
		/// 加载第一张标准bom单据
		/// </summary>
		/// <returns></returns>
		public StandardBomDs LoadFirst()
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			// The returned id goes straight to LoadById, which throws UFNoDataException if it
			// matches no BOM.
			int bomId =  dac.GetFirstBomId(true);
			return LoadById(bomId);
		}

		/// <summary>
		/// 加载最后一张标准bom单据
		/// </summary>
		/// <returns></returns>
		public StandardBomDs LoadLast()
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			int bomId =  dac.GetLastBomId(true);
			return LoadById(bomId);
		}

		/// <summary>
		/// 加载上一张标准bom单据
		/// </summary>
		/// <returns></returns>
		public StandardBomDs LoadPrev(int bomId)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			// bomId is the current BOM. The neighbouring id from the data-access call is loaded by
			// LoadById, which throws if that id matches no BOM.
			int newId =  dac.GetPrevBomId(bomId,true);
			return LoadById(newId);
		}

		/// <summary>
		/// 加载下一张标准bom单据
		/// </summary>
		/// <returns></returns>
		public StandardBomDs LoadNext(int bomId)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			int newId =  dac.GetNextBomId(bomId,true);
			return LoadById(newId);
		}

		public StandardBomDs Save(StandardBomDs ds)
		{
			Trace.WriteLine("BO StandardBom Save Start");
			// The first StandardBom row's state decides the whole path, so the dataset must
			// contain at least one header row.
			DataRowState state = ds.StandardBom[0].RowState;
			if (state != DataRowState.Deleted)
			{
				Trace.WriteLine("BomEntity CheckCoherence Start");
				BomEntity be = new BomEntity(ds);
				UserContextHelper.TransUserContext(this, be);
				try
				{
					// The coherence check runs only for added or modified BOMs; deleted ones go
					// straight to the data-access save.
					be.InstanceBom.CheckCoherence();
				}
				finally
				{
					// Placed in finally so BASReferenceObject is cleared whether or not
					// CheckCoherence throws.
					BASReferenceObject.ClearAll();
				}
				if (state == DataRowState.Added)
				{
					//新增BOM时,不能添加已存在的版本
					int newBomId = GetIdByParentVersion(be.Bom.ParentId, be.VersionInfo.Version);
					// Any existing id above 0 for the same parent and version rejects the insert
					// with concurrency code -1019220, before anything is saved.
					if (newBomId > 0)
					{
						throw new U8MDBConcurrentException(-1019220, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.WELNOREN.DataBase.Concurrent.Insert"));
					}
				}
				Trace.WriteLine("BomEntity CheckCoherence End");
			}
			if (state == DataRowState.Added)
			{

			}
			else if (state == DataRowState.Deleted)
			{
				int oldBomId = (int)ds.StandardBom[0]["BomId", DataRowVersion.Original];
			}
			else
			{
				int bomId = ds.StandardBom[0].BomId;
			}
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			// The save runs for added, modified and deleted states alike, after any validation
			// above has passed.
			dac.Save(ds);
			Trace.WriteLine("BO StandardBom Save End");
			return ds;
		}

		/// <summary>
		/// 通过父件和版本获取BomId
		/// </summary>
		public int GetIdByParentVersion(int parentId, int version)
		{
			DACStandardBom dac = new DACStandardBom();
		    UserContextHelper.TransUserContext(this, dac);            
			return dac.GetIdByParentVersion(parentId, version);
		}

        /// <summary>
        /// 通过父件和版本日期获取BomId
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="versionDate"></param>
        /// <returns></returns>
        public int GetIdByParentVersionDate(int parentId, DateTime versionDate)
        {
            DACStandardBom dac = new DACStandardBom();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetIdByParentVersionDate(parentId, versionDate);
        }

		/// <summary>
		/// 是否存在标准bom
		/// </summary>
		/// <param name="parentId"></param>
		/// <returns></returns>
		public bool IsStdBomExist(int parentId)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			return dac.IsStdBomExist(parentId);
		}

		/// <summary>
		/// 根据父件Id获取新版本号
		/// </summary>
		public int GetNewVersion(int parentId)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			int version = dac.GetNewVersion(parentId);
			// The configured VersionIncrement is added to the value from the data-access call. For
			// example, if that value is 10 and the increment is 10, the new version is 20.
			version += MParameters.Instance.VersionIncrement;
			return version;
		}

		/// <summary>
		/// 判断日期生效的Bom
		/// </summary>
		public int GetIdByParentDate(int parentId, DateTime date)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			return dac.GetIdByParentDate(parentId, date);
		}

		/// <summary>
		/// 锁定用
		/// </summary>
		/// <returns></returns>
		public int GetIdByParentVersion_Lock(int parentId, int version)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			return dac.GetIdByParentVersion_Lock(parentId, version);
		}

		/// <summary>
		/// 判断日期生效的Bom
		/// </summary>
		/// <returns></returns>
		public int GetIdByParentDate_Lock(int parentId, DateTime date)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			return dac.GetIdByParentDate_Lock(parentId, date);
		}

		/// <summary>
		/// 通过父件和版本日期获取BomId，锁定用
		/// </summary>
		/// <returns></returns>
		public int GetIdByParentVersionDate_Lock(int parentId,DateTime versionDate)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			return dac.GetIdByParentVersionDate_Lock(parentId,versionDate);
		}

		/// <summary>
		///通过版本和状态，找到BomId
		/// </summary>
		/// <returns></returns>
		public int GetIdByParentVersionStatus(int parentId,int version,int[] status)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			// status is passed as an array and forwarded unchanged together with parent and
			// version.
			return dac.GetIdByParentVersionStatus(parentId, version, status);
		}

		/// <summary>
		///通过时间和状态，找到BomId
		/// </summary>
		/// <returns></returns>
		public int GetIdByParentDateStatus(int parentId, DateTime date, int[] status)
		{
			DACStandardBom dac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, dac);
			return dac.GetIdByParentDateStatus(parentId, date, status);
		}
	}
}
