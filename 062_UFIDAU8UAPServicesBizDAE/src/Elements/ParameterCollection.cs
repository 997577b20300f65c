/*
 * Holds Parameter items in a VBArrayList and binds each one to the formatter that owns the list.
 * Object-typed overrides cast to Parameter and call the typed overloads with an empty project
 * number; a wrong type throws InvalidCastException. Add and AddRange insert at the current Count.
 * Every non-null parameter gets the owner set. If a non-null project number that
 * SecDevUtil.BeSameProjectNo reports as different from the owner's is passed, it is stored as that
 * parameter's SecDevProjectNo.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// 参数列表
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual )]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ParameterCollection")]
    [Guid("14F95D38-CDF7-4599-9E3F-9CA20FD69656")]
	public class ParameterCollection:VBArrayList
	{
		IXmlFormatter _owner;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="owner">参数列表的所有者</param>
		public ParameterCollection(IXmlFormatter owner)
		{
			this._owner=owner;
		}
		public override void Add(object param)
		{
			this.Add((Parameter)param,"");
		}
		public override void AddRange(object[] _params)
		{
			this.AddRange(CastAll<Parameter>(_params),"");
		}
		public override void Insert(int index, object param)
		{
			this.Insert(index,(Parameter)param,"");
		}

		public override void InertRange(int index, object[] _params)
		{
			this.InsertRange(index,CastAll<Parameter>(_params),"");
		}
		public void Add(Parameter param,string curProjectNo)
		{
			this.Insert(base.Count,param,curProjectNo);
		}
		public void AddRange(Parameter[] _params,string curProjectNo)
		{
			this.InsertRange(base.Count,_params,curProjectNo);
		}
		public void Insert(int index,Parameter param,string curProjectNo)
		{
			if(param!=null)
			{
				((IXmlFormatter)param).Owner=this._owner;
				//如果为null或者为空，认为当前项目没有专属性，则代专属为所属项目的专属性
				if(curProjectNo!=null&&!SecDevUtil.BeSameProjectNo(this._owner,curProjectNo))
				{
					((IXmlFormatter)param).SecDevProjectNo=curProjectNo;
				}
			}
			// A null parameter is still inserted; only the stamping is skipped.
			this.InnerList.Insert(index,param);
		}
		public void InsertRange(int index,Parameter[] _params,string curProjectNo)
		{
			foreach(Parameter p in _params)
			{
				//2006-4-30:增加不同组件的专属型判断，对于空项目而言，则直接使用owner的专属信息
				if(p!=null)
				{
					((IXmlFormatter)p).Owner=this._owner;
					//如果为null或者为空，认为当前项目没有专属性，则代专属为所属项目的专属性
					if(curProjectNo!=null&&!SecDevUtil.BeSameProjectNo(this._owner,curProjectNo))
					{
						((IXmlFormatter)p).SecDevProjectNo=curProjectNo;
					}
				}
			}
			// Stamping happens for every element before the array is inserted in a single call,
			// nulls included.
			this.InnerList.InsertRange(index,_params);
		}
	}
}
