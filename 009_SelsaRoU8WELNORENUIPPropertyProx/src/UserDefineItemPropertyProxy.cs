/*
 * Exposes document user-defined item values by index and writes them to an XmlDataCreator,
 * choosing the slot range from a flag fixed at construction. The static AppendStandardXmlData
 * builds a short-lived proxy with that flag and calls the override. ID and SameTargetInstance
 * identify the proxy by the wrapped collection reference.
 */
using SelsaRo.U8.WELNOREN.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
	/// <summary>
	/// 通用的自定义项Get代理类;
    /// 它的意思是：通过一个是否是单据主记录自定义项的布尔来确定单据自定义项的行为
	/// </summary>
	public class UserDefineItemPropertyProxy : PropertyProxyBase
	{
		private SelsaRo.U8.WELNOREN.BE.UserDefinedItems __udi;			//单据自定义项
        private bool __isMaster;                                    //是否是单据主记录自定义项

        public UserDefineItemPropertyProxy(SelsaRo.U8.WELNOREN.BE.IUserDefinedItems aMasterUDI, bool isMasterUserDefinedItems)
		{
			// A null argument leaves __udi null, while the flag is still stored.
			if(aMasterUDI != null)
			{
				this.__udi = aMasterUDI.UserDefinedItem;
			}

		    this.__isMaster = isMasterUserDefinedItems;
		}

        public UserDefineItemPropertyProxy(SelsaRo.U8.WELNOREN.BE.UserDefinedItems aMasterUDI, bool isMasterUserDefinedItems)
        {
            this.__udi = aMasterUDI;
            this.__isMaster = isMasterUserDefinedItems;
		}

		public string this[int index]
		{
			get
			{
				// Converts whatever the collection holds at that index with ToString; the setter
				// stores the string back.
				return this.__udi[index].ToString();
			}
			set
			{
				this.__udi[index] = value;
			}
		}

		/// <param name="isMasterUserDefinedItems">是否是主记录自定义项</param>
        public static void AppendStandardXmlData(SelsaRo.U8.WELNOREN.BE.UserDefinedItems aDefinedItems, XmlDataCreator aXmlCreator, string aPropertyPrefix, bool isMasterUserDefinedItems)
		{
            UserDefineItemPropertyProxy _Proxy = new UserDefineItemPropertyProxy(aDefinedItems, isMasterUserDefinedItems);
			_Proxy.AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
		}

		public override void AppendStandardXmlData(XmlDataCreator aXmlCreator, string aPropertyPrefix)
		{
            // Master items write slots 1 to 16 and other items write slots 22 to 37, 16 keys
            // either way; with prefix "X_", the first key is "X_Define_1" or "X_Define_22".
            if (this.__isMaster)
            {
                for (int i = 1; i <= 16; i++)
                {
                    aXmlCreator.AddData(string.Format("{0}Define_{1}", aPropertyPrefix, i), this[i]);
                }
            }
            else
            {
                for (int i = 22; i <= 37; i++)
                {
                    aXmlCreator.AddData(string.Format("{0}Define_{1}", aPropertyPrefix, i), this[i]);
                }
            }
		}

		public override object ID
		{
			get
			{
				return this.__udi;
			}
		}

		public override bool SameTargetInstance(object aTarget)
		{
			return this.__udi == aTarget;
		}
	}
}
