/*
 * Holds two untyped values as a mutable pair that can be serialized and reached through COM;
 * either slot may hold null or any object.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE
{
	/// <summary>
	///处理UBF协议 
	/// </summary>
	[Serializable]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Pair")]
	[Guid("209F0EDB-C45F-403e-8817-E0A69E3A8892")]
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	public class Pair
	{
		private object _first;		
		private object _second;		
		/// <summary>
		/// First值
		/// </summary>
		public object First
		{
			get 
			{
				return _first;
			}
			set
			{
				_first = value;
			}
		}
		/// <summary>
		/// Second值
		/// </summary>
		public object Second
		{
			get 
			{				
				return _second;
			}
			set 
			{				
				_second = value;
			}
		}
		public Pair(){}
		/// <summary>
		/// Assigns through the properties, leaving both slots set as given, nulls included.
		/// </summary>
		public Pair(object first ,object second)
		{
			First = first;
			Second = second;
		}
	}
}
