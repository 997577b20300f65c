/*
 * Keeps a process-wide trade id in a static field and detects trade markers in resource text. A
 * COM wrapper lets COM clients set and read the same static id.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
	#region TradeInfoService类
	/// <summary>
	/// 存储账套信息的类
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class TradeInfoService
	{
		public TradeInfoService()
		{			
		}

        public static string StartFlag = "{@";
        public static string EndFlag = "}";

        private static string _sTradeId = "";
        public static string TradeID
        {
            get
            {
                // A blank id is replaced by the result of GetDefaultTradeId on every read.
                if (_sTradeId == null || _sTradeId.Trim().Length == 0)
                    _sTradeId = GetDefaultTradeId();
                return _sTradeId;
            }
            set
            {
                // Null or blank values are ignored, so once an id is set it cannot be reset to
                // blank.
                if (value != null && value.Trim().Length > 0)
                    _sTradeId = value;
            }
        }

        private static string GetDefaultTradeId()
        {
            return "";
        }

        public static bool CheckTradeResource(string sRes)
        {
            // Returns true when "{@" is followed later by "}", so "x{@A}" is true while "x}{@" and
            // "{@A" are false; the search for "}" starts at the '@'.
            int nextPos = sRes.IndexOf(TradeInfoService.StartFlag);
            if (nextPos >= 0 && nextPos + 1 <= sRes.Length - 1)
            {
                int lastPos = sRes.IndexOf(TradeInfoService.EndFlag, nextPos + 1);
                if (lastPos > nextPos)
                {
                    return true;
                }
            }
            return false;
        }
	}
	#endregion

	#region TradeInfoServiceWrapper类
	/// <summary>
	/// AutoDual exposes the public methods to COM clients through a dual class interface.
	/// </summary>
	[GuidAttribute("DDFCB2A4-514A-48b1-B657-6875441DF605"),
	ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	/// <summary>
	/// 供COM组件对TradeInfoService的访问进行的一个Wrapper service类
	/// </summary>
	public class TradeInfoServiceWrapper
	{
		public TradeInfoServiceWrapper()
		{
		}

		/// <summary>
		/// 设置账套
		/// </summary>
		/// <param name="TradeID"></param>
		public void SetTradeID(string TradeID)
		{
			TradeInfoService.TradeID = TradeID;
		}

		/// <summary>
		/// 获取账套
		/// </summary>
		/// <returns></returns>
		public string GetTradeID()
		{
            return TradeInfoService.TradeID;
		}
	}
	#endregion
}
