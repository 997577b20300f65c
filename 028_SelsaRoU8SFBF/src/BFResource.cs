/*
 * Exposes resource queries and saves as service calls, each following one sequence: unwrap param,
 * build a new BOResource, copy this object's user context to it, call one or more business
 * methods, and wrap a new ServiceReturn carrying the outcome. LoadData dispatches on a "Command"
 * string to first, next, previous, last or by-id navigation. GetByCode chains two business calls,
 * turning a code into an id and then loading that id. Save is the only method taking an
 * IPersistParameterBase, and it returns the DataSet it received.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.ServiceMarkable;

namespace SelsaRo.U8.SF.BF
{
	/// <summary>
	/// BFResource 的摘要说明。
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("28B2DB57-570D-4c88-BE82-08414A3501A7"), EnterpriseService(EnterpriseServiceOption.NotRequired), ServiceVisible(true)]
	public class BFResource : BFObject
	{
		 public BFResource()
		{
		}

		/// <summary>
		/// Navigates resource records by "Command". LoadNext, LoadPrev and LoadById also need an
		/// int "ResId" as the anchor, while LoadFirst and LoadLast need no other value.
		/// </summary>
		public IServiceReturn LoadData(IQueryParameterBase param)
		{
			_UnWrapObject(param);
			BOResource myBO =new BOResource();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换
			// Starting at null means an unmatched command, including a null one, returns a
			// ServiceReturn whose DataObject is null rather than throwing.
			ResourceDs result=null;

			// resId is read only inside the cases that use it, so callers of LoadFirst or LoadLast
			// may leave "ResId" out.
			int resId;
			// Matching is an exact, case-sensitive string comparison, so for example "loadfirst"
			// falls through every case.
			string command=(string)(param as IU8NameValueCollection)["Command"];
			switch(command)
			{
				case "LoadFirst":
					result=myBO.LoadFirst();
					break;
				case "LoadNext":
					// For example, Command "LoadNext" with ResId 5 passes 5 to LoadNext, and the
					// dataset it returns becomes the reply.
					resId =(int)(param as IU8NameValueCollection)["ResId"];
					result = myBO.LoadNext(resId);
					break;
				case "LoadPrev":
					resId =(int)(param as IU8NameValueCollection)["ResId"];
					result  =  myBO.LoadPrev(resId);
					break;
				case "LoadLast":
					result =  myBO.LoadLast();
					break;
				case "LoadById":
					resId =(int)(param as IU8NameValueCollection)["ResId"];
					result=myBO.LoadById(resId);	
					break;
			}
			IServiceReturn returnvalue=new ServiceReturn();
			returnvalue.Datas.DataObject=result;
			return this._WrapObject(param,returnvalue);
		}
		/// <summary>
		/// 根据Code取得ID，Code唯一
		/// </summary>
		/// <param name="code">编码</param>
		/// <returns>返回唯一ID</returns>
		public IServiceReturn GetIdByCode(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			string code=(string)(param as IU8NameValueCollection)["Code"];
			IServiceReturn result=new ServiceReturn();

			BOResource myBO = new BOResource();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			// The integer id from the code lookup is boxed into DataObject as the reply payload.
			int myIntRes =  myBO.GetIdByCode(code);
			result.Datas.DataObject = myIntRes;

			return this._WrapObject(param,result);
		}
		/// <summary>
		/// 根据工序id和工作中心得到资源消耗项的resqtyId
		/// </summary>
		/// <param name="opid">工序Id</param>
		/// <param name="wcId">工作中心Id</param>
		/// <returns>返回resqtyId</returns>
		public IServiceReturn GetResQtyIdByResIdWcId(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			// The value read from "ResId" becomes the first argument of GetResQtyIdByResIdWcId,
			// and "WcId" becomes the second.
			int opid=(int)(param as IU8NameValueCollection)["ResId"];
			int wcId=(int)(param as IU8NameValueCollection)["WcId"];
			IServiceReturn result=new ServiceReturn();

			BOResource myBO = new BOResource();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			int myIntRes = myBO.GetResQtyIdByResIdWcId(opid,wcId);
			result.Datas.DataObject = myIntRes;

			return this._WrapObject(param,result);
		}

		/// <summary>
		/// 判断是否存在CRPRes中
		/// </summary>
		/// <param name="resId">工序id</param>
		/// <param name="wcId">工作中心id</param>
		/// <returns>存在true，不存在false</returns>
		public IServiceReturn IsCrpResByResIdWcId(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			// Both ids must be present as ints, or the unboxing casts throw before the business
			// object is created.
			int resId=(int)(param as IU8NameValueCollection)["ResId"];
			int wcId=(int)(param as IU8NameValueCollection)["WcId"];
			IServiceReturn result=new ServiceReturn();

			BOResource myBO = new BOResource();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			bool myBoRes = myBO.IsCrpResByResIdWcId(resId,wcId);
			result.Datas.DataObject = myBoRes;

			return this._WrapObject(param,result);
		}

		/// <summary>
		/// 判断PK是否存在
		/// </summary>
		/// <param name="resId">PK</param>
		/// <returns>存在返回True;不存在返回False</returns>
		public IServiceReturn IsIdExist(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int resId=(int)(param as IU8NameValueCollection)["ResId"];
			IServiceReturn result=new ServiceReturn();

			BOResource myBO = new BOResource();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			bool myBoReturn =  myBO.IsIdExist(resId);
			result.Datas.DataObject = myBoReturn;

			return this._WrapObject(param,result);
		}
		/// <summary>
		/// Takes an IPersistParameterBase, whose DataObject carries the DataSet to persist.
		/// </summary>
		public IServiceReturn Save(IPersistParameterBase param)
		{
			this._UnWrapObject(param);
			// The cast throws if DataObject holds something other than a DataSet, while a null
			// DataObject passes through as null.
			DataSet myds=(DataSet)param.DataObject;
			IServiceReturn result=new ServiceReturn();

			BOResource myBO = new BOResource();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			myBO.Save(myds);

			// The same DataSet reference given to Save goes into the reply, so the caller sees
			// whatever state that object holds after Save returns.
			result.Datas.DataObject= myds;

			return this._WrapObject(param,result);	
		}

		/// <summary>
		/// 根据内码获得Ds
		/// </summary>
		/// <param name="resCode">内码</param>
		/// <returns>APS资源Ds</returns>
		public IServiceReturn GetByCode(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			string resCode=(string)(param as IU8NameValueCollection)["ResCode"];
			IServiceReturn result=new ServiceReturn();

			BOResource myBO = new BOResource();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			// The id from the code lookup goes straight into LoadById with no check. Whatever
			// GetIdByCode returns for an unknown code therefore decides which id LoadById is asked
			// to load.
			int myIntReturn   =  myBO.GetIdByCode(resCode);
			ResourceDs myds =  myBO.LoadById(myIntReturn);

			result.Datas.DataObject = myds;

			return this._WrapObject(param,result);
		}

		/// <summary>
		/// 根据工作中心获取该工作中心上所维护的任一工序（时段）的最大工作时间
		/// </summary>
		/// <param name="wcId">工作中心内码</param>
		/// <param name="sDate">开始时段</param>
		/// <param name="eDate">结束时段</param>
		/// <returns>最大工作时间</returns>
		public IServiceReturn GetMaxWorkHourByWcId(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int wcId=(int)(param as IU8NameValueCollection)["WcId"];
			// The date keys here are "sDate" and "eDate", in lower camel case unlike the other
			// keys, and both must hold DateTime values.
			DateTime sDate=(DateTime)(param as IU8NameValueCollection)["sDate"];
			DateTime eDate=(DateTime)(param as IU8NameValueCollection)["eDate"];
			IServiceReturn result=new ServiceReturn();

			BOResource myBO = new BOResource();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			// The decimal result is boxed into DataObject, so callers must unbox it as decimal,
			// not as int or double.
			decimal value =   myBO.GetMaxWorkHourByWcId(wcId,sDate,eDate);
			result.Datas.DataObject = value;

			return this._WrapObject(param,result);
		}
     	
		/// <summary>
		/// 根据工作中心获取该工作中心上所维护的任一工序（时段）的最小工作时间
		/// </summary>
		/// <param name="wcId">工作中心内码</param>
		/// <param name="sDate">开始时段</param>
		/// <param name="eDate">结束时段</param>
		/// <returns>最小工作时间</returns>
		public IServiceReturn GetMinWorkHourByWcId(IQueryParameterBase param)
		{
			// Reads the same three keys as GetMaxWorkHourByWcId and differs only in calling
			// GetMinWorkHourByWcId.
			this._UnWrapObject(param);
			int wcId=(int)(param as IU8NameValueCollection)["WcId"];
			DateTime sDate=(DateTime)(param as IU8NameValueCollection)["sDate"];
			DateTime eDate=(DateTime)(param as IU8NameValueCollection)["eDate"];
			IServiceReturn result=new ServiceReturn();

			BOResource myBO = new BOResource();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			decimal  value =  myBO.GetMinWorkHourByWcId(wcId,sDate,eDate);
			result.Datas.DataObject = value;

			return this._WrapObject(param,result);
		}

	}
}
