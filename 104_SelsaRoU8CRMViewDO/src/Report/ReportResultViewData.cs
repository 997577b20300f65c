/*
 * Carries a report's result table together with its query parameters. Setting ReportResultData
 * keeps the table and also serialises its whole DataSet, schema included, to UTF-8 XML, then
 * compresses that into a byte array. Reading rebuilds a new table from those bytes when they
 * exist, and otherwise returns the table that was set.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.Common;
using System.IO;
using System.Text;
using System.Data;
using System.Xml;
using System.Collections;

// <summary>
/// 报表结果信息视图数据类
/// </summary>
namespace SelsaRo.U8.CRM.ViewDO.Report
{
	/// <summary>
	/// 报表结果信息视图数据类
	/// </summary>
	[Serializable()]
    public class ReportResultViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 报表取数结果，DataTable结构
		/// </summary>
		private DataTable mReportResultData;
		/// <summary>
		/// 报表取数参数
		/// </summary>
		private Hashtable mReportResultParas;
		/// <summary>
		/// 报表取数结果的压缩XML二进制存储
		/// </summary>
		private byte[] mReportResultByteData;
		#endregion
		#region 属性

        public ReportResultViewData()
        { 
        }

        /// <summary>
        /// 报表取数结果，DataTable结构
        /// </summary>
        public DataTable ReportResultData
        {
			get
			{
                DataTable dataTableTemp = new DataTable();
                try
                {
                    // Without compressed bytes, the stored table itself is returned, and it may be
                    // null. With bytes, each read builds a fresh table, so edits to a returned
                    // table are lost unless it is assigned again.
                    if ((mReportResultByteData == null) || (mReportResultByteData.Length == 0))
                    {
                        return mReportResultData;
                    }
                    byte[] deCompressBytes = DataCompress.DecompressBytes(this.mReportResultByteData);
                    MemoryStream memoryStream = new MemoryStream(deCompressBytes);
                    TextReader txtReader = new StreamReader(memoryStream, Encoding.UTF8);
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // Prohibiting DTDs and clearing the resolver stops the reader from processing
                    // document type declarations or fetching external resources.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    XmlReader xmlReader = XmlReader.Create(txtReader, readerSettings);
                    DataSet dsTemp = new DataSet();
                    dsTemp.ReadXml(xmlReader);
                    // Only the first table of the rebuilt DataSet is taken; an empty DataSet
                    // leaves the new empty table in place.
                    if (dsTemp != null && dsTemp.Tables!=null && dsTemp.Tables.Count>0)
                        dataTableTemp = dsTemp.Tables[0];
                    xmlReader.Close();
                    txtReader.Close();
                    memoryStream.Close();
                }
                catch
                { }
                
                // Any failure while decompressing or parsing is swallowed by the empty catch, so
                // the caller gets dataTableTemp instead of an exception.
                return dataTableTemp;
			}
			set
			{
				this.mReportResultData = value;
				this["ReportResultData"] = value;

                // A table not attached to a DataSet has nothing to serialise, so the bytes are
                // cleared and later reads return the table as set.
                if (value == null || value.DataSet == null)
                {
                    this.mReportResultByteData = null;
                    return;
                }

                MemoryStream memoryStream = new MemoryStream();
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                xmlTextWriter.WriteStartDocument(true);
                value.DataSet.WriteXml(xmlTextWriter, XmlWriteMode.WriteSchema);//获取其结构和数据
                this.mReportResultByteData = DataCompress.CompressBytes(memoryStream.ToArray()); //压缩流
                xmlTextWriter.Close();
                memoryStream.Close();
			}
		}

		/// <summary>
		/// 报表取数参数
		/// </summary>
		public Hashtable ReportResultParas
		{
			get
			{
				if(mReportResultParas == null)
				{
					mReportResultParas = new Hashtable();
				}
				return mReportResultParas;
			}
		}
		#endregion
	}
}
