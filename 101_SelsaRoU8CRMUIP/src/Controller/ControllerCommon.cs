/*
 * Builds rowset XML text from table columns and dictionary rows, and flattens business warnings
 * into one message string. A caller takes the schema text from GetDataTableSchema, which ends with
 * an open rs:data element. It then appends one z:row element per dictionary through
 * TranslateXmlRows and closes with TranslateXmlEndTag; TanslateHeadXml and TanslateBodyXml run
 * that sequence for one row or for a list of rows. Column names in the schema and attribute names
 * in rows are both upper-cased, so they match whatever casing the caller used. No state is kept,
 * and every method is static.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;
using System.Data;
using System.Collections.Generic;

using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.Error;
using SelsaRo.U8.CRM.UIP.DataView;

namespace SelsaRo.U8.CRM.UIP.Controller
{
	public class ControllerCommon
	{
		public ControllerCommon()
		{
		}

		/// <summary>
		/// 讲表头组合成XML结构
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string TanslateHeadXml(IDictionary data,string headSchemXml)
		{
			StringBuilder headXml = new StringBuilder();
			headXml.Append(headSchemXml);
			headXml.Append(TranslateXmlRows(data));
			headXml.Append(TranslateXmlEndTag());

			return headXml.ToString();
		}

		/// <summary>
		/// 讲表体组合成XML结构(尺码明细，颜色明细，配码规则)
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string TanslateBodyXml(IList list,string bodySchemXml)
		{
			StringBuilder bodyXml = new StringBuilder();
			bodyXml.Append(bodySchemXml);
			// Each list item must be an IDictionary or the foreach cast throws; an empty list
			// gives the schema followed directly by the end tags, which is a rowset with no rows.
			foreach(IDictionary detail in list)
				bodyXml.Append(TranslateXmlRows(detail));
			bodyXml.Append(TranslateXmlEndTag());
			return bodyXml.ToString();
		}

		/// <summary>
		/// 将DataTable转换为XML
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static string GetDataTableSchema(DataTable table)
		{
			StringBuilder tableXml = new StringBuilder();
			tableXml.Append(
				"<xml xmlns:s='uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882'\r\n" 
				+ "\t\t\t\t\t\t\txmlns:dt='uuid:C2F41010-65B3-11d1-A29F-00AA00C14882'\r\n"
				+ "\t\t\t\t\t\t\txmlns:rs='urn:schemas-microsoft-com:rowset'\r\n"
				+ "\t\t\t\t\t\t\txmlns:z='#RowsetSchema'>\r\n"
				+ "\t\t\t\t\t\t\t<s:Schema id='RowsetSchema'>\r\n"
				+ "\t\t\t\t\t\t\t\t<s:ElementType name='row' content='eltOnly' rs:CommandTimeout='1200'>");
			// rs:number counts from 1 in column order, and after the loop i is one past the last
			// column. With three columns they get 1, 2 and 3, and the trailing editprop attribute
			// gets 4.
			int i = 1;
			foreach(DataColumn column in table.Columns)				
			{	
				tableXml.AppendFormat("<s:AttributeType name='{0}' rs:number='{1}' rs:nullable='true' rs:writeunknown='true'>",column.ColumnName.ToUpper(), i.ToString());
				// Only the six integer types map to int, double maps to float and decimal to
				// number; every other type, including float, DateTime and bool, falls through to a
				// string of up to 200 characters.
				if (column.DataType.Equals(typeof(short)) ||
					column.DataType.Equals(typeof(int)) ||
					column.DataType.Equals(typeof(long)) ||
					column.DataType.Equals(typeof(ushort)) ||
					column.DataType.Equals(typeof(uint)) ||
					column.DataType.Equals(typeof(ulong))) 
				{
					tableXml.Append("<s:datatype dt:type='int' dt:maxLength='10' rs:precision='4'/>");  
				}
				else if (column.DataType.Equals(typeof(double))) 
					tableXml.Append("<s:datatype dt:type='float' dt:maxLength='8' rs:precision='15'/>");
				else if(column.DataType.Equals(typeof(decimal)))
				{
					tableXml.Append("<s:datatype dt:type='number' dt:maxLength='8' rs:precision='19'/>");
				}
				else
					tableXml.Append("<s:datatype dt:type='string' rs:dbtype='str' dt:maxLength='200'/>");
				tableXml.Append("</s:AttributeType>");
				i++;
			}
			//扩展属性
			tableXml.AppendFormat("<s:AttributeType name='{0}' rs:number='{1}' rs:nullable='true' rs:writeunknown='true'>","editprop", i.ToString());
			tableXml.Append("<s:datatype dt:type='string' rs:dbtype='str' dt:maxLength='200'/>");
			tableXml.Append("</s:AttributeType>");
			//扩展属性结束...
			tableXml.Append("<s:extends type='rs:rowbase'/>"
				+ "\r\n\t\t\t\t\t\t\t\t</s:ElementType>\r\n\t\t\t\t\t\t\t</s:Schema>");
			// Returning with rs:data still open lets rows be appended; TranslateXmlEndTag closes
			// it.
			tableXml.Append("<rs:data>");
			return tableXml.ToString();
		}

		/// <summary>
		/// 讲制单的数据转换成XML格式
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string TranslateXmlRows(IDictionary data)
		{
			StringBuilder rowXml = new StringBuilder();
			rowXml.Append("<z:row");
			// Keys must be strings or the foreach cast throws. Null values are left out entirely
			// rather than written as empty attributes.
			foreach(String key in data.Keys)
			{
				Object objValue = data[key];
				if (objValue != null)//日期元素
				{
					// DateTime values are turned into text, parsed back and passed through
					// Communal.ToDate before being written.
					if (objValue.GetType().Equals(default(DateTime).GetType()))
						objValue=Communal.ToDate(DateTime.Parse(objValue.ToString()));
				}

				if (objValue != null)//0置为空
				{
					// A double or float whose text is exactly "0" is written as an empty
					// attribute, so qty 0.0 and name a'b give QTY='' and NAME='a&apos;b'; decimal
					// and integer zeros are kept as 0.
					if (objValue.GetType().Equals(((Double)(0)).GetType()) ||
						objValue.GetType().Equals(((Single)0).GetType()))
					{
						if (objValue.ToString().Equals("0"))
							objValue = "";
					}
				}

				if (objValue != null)
				{
					rowXml.AppendFormat(" {0}='{1}'",key.ToUpper(),
						DealOddXmlChar(objValue.ToString()));
				}
			}
			rowXml.Append("></z:row>");
			return rowXml.ToString();
		}

		public static string DealOddXmlChar(string sstring)
		{//处理奇异xml字符串
			// The ampersand is replaced first so the ampersands added by later replacements are
			// not escaped again; "a<b" becomes "a&lt;b".
			sstring=sstring.Replace("&","&amp;");
			sstring=sstring.Replace("<","&lt;");
			sstring=sstring.Replace(">","&gt;");
			sstring=sstring.Replace("\"","&quot;");
			// Values sit inside single-quoted attributes, so this apostrophe escape keeps a value
			// from ending its attribute early.
			sstring=sstring.Replace("'","&apos;");
			return sstring;
		}

		/// <summary>
		/// 制作结尾标记
		/// </summary>
		/// <returns></returns>
		public static string TranslateXmlEndTag()
		{
			StringBuilder rowXml = new StringBuilder();
			rowXml.Append("</rs:data>");
			rowXml.Append("</xml>");

			return rowXml.ToString();
		}

        /// <summary>
        /// 获取系统异常信息
        /// </summary>
        /// <param name="warnings"></param>
        /// <returns></returns>
        public static String GetBizExceptionMsg(Warnings warnings)
        {
            // A null collection gives null, while a collection with no messages gives an empty
            // string, so callers can tell the two apart.
            if (warnings == null)
                return null;
            StringBuilder errMsg = new StringBuilder();
            if (warnings.Count > 0)
            { 
                BizException warn = null;
                for (int i = 0; i < warnings.Count; i++)
                {
                    // Entries that are not a BizException are skipped, as are null entries inside
                    // each error array; every remaining message is followed by a newline.
                    warn = warnings.Get(i) as BizException;
                    if (warn != null && warn.GetErrors != null)
                    {
                        for (int j = 0; j < warn.GetErrors.Count; j++)
                        {
                            for (int k = 0; k < warn.GetErrors.GetError(j).Length; k++)
                            {
                                if (warn.GetErrors.GetError(j)[k] != null)
                                {
                                    errMsg.Append(warn.GetErrors.GetError(j)[k].Message + "\n");
                                }
                            }
                        }
                    }
                }
            }
            return errMsg.ToString();
        }
	}
}
