/*
 * Exposes a document detail row's user-defined item values as strings by index and writes them
 * into an XmlDataCreator under keys built from a caller prefix. The static AppendStandardXmlData
 * wraps a collection in a short-lived proxy and calls the instance override, while ID and
 * SameTargetInstance identify the proxy by the wrapped collection reference.
 */
using SelsaRo.U8.WELNOREN.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
	public class DetailUserDefineItemPropertyProxy : PropertyProxyBase
	{
		private SelsaRo.U8.WELNOREN.BE.DocDetailUserDefinedItems __udi;

		public DetailUserDefineItemPropertyProxy(SelsaRo.U8.WELNOREN.BE.IDocDetailUserDefinedItems aDetailUDI)
		{
			// A null argument leaves __udi null, so ID then returns null.
			if(aDetailUDI != null)
			{
				this.__udi = aDetailUDI.UserDefinedItem;
			}
		}

		public DetailUserDefineItemPropertyProxy(SelsaRo.U8.WELNOREN.BE.DocDetailUserDefinedItems aDetailUDI)
		{
			this.__udi = aDetailUDI;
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

		public static void AppendStandardXmlData(SelsaRo.U8.WELNOREN.BE.DocDetailUserDefinedItems aDefinedItems, XmlDataCreator aXmlCreator, string aPropertyPrefix)
		{
			DetailUserDefineItemPropertyProxy _Proxy = new DetailUserDefineItemPropertyProxy(aDefinedItems);
			_Proxy.AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
		}

		public override void AppendStandardXmlData(XmlDataCreator aXmlCreator, string aPropertyPrefix)
		{
			// Writes the 16 detail slots 22 through 37; with prefix "D_" the keys run from
			// "D_Define_22" to "D_Define_37".
			for(int i = 22; i <= 37 ; i++)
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
