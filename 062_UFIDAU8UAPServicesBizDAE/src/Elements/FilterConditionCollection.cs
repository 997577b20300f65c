/*
 * Keeps FilterCondition items in a VBArrayList and ties each one to the owning formatter. The
 * object-typed overrides cast their arguments and forward to the typed overloads with an empty
 * project number; a wrong type throws InvalidCastException. Add and AddRange are inserts at the
 * current Count. Each typed path sets the owner on every non-null item. When the project number
 * given is non-null and SecDevUtil.BeSameProjectNo says it differs from the owner's, that number
 * becomes the item's own SecDevProjectNo.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// FilterCondition的集合类。
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual )]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.FilterConditionCollection")]
    [Guid("578F37E2-1F07-4D9B-B85F-2456EF55FD76")]
	public class FilterConditionCollection: VBArrayList
	{
		IXmlFormatter _owner;
		public FilterConditionCollection(IXmlFormatter owner)
		{
			this._owner=owner;
		}
		public override void Add(object filtercondition)
		{
			this.Add((FilterCondition)filtercondition,"");
		}
		public override void AddRange(object[] _conditions)
		{
			this.AddRange(CastAll<FilterCondition>(_conditions),"");
		}
		public override void Insert(int index, object condition)
		{
			this.Insert(index,(FilterCondition)condition,"");
		}

		public override void InertRange(int index, object[] _conditions)
		{
			this.InsertRange(index,CastAll<FilterCondition>(_conditions),"");
		}
		public void Add(FilterCondition condition,string curProjectNo)
		{
			this.Insert(base.Count,condition,curProjectNo);
		}
		public void AddRange(FilterCondition[] _conditions,string curProjectNo)
		{
			this.InsertRange(base.Count,_conditions,curProjectNo);
		}
		public void Insert(int index,FilterCondition condition,string curProjectNo)
		{
			if(condition!=null)
			{
				((IXmlFormatter)condition).Owner=this._owner;
				//如果为null或者为空，认为当前项目没有专属性，则代专属为所属项目的专属性
				if(curProjectNo!=null&&!SecDevUtil.BeSameProjectNo(this._owner,curProjectNo))
				{
					((IXmlFormatter)condition).SecDevProjectNo=curProjectNo;
				}
			}
			// Null conditions skip the owner and project stamping but are still inserted.
			this.InnerList.Insert(index,condition);
		}
		public void InsertRange(int index,FilterCondition[] _conditions,string curProjectNo)
		{
			foreach(FilterCondition c in _conditions)
			{
				//2006-5-8：增加不同组件的专属性判断，是空项目的话，则代专属性为所属项目
				if(c!=null)
				{
					((IXmlFormatter)c).Owner=this._owner;
					if(curProjectNo!=null&&!SecDevUtil.BeSameProjectNo(this._owner,curProjectNo))
					{
						((IXmlFormatter)c).SecDevProjectNo=curProjectNo;
					}
				}
			}
			// The whole array, nulls included, is inserted in one call after every item has been
			// stamped.
			this.InnerList.InsertRange(index,_conditions);
		}
	}
}
