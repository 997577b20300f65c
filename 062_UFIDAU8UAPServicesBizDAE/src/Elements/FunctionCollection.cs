/*
 * Keeps a BusinessObject's functions, with unique names compared trimmed and case-insensitively,
 * and keeps each function's back-reference to that object. Every add here goes through Insert.
 * Insert rejects null, already-owned and duplicate-named functions and may stamp a project number.
 * Remove, RemoveAt and Clear all end in Remove, which clears the back-reference.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// 功能集合
	/// </summary>
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("4469D8AB-EDED-44a5-9DAB-D77E025216C2")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.FunctionCollection")]
	public class FunctionCollection : CollectionBase
	{
		private BusinessObject _owner;
		#region 属性
		public Function this[int index]
		{
			get{return InnerList[index] as Function;}
		}
		public Function this[string name]
		{
			get{return this.GetFunctionByName(name);}
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="owner">实体对象</param>
		internal FunctionCollection(BusinessObject owner)
		{
			this._owner = owner;
		}

		#endregion
		/// <summary>
		/// Passes the function's own project number on, so Insert writes it back unless it matches
		/// the owner's.
		/// </summary>
		public void Add(Function function)
		{
			this.Add(function,((IXmlFormatter)function).SecDevProjectNo);			
		}
		public void AddRange(Function[] functions)
		{
			// A null project number means each function keeps whatever number it already has.
			AddRange(functions,null);
		}
		public virtual void Insert(int index,Function function)
		{
			this.Insert(index,function,((IXmlFormatter)function).SecDevProjectNo);
		}
		public void Add(Function function,string curProjectNo)
		{
			// Inserting at Count appends.
			this.Insert(this.Count,function,curProjectNo);			
		}
		public void AddRange(Function[] functions,string curProjectNo)
		{
			if(functions == null)
			{
				return;
			}
			foreach (Function function in functions)
			{
				this.Add(function,curProjectNo);
			}
		}
		/// <summary>
		/// A function may belong to one business object only, so its BusinessObject must be null
		/// before insertion. The back-reference is set after the list insert, so a bad index throws
		/// and leaves the function unowned.
		/// </summary>
		public virtual void Insert(int index,Function function,string curProjectNo)
		{
			if(function == null)
			{
				throw new NullReferenceException("Function is null!");
			}
			if(function.BusinessObject != null)
			{
				throw new Exception("BusinessObject of Function is not null!");
			}
			if(this[function.Name] != null)
			{
				throw new Exception(string.Format("The Function of name is '{0}' is exist!",function.Name));
			}
			// The number is stamped only when SecDevUtil.BeSameProjectNo says it differs from the
			// owner's.
			if(curProjectNo != null && !SecDevUtil.BeSameProjectNo(this._owner,curProjectNo))
            {
                ((IXmlFormatter)function).SecDevProjectNo = curProjectNo;
            }
			InnerList.Insert(index,function);
			function._businessObject = this._owner;
		}
		public virtual void Remove(Function function)
		{
			InnerList.Remove(function);
			function._businessObject = null;
		}
		public void RemoveAt(int index)
		{
			Function function = this[index];
			this.Remove(function);
		}		
		public void Clear()
		{
			// Removes from the end so indexes never shift, and each removal goes through Remove to
			// clear the back-reference.
			while(this.Count>0)
			{
				this.RemoveAt(this.Count-1);
			}
		}
		public bool Contains(Function function)
		{
			return InnerList.Contains(function);
		}
		private Function GetFunctionByName(string name)
		{
			// Null or blank names never match, so the string indexer returns null for them.
			if(name == null || name.Trim() == "" )
			{
				return null;
			}
			name = name.Trim().ToLower();
			foreach (Function function in this.InnerList)
			{
				if(function.Name != null && function.Name.Trim().ToLower() == name)
				{
					return function;
				}
			}
			return null;
		}
		
	}
}
