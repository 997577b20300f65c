/*
 * Holds the QuerySetting children of one IXmlFormatter owner. Every add or insert path ends in the
 * typed Insert or InsertRange, which set each child's Owner. When SecDevUtil.BeSameProjectNo
 * reports that the given project number differs from the owner's, that number is also stamped on
 * the child.
 */
using System;
using System.Runtime.InteropServices;

using UFIDA.U8.UAP.Services.BizDAE;


namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// ChildQueryCollection 的摘要说明。
	/// </summary>
	[Guid("2D7DA90F-BECB-47f7-811A-8B89727DF061")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ChildQueryCollection")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class ChildQueryCollection: VBArrayList
	{
		IXmlFormatter _owner;

		public ChildQueryCollection(IXmlFormatter owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// The object overloads cast to QuerySetting, so any other type throws
		/// InvalidCastException. They pass an empty project number, which is not null and so is
		/// still compared with the owner's.
		/// </summary>
		public override void Add(object childQuery)
		{
			Add((QuerySetting)childQuery,"");
		}
		public override void AddRange(object[] childQuerys)
		{
			AddRange(CastAll<QuerySetting>(childQuerys),"");
		}
		public override void Insert(int index, object childQuery)
		{
			Insert(index ,(QuerySetting)childQuery,"");
		}
		public override void InertRange(int index, object[] childQuerys)
		{
			InsertRange(index ,CastAll<QuerySetting>(childQuerys),"");
		}


		public void Add(QuerySetting childQuery,string curProjectNo)
		{
			Insert(Count, childQuery,curProjectNo);
		}
		public void AddRange(QuerySetting[] childQuerys,string curProjectNo)
		{
			InsertRange(Count ,childQuerys,curProjectNo);
		}
		public void Insert(int index, QuerySetting childQuery, string curProjectNo)
		{
			// A null child is inserted without any owner setup.
			if(childQuery != null)
			{
				((IXmlFormatter)childQuery).Owner = this._owner;
				if(curProjectNo != null && !SecDevUtil.BeSameProjectNo(this._owner,curProjectNo))
					((IXmlFormatter)childQuery).SecDevProjectNo = curProjectNo;
			}
			InnerList.Insert(index ,childQuery);
		}
		public void InsertRange(int index, QuerySetting[] childQuerys, string curProjectNo)
		{
			// Unlike Insert, there is no null check here. A null element throws when its Owner is
			// set, before the range is inserted, although earlier elements already have their
			// Owner set.
			foreach(QuerySetting qs in childQuerys)
			{
				((IXmlFormatter)qs).Owner = this._owner;
				if(curProjectNo != null && !SecDevUtil.BeSameProjectNo(this._owner,curProjectNo))
					((IXmlFormatter)qs).SecDevProjectNo = curProjectNo;
			}
			InnerList.InsertRange(index ,childQuerys);
		}
	}
}
