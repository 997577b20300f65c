/*
 * Serves read-only queries on operation transfer documents. Each method unwraps the incoming
 * parameter, reads its inputs by key, creates its own BOOpTransForm and copies this object's user
 * context onto it, then makes one query. The result goes into a new ServiceReturn, which is
 * wrapped against the same parameter. No state is kept between calls. _UnWrapObject runs before
 * any parameter is read.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.ServiceMarkable;

namespace SelsaRo.U8.SF.BF
{
	/// <summary>
	/// BFOpTransForm的相关业务处理
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("4D69EA11-833E-4871-899A-DA95FF720A94")]
    [ServiceVisibleAttribute(true)]
    [EnterpriseService(EnterpriseServiceOption.Supported)]
	public class BFOpTransForm : SelsaRo.U8.WELNOREN.BF.BFObject
	{
		/// <summary>
		/// Chooses a navigation query from the Command value. LoadFirst and LoadLast take no key,
		/// LoadNext and LoadPrev move relative to the DocCode string, and LoadById uses the integer
		/// TransformId. A missing or unrecognised command matches no case, so doOpTransForm stays
		/// null and a reply with a null data object is still returned.
		/// </summary>
		public IServiceReturn LoadData(IQueryParameterBase param)
		{
			this._UnWrapObject(param);

			BOOpTransForm boOpTransForm = new BOOpTransForm();
			// Copies the user context before any query, so the business object's calls run under
			// the same context as this service call.
			UserContextHelper.TransUserContext(this, boOpTransForm);

			int opId;
			string code;
			OpTransformDs doOpTransForm = null;
			string cmd = (string)param["Command"];

			switch (cmd)
			{
				case "LoadFirst":
					doOpTransForm = boOpTransForm.LoadFirst();
					break;
				case "LoadNext":
					code = (string)param["DocCode"];
					doOpTransForm = boOpTransForm.LoadNext(code);
					break;
				case "LoadPrev":
					code = (string)param["DocCode"];
					doOpTransForm = boOpTransForm.LoadPrev(code);
					break;
				case "LoadLast":
					doOpTransForm = boOpTransForm.LoadLast();
					break;
				case "LoadById":
					// The direct cast unboxes, so TransformId must arrive as a boxed int; a long
					// or string value throws InvalidCastException.
					opId = (int)param["TransformId"];
					doOpTransForm = boOpTransForm.LoadById(opId);
					break;
			}
			IServiceReturn retValue = new ServiceReturn();
			retValue.Datas.DataObject = doOpTransForm;
			return this._WrapObject(param, retValue);
		}

		/// <summary>
		/// 根据转移单编码 得到转移单Id
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		public IServiceReturn GetIdByCode(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			// ToString is used instead of a cast, so any non-null value is accepted as the code; a
			// null value throws NullReferenceException here.
			string Code = param["Code"].ToString();

			IServiceReturn retValue = new ServiceReturn();
			BOOpTransForm boOpTransForm = new BOOpTransForm();
			UserContextHelper.TransUserContext(this, boOpTransForm);
			int result = boOpTransForm.GetIdByCode(Code);
			retValue.Datas.DataObject = result;
			return this._WrapObject(param, retValue);
		}

		/// <summary>
		/// Returns the check code string that the business object finds for the Type and Id pair.
		/// Both values are unboxed directly, so they must arrive as ints.
		/// </summary>
		public IServiceReturn GetCheckCodeById(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int type = (int)param["Type"];
			int checkdId = (int)param["Id"];

			IServiceReturn retValue = new ServiceReturn();
			BOOpTransForm boOpTransForm = new BOOpTransForm();
			UserContextHelper.TransUserContext(this, boOpTransForm);
			string result = boOpTransForm.GetCheckCodeById(type, checkdId);
			retValue.Datas.DataObject = result;
			return this._WrapObject(param, retValue);
		}

		/// <summary>
		/// 根据工序转移单ID集获取工序转移单列表(Interface)
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
        public IServiceReturn GetOpTransFormListInterface(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            // The whole int array goes to the business object in one call, and the DataSet it
            // returns is sent back unchanged.
            int[] Ids = (int[])param["Ids"];
            DataSet result = null;
            BOOpTransForm boOpTransForm = new BOOpTransForm();
            UserContextHelper.TransUserContext(this, boOpTransForm);
            result = boOpTransForm.GetOpTransFormListInterface(Ids);

            IServiceReturn retValue = new ServiceReturn();
            retValue.Datas.DataObject = result;
            return this._WrapObject(param, retValue);
        }

		/// <summary>
		/// 获得工序转移单(Interface)
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		public IServiceReturn GetOpTransFormDs(IPersistParameterBase param)
		{
			this._UnWrapObject(param);
			int Id = (int)param["Id"];
			DataSet result = null;
			BOOpTransForm boOpTransForm = new BOOpTransForm();
			UserContextHelper.TransUserContext(this, boOpTransForm);
			result = boOpTransForm.GetOpTransFormDs(Id);

			IServiceReturn retValue = new ServiceReturn();
			retValue.Datas.DataObject = result;
			return this._WrapObject(param, retValue);
		}

		/// <summary>
		/// Looks up transfer data by the integer WorkHrId and returns the resulting DataSet as is.
		/// </summary>
		public IServiceReturn GetOpTransFormDataByWorkHrId(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int workHrId = (int)param["WorkHrId"];
			IServiceReturn retValue = new ServiceReturn();
			BOOpTransForm bo = new BOOpTransForm();
			UserContextHelper.TransUserContext(this, bo);
			DataSet ds = bo.GetOpTransFormDataByWorkHrId(workHrId);
			retValue.Datas.DataObject = ds;
			return this._WrapObject(param, retValue);
		}
	}
}
