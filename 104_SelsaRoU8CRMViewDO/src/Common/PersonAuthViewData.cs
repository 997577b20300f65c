/*
 * Pairs a PersonAuthHeaderViewData header with an untyped list of detail entries. The header is
 * returned as set and reads null until it is assigned, while the details list is created empty on
 * first read.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Common
{
	/// <summary>
	/// 实体视图:人员授权视图类。
	/// </summary>
	[System.Serializable]
	public class PersonAuthViewData : EntityObject
	{
		#region 类变量

		private PersonAuthHeaderViewData _header;
		private ArrayList _details;
		#endregion

		public PersonAuthViewData()
		{
		}

		#region 类属性

	
		public PersonAuthHeaderViewData Header
		{
			get
			{
				return _header;
			}
			set 
			{   
				_header = value;
			}
		}

	


		public ArrayList Details
		{
			get
			{                
				if (_details == null) {
					// Because the list is created here, reading Details never returns null, even
					// after it was set to null.
					_details = new ArrayList();
				}
				return _details;   
			}
			set 
			{
				_details = value;
			}
		}

	
		#endregion
	}
}
