/*
 * Exposes routing queries as service calls, and every public method follows the same sequence:
 * unwrap the incoming parameter, read typed values from it as a name-value collection, create a
 * new BOPRouting, copy this object's user context onto it, call the matching business method, and
 * wrap a new ServiceReturn holding that result. No state is kept between calls, because each call
 * builds and drops its own business object. The only differences between methods are the keys they
 * read and the business method they call.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.ServiceMarkable;

namespace SelsaRo.U8.SF.BF
{
	/// <summary>
	/// BFPRouting 的摘要说明。
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("47D5B8AB-946A-44e5-BE95-7547B948B07A"), EnterpriseService(EnterpriseServiceOption.NotRequired), ServiceVisible(true)]
	public class BFPRouting : BFObject
	{
		#region constructor
		public BFPRouting()
		{
		}
		#endregion

		#region public methods

	    ///<summary>
		///根据传来的Guid,返回对应的工艺路线的类型
		///返回0:自制
		///返回1:委外
		///返回2:转包
		///返加-1:不存在
		///</summary>
		public IServiceReturn GetRoutingTypeById(IQueryParameterBase param)
		{
			// Unwrapping runs before any value is read from param, the same order used by every
			// method here.
			this._UnWrapObject(param);
			// If param is not an IU8NameValueCollection, the as-cast gives null and the indexer
			// throws. A missing or non-int value fails the unboxing cast, so no default id is ever
			// substituted.
			int intPKId=(int)(param as IU8NameValueCollection)["PRoutingId"];
			IServiceReturn result=new ServiceReturn();

			BOPRouting myBO = new BOPRouting();
			// The context is copied onto the new business object before any business call is made
			// on it.
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			// The integer from the business object is boxed into DataObject unchanged, and this
			// layer adds no mapping of its own.
			result.Datas.DataObject =  myBO.GetRoutingTypeById(intPKId);

			// The original param is passed back with the result, so the reply is wrapped against
			// the same request that was unwrapped.
			return this._WrapObject(param,result);
		}

		///<summary>
		///检查ProutingId是否已经存在
		///存在:True
		///不存在:False
		///</summary>
		public IServiceReturn IsPRoutingIdExist(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			// This key is spelled "ProutingId", while GetRoutingTypeById and GetOpSeqsByPRoutingId
			// read "PRoutingId", so callers must send the spelling each method reads.
			int intPkId=(int)(param as IU8NameValueCollection)["ProutingId"];
			IServiceReturn result=new ServiceReturn();

			BOPRouting myBO = new BOPRouting();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			result.Datas.DataObject =  myBO.IsPRoutingIdExist(intPkId);

			return this._WrapObject(param,result);
		}

		///<summary>
		///检查指定的工艺路线卡和工序号是否已经存在
		///存在:True
		///不存在:False
		///</summary>
		public IServiceReturn IsProutingOpSeqExist(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int proutingId=(int)(param as IU8NameValueCollection)["ProutingId"];
			// A string cast lets a null OpSeq pass through to the business object instead of
			// throwing here, unlike the int cast above.
			string OpSeq=(string)(param as IU8NameValueCollection)["OpSeq"];	
			IServiceReturn result=new ServiceReturn();

			BOPRouting myBO = new BOPRouting();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			result.Datas.DataObject =  myBO.IsProutingOpSeqExist(proutingId,OpSeq);

			return this._WrapObject(param,result);
		}

		///<summary>
		///检查公共计划的产品是否有设定工艺路线
		///存在:True
		///不存在:False
		///</summary>
		public IServiceReturn IsCommonProutingPart(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int partID=(int)(param as IU8NameValueCollection)["PartId"];
			IServiceReturn result=new ServiceReturn();

			BOPRouting myBO = new BOPRouting();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			result.Datas.DataObject =  myBO.IsCommonProutingPart(partID);

			return this._WrapObject(param,result);
		}

		///<summary>
		///检查产品是否有设定工艺路线
		///存在:True
		///不存在:False
		///</summary>
		public IServiceReturn IsProutingPart(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int partID=(int)(param as IU8NameValueCollection)["PartId"];
			IServiceReturn result=new ServiceReturn();

			BOPRouting myBO = new BOPRouting();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			result.Datas.DataObject =  myBO.IsProutingPart(partID);

			return this._WrapObject(param,result);
		}

		/// <summary>
		/// 按物料、工序号检查工艺路线单
		/// </summary>
		/// <param name="proutingId">工艺路线单ID，如果新增的话传0</param>
		/// <param name="effDate">生效日期</param>
		/// <param name="opSeq">工序号码</param>
		/// <returns>返回错误信息</returns>
		public IServiceReturn ChkPRoutingByPartOpseq(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int proutingId=(int)(param as IU8NameValueCollection)["ProutingId"];
			// EffDate is unboxed as DateTime, so it must be present and hold a DateTime, or the
			// cast throws.
			DateTime EffDate=(DateTime)(param as IU8NameValueCollection)["EffDate"];
			string opSeq=(string)(param as IU8NameValueCollection)["OpSeq"];
			IServiceReturn result=new ServiceReturn();

			BOPRouting myBO = new BOPRouting();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			// Whatever ChkPRoutingByPartOpseq returns is stored as-is, and its meaning is decided
			// entirely by the business object.
			result.Datas.DataObject =  myBO.ChkPRoutingByPartOpseq(proutingId,EffDate,opSeq);

			return this._WrapObject(param,result);
		}

		/// <summary>
		/// 载入数据，按工艺路线单ID进行设置PK
		/// </summary>
		/// <param name="proutingId">工艺路线单ID</param>
		public IServiceReturn LoadById(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int proutingId=(int)(param as IU8NameValueCollection)["ProutingId"];
			IServiceReturn result=new ServiceReturn();

			BOPRouting myBO = new BOPRouting();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			// The loaded PRoutingDs is handed back directly with no further filtering.
			PRoutingDs myds = myBO.LoadById(proutingId);
			result.Datas.DataObject = myds;

			return this._WrapObject(param,result);
		}

		/// <summary>
		/// 按工艺路线单ID取得工序号列表
		/// </summary>
		/// <param name="proutingId">工艺路线单ID</param>
		/// <returns>工序号数组</returns>
		public IServiceReturn GetOpSeqsByPRoutingId(IQueryParameterBase param)
		{
			this._UnWrapObject(param);
			int proutingId=(int)(param as IU8NameValueCollection)["PRoutingId"];
			IServiceReturn result=new ServiceReturn();

			BOPRouting myBO = new BOPRouting();
			UserContextHelper.TransUserContext(this,myBO);//上下文环境的转换			
			// The string array from the business object becomes the reply payload without copying
			// or sorting here.
			string[] myds =  myBO.GetOpSeqsByPRoutingId(proutingId);
			result.Datas.DataObject = myds;

			return this._WrapObject(param,result);
		}
		#endregion		  
	}
}
