/*
 * Carries a customer value view result: a list of CusValueViewData rows plus a result XML string,
 * a condition XML string, a total profit, a customer count and a count flag. Serialization is
 * custom. GetObjectData stores the scalar values as named entries, while the rows are turned into
 * one `<Data><row>…</row></Data>` string, SOAP-serialized and compressed under "compressdata". The
 * serialization constructor undoes those steps in reverse order and rebuilds the rows with
 * DeconvertToList. ConvertToXML and DeconvertToList must therefore agree on every element name.
 * Each public setter writes both its private field and the EntityObject indexer under the
 * property's name.
 */
using System;
using System.Xml;
using System.Text;
using System.Collections;
using System.Runtime.Serialization;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.ViewDO.CusValue;

namespace SelsaRo.U8.CRM.ViewDO.CusValue
{
	/// <summary>
	/// 客户价值视图
	/// </summary>
	[Serializable]
	public class CusValueViewReturnData : EntityObject, ISerializable
	{
		private string mxml;
        /// <summary>
        /// Holds CusValueViewData items; ConvertToXML casts each element to that type in its
        /// foreach, so any other element type throws InvalidCastException during serialization.
        /// </summary>
        private ArrayList mcusValueViewDatas;
		private string mcusconditionxml;
		private decimal dProfitAll;
		private int iCusCount;
		/// <summary>
		/// A new instance starts with the flag true; the serialization constructor replaces it with
		/// the stored "iscount" value.
		/// </summary>
		private bool misCount = true;

		public CusValueViewReturnData()
		{
		}
		/// <summary>
		/// Formatter constructor reading the same keys GetObjectData writes; it assigns the private
		/// fields directly rather than through the setters, so no base indexer entries are written
		/// here.
		/// </summary>
		protected CusValueViewReturnData(SerializationInfo info, StreamingContext context)
		{
			misCount = info.GetBoolean("iscount");
			iCusCount = info.GetInt32("cusnumber");

			mxml = info.GetString("returnxml");
			mcusconditionxml = info.GetString("condxml");
			dProfitAll = info.GetDecimal("profitall");

			// Reverses the packing in GetObjectData: decompress the bytes, SOAP-deserialize them
			// back to the XML string, then parse that string into rows.
			byte[] zipdata = (byte[])info.GetValue("compressdata", typeof(byte[]));
			string UnCompressData = (string)DataCompress.DeSerializeSOAP(DataCompress.DecompressBytes(zipdata));
			DeconvertToList(UnCompressData);
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("iscount", misCount);
			info.AddValue("cusnumber", iCusCount);

			info.AddValue("returnxml", mxml);
			info.AddValue("condxml", mcusconditionxml);
			info.AddValue("profitall", dProfitAll);

			// Packing order is row list to XML string, then SOAP serialization, then compression;
			// the constructor depends on exactly this order to read the data back.
			byte[] CompressedData = DataCompress.CompressBytes(DataCompress.SerializeSOAP(ConvertToXML(mcusValueViewDatas)));
			info.AddValue("compressdata", CompressedData);
		}

		/// <summary>
		/// Returns null for a null or empty list; otherwise emits one row element per item with a
		/// fixed set of child elements that DeconvertToList reads back by name.
		/// </summary>
		private string ConvertToXML(ArrayList datalist)
		{
			if (datalist == null || datalist.Count == 0)
			{
				return null;
			}
			StringBuilder SBxml = new StringBuilder();
			SBxml.Append("<Data>");
			foreach (CusValueViewData data in datalist)
			{
				SBxml.Append("<row>");
				// Numeric, integer and bool fields are concatenated using their default string
				// conversion, without going through XmlConvert.convertToXml.
				SBxml.Append("<mincome>" + data.mincome + "</mincome>");
				SBxml.Append("<mfee>" + data.mfee + "</mfee>");
				SBxml.Append("<mcost>" + data.mcost + "</mcost>");
				SBxml.Append("<fDefineValue1>" + data.fDefineValue1 + "</fDefineValue1>");
				SBxml.Append("<fDefineValue2>" + data.fDefineValue2 + "</fDefineValue2>");
				SBxml.Append("<fDefineValue3>" + data.fDefineValue3 + "</fDefineValue3>");
				SBxml.Append("<fDefineValue4>" + data.fDefineValue4 + "</fDefineValue4>");
				SBxml.Append("<fDefineValue5>" + data.fDefineValue5 + "</fDefineValue5>");
				// Text fields turn null into an empty string, trim others, and pass the result
				// through XmlConvert.convertToXml before wrapping it in its tag.
				SBxml.Append("<mincomename>" + XmlConvert.convertToXml(data.mincomename == null ? "" : data.mincomename.Trim()) + "</mincomename>");
				SBxml.Append("<mfeename>" + XmlConvert.convertToXml(data.mfeename == null ? "" : data.mfeename.Trim()) + "</mfeename>");
				SBxml.Append("<mcostname>" + XmlConvert.convertToXml(data.mcostname == null ? "" : data.mcostname.Trim()) + "</mcostname>");
				SBxml.Append("<fDefineValue1name>" + XmlConvert.convertToXml(data.fDefineValue1name == null ? "" : data.fDefineValue1name.Trim()) + "</fDefineValue1name>");
				SBxml.Append("<fDefineValue2name>" + XmlConvert.convertToXml(data.fDefineValue2name == null ? "" : data.fDefineValue2name.Trim()) + "</fDefineValue2name>");
				SBxml.Append("<fDefineValue3name>" + XmlConvert.convertToXml(data.fDefineValue3name == null ? "" : data.fDefineValue3name.Trim()) + "</fDefineValue3name>");
				SBxml.Append("<fDefineValue4name>" + XmlConvert.convertToXml(data.fDefineValue4name == null ? "" : data.fDefineValue4name.Trim()) + "</fDefineValue4name>");
				SBxml.Append("<fDefineValue5name>" + XmlConvert.convertToXml(data.fDefineValue5name == null ? "" : data.fDefineValue5name.Trim()) + "</fDefineValue5name>");
				SBxml.Append("<mfKeyValuename>" + XmlConvert.convertToXml(data.mfKeyValuename == null ? "" : data.mfKeyValuename.Trim()) + "</mfKeyValuename>");
				SBxml.Append("<Time>" + XmlConvert.convertToXml(data.Time == null ? "" : data.Time.Trim()) + "</Time>");
							 SBxml.Append("<isCount>" + data.isCount + "</isCount>");
							SBxml.Append("<OID>" + XmlConvert.convertToXml(data.OID == null ? "" : data.OID.Trim()) + "</OID>");
			SBxml.Append("<AutoID>" + data.AutoID + "</AutoID>");
							SBxml.Append("<cCusValModelOID>" + XmlConvert.convertToXml(data.cCusValModelOID == null ? "" : data.cCusValModelOID.Trim()) + "</cCusValModelOID>");
			 SBxml.Append("<iYear>" + data.iYear + "</iYear>");
			 SBxml.Append("<iMonth>" + data.iMonth + "</iMonth>");
			 SBxml.Append("<iRankLayer>" + data.iRankLayer + "</iRankLayer>");
							SBxml.Append("<cCusCode>" + XmlConvert.convertToXml(data.cCusCode == null ? "" : data.cCusCode.Trim()) + "</cCusCode>");
							SBxml.Append("<cCusValType>" + XmlConvert.convertToXml(data.cCusValType == null ? "" : data.cCusValType.Trim()) + "</cCusValType>");
							SBxml.Append("<fKeyValue>" + XmlConvert.convertToXml(data.fKeyValue == null ? "" : data.fKeyValue.Trim()) + "</fKeyValue>");
			 SBxml.Append("<iRank>" + data.iRank + "</iRank>");
					 // The date is written as whatever Communal.ToDateTime returns for
					 // dSystemDate, and read back at the other end through Communal.ToDateTime
					 // again.
					 SBxml.Append("<dSystemDate>" + Communal.ToDateTime(data.dSystemDate) + "</dSystemDate>");
							SBxml.Append("<cCusName>" + XmlConvert.convertToXml(data.cCusName == null ? "" : data.cCusName.Trim()) + "</cCusName>");
				SBxml.Append("</row>");
			}
			SBxml.Append("</Data>");
			return SBxml.ToString();

		}

		/// <summary>
		/// A null or blank string returns before the list is created, so the field keeps its
		/// previous value, which is null when called from the serialization constructor.
		/// </summary>
		private void DeconvertToList(string xml)
		{
            if (xml == null || xml.Trim().Length == 0)
            {
                return;
            }
            mcusValueViewDatas = new ArrayList();

			XmlDocument doc = new XmlDocument();
			// With no resolver, LoadXml does not fetch external resources referenced by the
			// document.
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			XmlElement root = doc.DocumentElement;
			// Absolute path from the Data root; rows are added to the list in document order.
			XmlNodeList rowNodes = doc.SelectNodes("/Data/row");
			CusValueViewData data = null;
			foreach (XmlNode node in rowNodes)
			{
				data = new CusValueViewData();

				
				// Every row must contain each element ConvertToXML writes: a missing one makes
				// SelectSingleNode return null and InnerText throw NullReferenceException. Numeric
				// conversions pass 0 as the second argument.
				data.mincome = Communal.ToDecimal(node.SelectSingleNode("mincome").InnerText, 0);
				data.mfee = Communal.ToDecimal(node.SelectSingleNode("mfee").InnerText, 0);
				data.mcost = Communal.ToDecimal(node.SelectSingleNode("mcost").InnerText, 0);
				data.fDefineValue1 = Communal.ToDecimal(node.SelectSingleNode("fDefineValue1").InnerText, 0);
				data.fDefineValue2 = Communal.ToDecimal(node.SelectSingleNode("fDefineValue2").InnerText, 0);
				data.fDefineValue3 = Communal.ToDecimal(node.SelectSingleNode("fDefineValue3").InnerText, 0);
				data.fDefineValue4 = Communal.ToDecimal(node.SelectSingleNode("fDefineValue4").InnerText, 0);
				data.fDefineValue5 = Communal.ToDecimal(node.SelectSingleNode("fDefineValue5").InnerText, 0);
				// Text comes back exactly as stored, so a name that was null before serialization
				// was written as an empty element and now reads back as "" rather than null.
				data.mincomename = node.SelectSingleNode("mincomename").InnerText;
				data.mfeename = node.SelectSingleNode("mfeename").InnerText;
				data.mcostname = node.SelectSingleNode("mcostname").InnerText;
				data.fDefineValue1name = node.SelectSingleNode("fDefineValue1name").InnerText;
				data.fDefineValue2name = node.SelectSingleNode("fDefineValue2name").InnerText;
				data.fDefineValue3name = node.SelectSingleNode("fDefineValue3name").InnerText;
				data.fDefineValue4name = node.SelectSingleNode("fDefineValue4name").InnerText;
				data.fDefineValue5name = node.SelectSingleNode("fDefineValue5name").InnerText;
				data.mfKeyValuename = node.SelectSingleNode("mfKeyValuename").InnerText;
				data.Time = node.SelectSingleNode("Time").InnerText;
				data.isCount = Communal.ToBool(node.SelectSingleNode("isCount").InnerText, false);
				data.OID = node.SelectSingleNode("OID").InnerText;
				data.AutoID = Communal.ToInt(node.SelectSingleNode("AutoID").InnerText, 0);
				data.cCusValModelOID = node.SelectSingleNode("cCusValModelOID").InnerText;
				data.iYear = Communal.ToInt(node.SelectSingleNode("iYear").InnerText, 0);
				data.iMonth = Communal.ToInt(node.SelectSingleNode("iMonth").InnerText, 0);
				data.iRankLayer = Communal.ToInt(node.SelectSingleNode("iRankLayer").InnerText, 0);
				data.cCusCode = node.SelectSingleNode("cCusCode").InnerText;
				data.cCusValType = node.SelectSingleNode("cCusValType").InnerText;
				data.fKeyValue = node.SelectSingleNode("fKeyValue").InnerText;
				data.iRank = Communal.ToInt(node.SelectSingleNode("iRank").InnerText, 0);
				data.dSystemDate = Communal.ToDateTime(node.SelectSingleNode("dSystemDate").InnerText);
				data.cCusName = node.SelectSingleNode("cCusName").InnerText;
				mcusValueViewDatas.Add(data);
			}
            // Drops spare capacity so the rebuilt list holds exactly one slot per row.
            mcusValueViewDatas.TrimToSize();
		}

		public string xml
		{
			get { return this.mxml; }
			// Like every setter here, keeps the private field and the base indexer entry of the
			// same name in step; the getter reads only the field.
			set
			{
				this.mxml = value;
				base["xml"] = value;
			}
		}
        public ArrayList cusValueViewDatas
		{
			get { return this.mcusValueViewDatas; }
			// Stores the given list reference itself, so later changes made through the caller's
			// reference are also seen by GetObjectData.
			set
			{
				this.mcusValueViewDatas = value;
				base["cusValueViewDatas"] = value;
			}
		}
		public string cusconditionxml
		{
			get { return this.mcusconditionxml; }
			set
			{
				this.mcusconditionxml = value;
				base["cusconditionxml"] = value;
			}
		}
		public decimal proFitAll
		{
			get { return this.dProfitAll; }
			set
			{
				this.dProfitAll = value;
				base["proFitAll"] = value;
			}
		}
		public int cusCount
		{
			get { return this.iCusCount; }
			set
			{
				this.iCusCount = value;
				base["cusCount"] = value;
			}
		}
		public bool isCount
		{
			get { return this.misCount; }
			set
			{
				this.misCount = value;
				base["isCount"] = value;
			}
		}
	}

}
