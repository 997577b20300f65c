/*
 * Business object for resource records. Navigation, lookups and saving each go through a fresh
 * DACResource that is first passed to UserContextHelper.TransUserContext with this object.
 * LoadFirst, LoadLast, LoadPrev and LoadNext only obtain an id from the accessor and then call
 * LoadById, which throws UFNoDataException when nothing is retrieved. Save persists the data set.
 * When the first Resource row was a deletion, Save afterwards makes the entity-removal call
 * through BASExecutor with that row's original ResId.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.SF.BO
{
	/// <summary>
	/// 资源操作
	/// </summary>
	public class BOResource : BusinessObject
	{
		/// <summary>
		/// 无参构造函数
		/// </summary>
		public BOResource()
		{
		}

		#region 导航

		/// <summary>
		/// 按资源Id查看信息
		/// </summary>
		/// <param name="resId"></param>
		/// <returns></returns>
		public ResourceDs LoadById(int resId)
		{
            DACResource dacResource = new DACResource();
            UserContextHelper.TransUserContext(this, dacResource);
            ResourceDs resourceDs = new ResourceDs();
            int count = dacResource.RetrieveById(resourceDs, resId);

            // A count under 1 means the id matched nothing, so the caller gets UFNoDataException
            // and never an empty ResourceDs.
            if (count < 1)
            {
                throw new UFNoDataException();
            }
			return resourceDs;
		}

		/// <summary>
		/// 加载基本信息数据集中的第一个档案信息
		/// </summary>
		/// <returns></returns>
		public ResourceDs LoadFirst()
		{
            DACResource dacResource = new DACResource();
            UserContextHelper.TransUserContext(this, dacResource);

            int resId = dacResource.GetFirstResId();

            return LoadById(resId);
		}

		/// <summary>
		/// 加载基本信息数据集中的最后一个档案信息
		/// </summary>
		/// <returns></returns>
		public ResourceDs LoadLast()
		{
            DACResource dacResource = new DACResource();
            UserContextHelper.TransUserContext(this, dacResource);

            int resId = dacResource.GetLastResId();

            return LoadById(resId);
		}

		/// <summary>
		/// 加载Id前一条的基本信息
		/// </summary>
		/// <param name="resId">Id</param>
		/// <returns></returns>
		public ResourceDs LoadPrev(int resId)
		{
            DACResource dacResource = new DACResource();
            UserContextHelper.TransUserContext(this, dacResource);
            // The neighbour id is passed to LoadById without a check, so if the accessor returns
            // an id with no record, LoadById throws UFNoDataException.
            int prevResId = dacResource.GetPrevResId(resId);

            return LoadById(prevResId);
		}

		/// <summary>
		/// 加载Id后一条的基本信息
		/// </summary>
		/// <param name="resId">Id</param>
		/// <returns></returns>
		public ResourceDs LoadNext(int resId)
		{
            DACResource dacResource = new DACResource();
            UserContextHelper.TransUserContext(this, dacResource);

            int nextResId = dacResource.GetNextResId(resId);

            return LoadById(nextResId);
		}


		#endregion

		/// <summary>
		/// 获取资源Id
		/// </summary>
		/// <param name="code">编码</param>
		/// <returns>资源Id，没有则返回-1</returns>
		public int GetIdByCode(string code)
		{
			DACResource dacResource = new DACResource();

			UserContextHelper.TransUserContext( this, dacResource );

			int resId = dacResource.GetIdByCode(code);

			return resId;
		}

		/// <summary>
		/// 尝试获取Qty的记录Id
		/// </summary>
		/// <param name="resId">资源Id</param>
		/// <param name="wcId">工作中心Id</param>
		/// <returns>Qty的记录Id，没有则返回-1</returns>
		public int GetResQtyIdByResIdWcId(int resId,int wcId)
		{
			DACResource dacResource = new DACResource();

			UserContextHelper.TransUserContext( this, dacResource );
			// The accessor's result is returned unchanged, including the -1 it gives when no
			// record matches the resource and work centre pair.
			int QcId = dacResource.GetResQtyIdByResIdWcId(resId,wcId);

			return QcId;
		}

		/// <summary>
		/// 是否为能力计划资源
		/// </summary>
		/// <param name="resId">资源Id</param>
		/// <param name="wcId">工作中心Id</param>
		/// <returns>是否为能力计划资源</returns>
		public bool IsCrpResByResIdWcId(int resId,int wcId)
		{
			DACResource dacResource = new DACResource();
			UserContextHelper.TransUserContext( this, dacResource );
			return dacResource.IsCrpResByResIdWcId(resId,wcId);
		}

		/// <summary>
		/// 尝试根据资源Id查找资源是否存在
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool IsIdExist(int id)
		{
			DACResource dacResource = new DACResource();
			UserContextHelper.TransUserContext( this, dacResource );
			return dacResource.IsIdExist(id);
		}

		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		public DataSet Save(DataSet ds)
		{
            try
            {
                // This stays 0 unless the first row is a deletion, and it is only read in that
                // case.
                int nResRemEntityId = 0;
                // Only the first row of the table named Resource decides the path. The table must
                // exist under that name and hold at least one row.
                DataRowState rowState = ds.Tables["Resource"].Rows[0].RowState;
                // 是否删除实体，发布事件
                if (rowState == DataRowState.Deleted)
                    nResRemEntityId = (int)ds.Tables["Resource"].Rows[0]["ResId", DataRowVersion.Original];

                DACResource dac = new DACResource();
                UserContextHelper.TransUserContext(this, dac);
                // The id was read beforehand from the Original version, because a deleted DataRow
                // throws on access to its current values. It is captured before dac.Save runs, and
                // the removal call happens only if the save returns without throwing.
                dac.Save(ds);

                // 调用实体级删除实体发布事件，后续处理工作
                if (rowState == DataRowState.Deleted)
                    BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.Resource, nResRemEntityId, this);
            }
            finally
            {
                // Runs on every exit, including when the save or the removal call throws.
                BASReferenceObject.ClearAll();
            }
            return ds;
		}

		#region "工序资源"

		/// <summary>
		/// 获取最大准备时间
		/// </summary>
		/// <param name="wcId">工作中心Id</param>
		/// <param name="sdate"></param>
		/// <param name="edate"></param>
		/// <returns></returns>
		public decimal GetMaxWorkHourByWcId(int wcId,DateTime sdate,DateTime edate)
		{
			// Passes the work centre id and the sdate to edate range straight to the accessor and
			// returns its decimal unchanged.
			DACResource dac = new DACResource();
			UserContextHelper.TransUserContext( this, dac );
			return dac.GetMaxWorkHourByWcId(wcId,sdate,edate);
		}

		/// <summary>
		/// 获取最小准备时间
		/// </summary>
		/// <param name="wcId">工作中心Id</param>
		/// <param name="sdate"></param>
		/// <param name="edate"></param>
		/// <returns></returns>
		public decimal GetMinWorkHourByWcId(int wcId,DateTime sdate,DateTime edate)
		{
			DACResource dac = new DACResource();
			UserContextHelper.TransUserContext( this, dac );
			return dac.GetMinWorkHourByWcId(wcId,sdate,edate);
		}

		#endregion
	}
}
