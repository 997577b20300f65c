/*
 * Serializable holder for a control object's account id, system id, style, start flag, name and
 * stamp, with no logic of its own.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	[Serializable]
	public class CtrlObject
	{
		private string mCtrlAccountId;
		private string mSysId;
		/// <summary>
		/// CtrlObjectCollection.ReadXml parses Style with Convert.ToInt16, so a stored value must
		/// fit the Int16 range to load.
		/// </summary>
		private int mStyle;
		private bool mIsStart;
		private string mName;
		private string mStamp;
		public CtrlObject()
		{
		}

		public string CtrlAccountId
		{
			get{return mCtrlAccountId;}
			set{mCtrlAccountId = value;}
		}

		public string SysId
		{
			get{return mSysId;}
			set{mSysId = value;}
		}

		public int Style
		{
			get{return mStyle;}
			set{mStyle = value;}
		}

		public bool IsStart
		{
			get{return mIsStart;}
			set{mIsStart = value;}
		}

		public string Name
		{
			get{return mName;}
			set{mName = value;}
		}
		public string Stamp
		{
			get{ return mStamp;}
			set{ mStamp = value;}
		}
	}
}
