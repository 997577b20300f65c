/*
 * Carries a code, a name, a memo and a byte type value. Each setter writes its field and passes
 * the same value to the inherited EntityObject indexer under the property's name.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Common
{
	/// <summary>
	/// 实体视图:视图类。
	/// </summary>
	[System.Serializable]
	public class ReasonRefViewData : EntityObject
	{
		#region 类变量

		private string mcReasonCode;
		private string mcReasonName;
		private byte miReasontype;
		private string mcReasonMemo;
		#endregion

		public ReasonRefViewData()
		{
		}

		#region 类属性

	


		public string cReasonCode
		{
			get{ return mcReasonCode;}
			set
			{ 
				mcReasonCode = value;
				this["cReasonCode"] = value;
			}
		}

	


		public string cReasonName
		{
			get{ return mcReasonName;}
			set
			{ 
				mcReasonName = value;
				this["cReasonName"] = value;
			}
		}

	


		/// <summary>
		/// As a byte, the type can hold only 0 to 255, and it reads 0 until it is set.
		/// </summary>
		public byte iReasontype
		{
			get{ return miReasontype;}
			set
			{ 
				miReasontype = value;
				this["iReasontype"] = value;
			}
		}

	


		public string cReasonMemo
		{
			get{ return mcReasonMemo;}
			set
			{ 
				mcReasonMemo = value;
				this["cReasonMemo"] = value;
			}
		}

	
		#endregion
	}
}
