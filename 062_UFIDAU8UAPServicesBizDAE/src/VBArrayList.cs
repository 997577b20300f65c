/*
 * COM-visible list of objects kept in CollectionBase's InnerList. Its virtual add and insert
 * members are what typed subclasses override to cast and prepare items.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE
{	
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.VBArrayList")]	
	[Guid("9CD595E1-066F-40c9-BF6C-3CD2555020E6")]	
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class VBArrayList : CollectionBase,IVBArrayList
	{
		#region 属性
		public object this[int index]
		{
			[return: MarshalAs(UnmanagedType.AsAny)]
			get
			{
				return InnerList[index];
			}
		}

		/// <summary>
		/// Exposes InnerList itself, so changes made through it bypass the virtual members.
		/// </summary>
		public ArrayList ArrayList
		{
			get{ return InnerList; }
		}
		#endregion

		#region 构造函数和相关方法

		public VBArrayList()
		{
		}
		#endregion //构造函数和相关方法

		#region 方法

		/// <summary>
		/// Goes through the virtual Insert, so a subclass that overrides Insert also handles Add.
		/// AddRange and InertRange go straight to InnerList instead.
		/// </summary>
		public virtual void Add(object obj)
		{
			Insert(Count ,obj);
		}
		public virtual void AddRange(object[] objs)
		{
			InnerList.AddRange(objs);
		}
		public virtual void Insert(int index, object obj)
		{
			InnerList.Insert(index ,obj);
		}
		public virtual void InertRange(int index, object[] objs)
		{
			InnerList.InsertRange(index ,objs);
		}
		public virtual void Remove(object obj)
		{
			InnerList.Remove(obj);
		}
		
		/// <summary>
		/// RemoveAt and Clear work on InnerList directly, so CollectionBase's OnRemove and OnClear
		/// hooks are not raised.
		/// </summary>
		public  void RemoveAt(int index)
		{
			InnerList.RemoveAt(index);
		}
		public  void Clear()
		{
			InnerList.Clear();
		}
		public bool Contains(object obj)
		{
			return InnerList.Contains(obj);
		}
		/// <summary>
		/// Casts each element of objs to T, for the typed collections' object[] overloads. A null
		/// array throws ArgumentNullException, and an element of another type InvalidCastException.
		/// </summary>
		protected static T[] CastAll<T>(object[] objs)
		{
			return Array.ConvertAll<object,T>(objs,delegate(object o){return (T)o;});
		}
		#endregion //方法
	}
}
