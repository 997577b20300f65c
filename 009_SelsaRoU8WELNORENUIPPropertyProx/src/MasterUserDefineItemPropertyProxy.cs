/*
 * Exposes a document master record's user-defined item values as strings by index and writes them
 * into an XmlDataCreator under a caller prefix. The static AppendStandardXmlData wraps the
 * collection in a short-lived proxy and calls the override, while ID and SameTargetInstance
 * identify the proxy by the wrapped collection reference.
 */
using SelsaRo.U8.WELNOREN.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
	public class MasterUserDefineItemPropertyProxy : PropertyProxyBase
	{
		private SelsaRo.U8.WELNOREN.BE.DocMasterUserDefinedItems __udi;

		public MasterUserDefineItemPropertyProxy(SelsaRo.U8.WELNOREN.BE.IDocMasterUserDefinedItems aMasterUDI)
		{
			// A null argument leaves __udi null, so ID then returns null.
			if(aMasterUDI != null)
			{
				this.__udi = aMasterUDI.UserDefinedItem;
			}
		}

		public MasterUserDefineItemPropertyProxy(SelsaRo.U8.WELNOREN.BE.DocMasterUserDefinedItems aMasterUDI)
		{
			this.__udi = aMasterUDI;
		}

		public string this[int index]
		{
			get
			{
				return this.__udi[index].ToString();
			}
			set
			{
				this.__udi[index] = value;
			}
		}

		public static void AppendStandardXmlData(SelsaRo.U8.WELNOREN.BE.DocMasterUserDefinedItems aDefinedItems, XmlDataCreator aXmlCreator, string aPropertyPrefix)
		{
			MasterUserDefineItemPropertyProxy _Proxy = new MasterUserDefineItemPropertyProxy(aDefinedItems);
			_Proxy.AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
		}

		public override void AppendStandardXmlData(XmlDataCreator aXmlCreator, string aPropertyPrefix)
		{
			// Master slots run from 1 to 16, giving keys "M_Define_1" through "M_Define_16" for
			// prefix "M_".
			for(int i = 1; i <= 16 ; i++)
			{
				aXmlCreator.AddData(string.Format("{0}Define_{1}",aPropertyPrefix,i), this[i]);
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
