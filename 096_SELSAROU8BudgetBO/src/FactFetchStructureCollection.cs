using System;
using System.Collections ;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// FactFetchStructure对象的集合;
	/// </summary>
	public class FactFetchStructureCollection:DictionaryBase 
	{
		/// <summary>
		/// Insertion-ordered list paired with Dictionary; this collection has no int indexer, so
		/// the list is reached only through Values and enumeration.
		/// </summary>
		private System.Collections.ArrayList mValues;
		
		/// <summary>
		/// 构造函数;
		/// </summary>
		public FactFetchStructureCollection()
		{
		}

		/// <summary>
		/// 将FactFetchStructure对象放到集合中;
		/// </summary>
		/// <param name="obj">要增加的FactFetchStructure对象;</param>
		public void Add(FactFetchStructure obj)
		{
			// A duplicate PKID throws before the list is changed.
			this.Dictionary.Add(obj.PKID,obj);
			this.Values.Add(obj);
		}
		///<summary>
		///获取FactFetchStructure对象的列表;
		///</summary>
		public ArrayList Values
		{
			get
			{
				if(mValues == null)
				{
					mValues = new ArrayList();
				}
				return mValues;
			}
		}


		///<summary>
		///获取主键(主键为PKID);
		///</summary>
		public ICollection Keys
		{
			get
			{
				return this.Dictionary.Keys;
			}
		}


		/// <summary>
		/// 通过主键从集合中删除指定的FactFetchStructure对象;
		/// </summary>
		/// <param name="pkid">主键值;</param>
		public void Remove(string pkid)
		{
			// Looks up before removing; an unknown key gives null and the list stays unchanged.
			this.Values.Remove(((FactFetchStructure)this.Dictionary[pkid]));
			this.Dictionary.Remove(pkid);
		}

		/// <summary>
		/// 清空集合中的所有FactFetchStructure对象;
		/// </summary>
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}

		/// <summary>
		/// 通过主键判断在集合中是否存在指定的FactFetchStructure对象;
		/// </summary>
		/// <param name="pkid">主键值</param>
		/// <returns>存在则返回true;不存在则返回false;</returns>
		public bool Contains(string pkid)
		{
			return this.Dictionary.Contains(pkid);
		}
		/// <summary>
		/// 通过指定的主键获取集合中的FactFetchStructure对象;
		/// </summary>
		/// <param name="pkid">主键值</param>
		/// <returns>存在则返回；不存在返回null;</returns>
		public FactFetchStructure this[string pkid]
		{
			get
			{
				return (FactFetchStructure)this.Dictionary[pkid];
			}
			set
			{
				// Keeps Values in step: the old object is replaced in place, a new key is appended.
				int i = this.Dictionary.Contains(pkid) ? this.Values.IndexOf(this.Dictionary[pkid]) : -1;
				this.Dictionary[pkid] = value;
				if(i >= 0)
				{
					this.Values[i] = value;
				}
				else
				{
					this.Values.Add(value);
				}
			}
		}

		/// <summary>
		/// 获取集合中FactFetchStructure对象的个数;
		/// </summary>
		public  int Count
		{
			get
			{
				return this.Dictionary.Count;
			}
		}

		/// <summary>
		/// 返回一个可用 for each 语句循环访问该集合的枚举器;
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

	}
}
