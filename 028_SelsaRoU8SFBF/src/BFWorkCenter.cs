/*
 * Exposes BOWorkCenter loads, the code-to-id lookup and save as service entry points. Each method
 * unwraps its parameter, creates a fresh BOWorkCenter passed through TransUserContext, and wraps
 * the result with _WrapObject. IsWcIdExist reuses LoadById and decides existence from whether a
 * dataset comes back.
 */
using System;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.SF.BF
{
	[Guid("EC6648EC-78D4-4fe0-8A92-B7537B4F2976")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[EnterpriseService(EnterpriseServiceOption.Client)]
	[ServiceVisible(true)]
	public class BFWorkCenter : BFObject
	{
		public BFWorkCenter()
		{
		}

		public IServiceReturn LoadById(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int wcId = (int)param["WcId"];
			IServiceReturn ret = new ServiceReturn();
			BOWorkCenter bo = new BOWorkCenter();
			this.TransUserContext(bo);
			WorkCenterDs ds = bo.LoadById(wcId);

			ret.Datas.DataObject = ds;
			return _WrapObject(param, ret);
		}

		public IServiceReturn LoadAll(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			IServiceReturn ret = new ServiceReturn();
			BOWorkCenter bo = new BOWorkCenter();
			this.TransUserContext(bo);
			WorkCenterDs ds = bo.LoadAll();

			ret.Datas.DataObject = ds;
			return _WrapObject(param, ret);
		}

		public IServiceReturn GetIdByCode(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			IServiceReturn ret = new ServiceReturn();
			// Uses ToString instead of a cast, so any non-null value is accepted as the code; a
			// null value throws NullReferenceException.
			string wcCode = param["WcCode"].ToString();
			BOWorkCenter bo = new BOWorkCenter();
			this.TransUserContext(bo);
			int wcid = bo.GetIdByCode(wcCode);

			ret.Datas.DataObject = wcid;
			return _WrapObject(param, ret);
		}

		public IServiceReturn IsWcIdExist(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			// Existence rests only on LoadById returning null: a non-null dataset counts as
			// existing even if it holds no rows.
			int wcId = (int)param["WcId"];
			IServiceReturn ret = new ServiceReturn();
			BOWorkCenter bo = new BOWorkCenter();
			this.TransUserContext(bo);
			WorkCenterDs ds = bo.LoadById(wcId);
			bool isExist = true;
			if(Object.Equals(ds,null)){
				isExist = false;
			}
			ret.Datas.DataObject = isExist;
			return _WrapObject(param, ret);
		}

		public IServiceReturn Save(IPersistParameterBase param)
		{
			this._UnWrapObject(param);
			IServiceReturn ret = new ServiceReturn();
			WorkCenterDs ds = (WorkCenterDs)param.DataObject;
			BOWorkCenter bo = new BOWorkCenter();
			this.TransUserContext(bo);
			// The dataset bo.Save returns is cast back to WorkCenterDs and sent to the caller in
			// place of the submitted one.
			ds = (WorkCenterDs)bo.Save(ds);
			ret.Datas.DataObject = ds;
			return _WrapObject(param, ret);
		}
	}
}
