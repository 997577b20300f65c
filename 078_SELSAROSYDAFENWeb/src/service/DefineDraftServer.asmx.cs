/*
 * Session-enabled web methods that read and save a sample's draft definition and its invest-fetch
 * items, through DefineDraftSystem and InvestFetchSystem, using the account connection string held
 * in session. The two read methods load a DefineDraftData set and require exactly one CellContent
 * row. They return pipe-joined text built from XML renderings of the set's tables plus the Base64
 * cell content. The two write methods parse client XML into fresh typed tables with
 * ConvertXmlToTable and ConvertInvestFetchXmlToTable before calling the update systems. They
 * report the outcome as the strings "true", "false", "exception" or an "Exception&" message, or as
 * null. Each web method returns null when the session holds no connection string.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;

using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data ;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework;
using UserException = SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.service  {
	/// <summary>
	/// GetSessionStringValue, used by every web method below to reach the account connection
	/// string, is inherited through WebServiceBase.
	/// </summary>
	public class DefineDraftService : WebServiceBase  {
		private System.ComponentModel. IContainer components = null;

		public DefineDraftService()  {
			//该调用是 Web Services 设计器所必需的
			InitializeComponent();
		}

		#region Component Designer generated code

		///// <summary>
		///// 设计器支持所需的方法 - 不要使用代码编辑器修改
		///// 此方法的内容。
		///// </summary>
		private void InitializeComponent() {
		}

		/// <summary>
		/// components is never assigned in this class, so disposal comes down to the base call.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion
        /// <summary>
        /// 返回单户定义的数据
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns>
        ///     1、样例索引标题内容与样例别名内容相连|样例草稿编制公式：以“,”分隔，需要检查是否都出现在样例别名中|草稿CELL内容，以二进制转换为BASE64字符串；
        ///     2、异常错误-获取服务器zAccConnstr异常；
        ///     3、异常错误-X数据对象创建失败或未创建成功，或X数据对象内容无数据；程序程序设计时应能保证样例定义表、样例草稿内容表数据同时存在于数据库
        /// </returns>
        [WebMethod(EnableSession=true)]
        public string GetDefineSampleDraftDataBySampleID(string sampleID) 
        {
            // A non-numeric sampleID is handed to SYDAFENString.GetInt; what id that yields depends
            // on that helper.
            int id = SYDAFENString.GetInt(sampleID);
            // The connection string comes from session, never from the caller. A null value ends
            // the call with null before any data access.
            string strZAccConn = this.GetSessionStringValue(SESSION_ACCCONNSTR);


            if (null == strZAccConn)
            {
                return null;
            }

            string returnvalue = "";
            string cell = "";

            DefineDraftData dataDefineDraft;
            // Any failure while loading is reduced to a null result, and the exception is
            // discarded, so callers cannot tell it apart from a missing connection string.
            try
            {
                DefineDraftSystem defineDraftSys =new DefineDraftSystem (strZAccConn );
                dataDefineDraft = defineDraftSys.GetDefineSampleDraftDataBySampleID(id);
            }
            catch (Exception )
            {
                return null;
            }
            
            
            //1、获取样例索引内容
            string sheetAttribValue = (null != dataDefineDraft) ? this.GetFormulaStringByData(dataDefineDraft) : "";

            // Semicolon-separated column lists, passed to CommonFunction.ConvertDataTableToXml
            // together with the element names for the sheet XML and the alias XML.
            string sheetAttribField = "SheetAttribID;SName;SOrder;SOrder;Symbol;CaleOrder";
            string strAliasObjFields = "AliasID;SName;CellCoor;SType;SheetAttribID";


            // The formula string above has already been computed at this point, even on paths
            // where the reply then becomes null.
            if (null != dataDefineDraft)
            {
                // Exactly one CellContent row is required; zero rows or several give null. The
                // reply carries a single Base64 blob read from row 0's Content, which must hold a
                // byte array for the cast to succeed.
                if (dataDefineDraft.Tables["CellContent"].Rows.Count == 1)
                {
                    //2、获取样例索引标题内容
                    returnvalue = CommonFunction.ConvertDataTableToXml(dataDefineDraft.Tables["SheetAttrib"], "SheetAttribData", "SheetAttrib", sheetAttribField);

                    //3、获取样例别名内容
                    cell = CommonFunction.ConvertDataTableToXml(dataDefineDraft.Tables["SampleAlias"], "AliasData", "Alias", strAliasObjFields);

                    //4、样例草稿公式内容及草稿CELL内容返回值
                    string cellString = Convert.ToBase64String((byte[])dataDefineDraft.Tables["CellContent"].Rows[0]["Content"]); ;

                    // Reply layout: the sheet XML and alias XML with no separator between them,
                    // then "|", the comma-joined formula values, another "|", and the Base64
                    // content; for example sheetXml + aliasXml + "|v1,v2|" + base64.
                    returnvalue = returnvalue + cell + "|" + sheetAttribValue+"|"+cellString;
                

                    return returnvalue;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 返回单户定义的数据
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns>
        ///     XML字符串：草稿定义内容|二进制转换为BASE64字符串
        ///     null：表示没有定义过数据或程序无法完成处理；
        /// </returns>
        [WebMethod(EnableSession=true)]
        public string GetSampleDefinedDraftDataBySampleID(string sampleID) 
        {
            // Follows the same loading pattern as the method above, but goes through
            // GetSampleDefinedDraftDataBySampleID and replies with DraftDefine XML, "|" and the
            // Base64 content.
            int id = SYDAFENString.GetInt(sampleID);
            string strZAccConn = this.GetSessionStringValue(SESSION_ACCCONNSTR);


            if (null == strZAccConn)
            {
                return null;
            }

            string returnvalue;
            string cell;
            DefineDraftData dataDefineDraft;
            try
            {
                DefineDraftSystem defineDraftSys =new DefineDraftSystem (strZAccConn );
                dataDefineDraft = defineDraftSys.GetSampleDefinedDraftDataBySampleID(id);
            }
            catch (Exception )
            {
                return null;
            }

            if (null != dataDefineDraft)
            {
                // As above, a single CellContent row is required; any other count gives null.
                if (dataDefineDraft.Tables["CellContent"].Rows.Count == 1)
                {
                    cell = Convert.ToBase64String ((byte[])dataDefineDraft.Tables["CellContent"].Rows[0]["Content"]);
                    System.Data.DataTable draftDefineTable = dataDefineDraft.Tables["DraftDefine"];
                    // DraftDefine rows become XML by column position, so this table's column order
                    // must match what GetDefinedDraftXmlStringAttributeTypeByTable reads.
                    returnvalue = this.GetDefinedDraftXmlStringAttributeTypeByTable(draftDefineTable);

                    returnvalue=returnvalue+"|"+cell;
                    return returnvalue;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
		/// <summary>
		/// 保存用户定义数据，该用户定义数据为一个XML字符串
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="defineDraftList"></param>
		/// <returns>
        /// 返回值：null，表示无服务器的帐套连接字符串
        ///     1、exception：说明出现异常；
        ///     2、true：说明操作成功；
        ///     3、false：说明操作出现错误
		/// </returns>
		[WebMethod(EnableSession=true)]
		public string UpdateSampleDefineDraftData(string sampleID,string defineDraftList,string strConn) 
		{
			// A new DefineDraftData supplies the empty DraftDefine table that the client XML
			// fills.
			DefineDraftData dataset =new DefineDraftData();
			int id = SYDAFENString.ToInt(sampleID);
			string strZAccConn = this.GetSessionStringValue(SESSION_ACCCONNSTR);


			// A null reply here means no connection string, as distinct from the "false" and
			// "exception" strings.
			if (null == strZAccConn)
			{
				return null;
			}


			bool flag = false;
			// Parsing runs outside the try block, so malformed XML leaves the web method as an
			// exception rather than as one of its string results.
			flag = ConvertXmlToTable(dataset.Tables["DraftDefine"] ,defineDraftList);

			if (!flag)
			{
				return "false";
			}

			// Any exception from the update, whatever its type, becomes the string "exception".
			try
			{
				DefineDraftSystem defineDraftSys =new DefineDraftSystem (strZAccConn );
				flag = defineDraftSys.UpdateSampleDefineDraftData(id,dataset);
			}
			catch(Exception )
			{
				return "exception" ;
			}

			if (!flag)
			{
				return "false" ;
			}
			else
			{
				return "true";
			}
		}

        /// <summary>
        /// 保存用户定义数据，该用户定义数据为一个XML字符串，
        /// 具体定义，请查看实体类型InvestFetchData
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="defineDraftList"></param>
        /// <param name="investFetchList"></param>
        /// <returns>
        /// 返回值：null，表示无服务器的帐套连接字符串或出现其他异常
        ///     1、Exception&ex.ErrorTitle+ex.ErrorCause+ex.ErrorResolve：说明出现异常，此时还会返回草稿定义出现的异常或穿透定义出现的异常错误信息
        ///     2、true：说明操作成功；
        ///     3、false：说明操作出现错误
        /// </returns>
        [WebMethod(EnableSession = true)]
        public string UpdateSampleDefineDraftAndInvestFetchData(string sampleID, string defineDraftList, string investFetchList)
        {
            // Both target tables come from new typed data sets and are filled before any database
            // write.
            DefineDraftData defineDraftData = new DefineDraftData();
            InvestFetchData investFetchData = new InvestFetchData();

            int id = SYDAFENString.ToInt(sampleID);
            string strZAccConn = this.GetSessionStringValue(SESSION_ACCCONNSTR);


            if (null == strZAccConn)
            {
                return null;
            }


            bool flag = false;
            bool flag1 = false;
            // Both payloads are parsed before either update, so an XML error in either one raises
            // before anything is saved.
            flag = ConvertXmlToTable(defineDraftData.Tables["DraftDefine"], defineDraftList);
            flag1 = ConvertInvestFetchXmlToTable(investFetchData.Tables["InvestFetch"], investFetchList);

            //如果转换失败，返回出错信息
            if (!flag || !flag1)
            {
                return "false";
            }

            // The draft definition is saved first. Its result is only kept, and the invest-fetch
            // save below still runs when it is false.
            try
            {
                //如果错误，会直接捕获错误
                DefineDraftSystem defineDraftSys = new DefineDraftSystem(strZAccConn);
                flag = defineDraftSys.UpdateSampleDefineDraftData(id, defineDraftData);
            }
            catch (UserException.CommonException ex)
            {
                // The reply is "Exception&" followed by the title, cause and resolution joined
                // with no separator. This specific handler must stay ahead of the general
                // Exception handler.
                return "Exception&" + ex.ErrorTitle + ex.ErrorCause + ex.ErrorResolve;
            }
            catch (Exception )
            {
                // Other exceptions give null, the same value as a missing connection string.
                return null;
            }
            //写入穿透项
            try
            {
                // A failure here comes after the draft update has already run, and this method
                // does nothing to reverse that update.
                InvestFetchSystem investFetchSys = new InvestFetchSystem(strZAccConn);
                flag1 = investFetchSys.UpdateSampleInvestFetchData(id, investFetchData);
            }
            catch (UserException.CommonException ex)
            {
                return "Exception&" + ex.ErrorTitle + ex.ErrorCause + ex.ErrorResolve;
            }
            catch (Exception )
            {
                return null;
            }
            
            // The reply is "true" only when both updates returned true; for example, draft true
            // with invest-fetch false gives "false".
            if (!flag)
            {
                return "false";
            }
            else if ( !flag1)
            {
                return "false";
            }
            else
            {
                return "true";
            }
        }
		#region 私有方法

		/// <summary>
		/// 将DataTable的内容转化为xml (仅供当前程序使用)，附加属性
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		private string GetDefinedDraftXmlStringAttributeTypeByTable(System.Data.DataTable table) 
		{
			String draftDefineID; 
			String draftItemName; 
			String sName;
			String aliasName;
			String cellCoor;
			String showType;
			String colidateItemCode;
			String colidateItemName;
			String colidateDirection;
			String IsFormulaCell;
			// Columns are read by position 0 to 9, so the table needs at least ten columns. Column
			// 2 feeds AliasName and column 3 feeds SName.
			int rowscount=table.Rows.Count;
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument ();
			// The root comes from literal text, so an empty table yields just the empty
			// DraftDefineData element.
			doc.LoadXml ("<DraftDefineData></DraftDefineData>");

			System.Xml.XmlNode xmlRoot=doc.DocumentElement ;

			for (int i =0;i<rowscount;i++)
			{
				DataRow row=table.Rows [i];

				draftDefineID=SYDAFENString.ToString (row [0]);
				draftItemName=SYDAFENString.ToString (row [1]);
				aliasName=SYDAFENString.ToString (row [2]);
				sName=SYDAFENString.ToString (row [3]);
				cellCoor=SYDAFENString.ToString (row [4]);
				showType=SYDAFENString.ToString (row [5]);
				colidateItemCode=SYDAFENString.ToString (row [6]);
				colidateItemName=SYDAFENString.ToString (row [7]);
				colidateDirection=SYDAFENString.ToString (row [8]);
				IsFormulaCell=SYDAFENString.ToString (row [9]);

				// Each row becomes one DraftDefine element with ten attributes. Values set through
				// InnerText are escaped when OuterXml is produced.
				System.Xml.XmlNode node =doc.CreateElement("DraftDefine");

				//DraftDefineID
				System.Xml.XmlAttribute draftDefineIDAttrib=doc.CreateAttribute ("DraftDefineID");
				draftDefineIDAttrib.InnerText =draftDefineID;
				node.Attributes.Append (draftDefineIDAttrib);

				//DraftItemName
				System.Xml.XmlAttribute draftItemNameAttrib=doc.CreateAttribute ("DraftItemName");
				draftItemNameAttrib.InnerText=draftItemName;
				node.Attributes.Append (draftItemNameAttrib);

                //AliasName
                System.Xml.XmlAttribute aliasNameAttrib = doc.CreateAttribute("AliasName");
                aliasNameAttrib.InnerText = aliasName;
                node.Attributes.Append(aliasNameAttrib);

				//SName
				System.Xml.XmlAttribute sNameAttrib=doc.CreateAttribute ("SName");
				sNameAttrib.InnerText=sName;
				node.Attributes.Append (sNameAttrib);
			
				//CellCoor
				System.Xml.XmlAttribute cellCoorAttrib=doc.CreateAttribute ("CellCoor");
				cellCoorAttrib.InnerText=cellCoor;
				node.Attributes.Append (cellCoorAttrib);

				//ShowType
				System.Xml.XmlAttribute showTypeAttrib=doc.CreateAttribute ("ShowType");
				showTypeAttrib.InnerText=showType;
				node.Attributes.Append (showTypeAttrib);
			
				//ColidateItemCode
				System.Xml.XmlAttribute colidateItemCodeAttrib=doc.CreateAttribute ("ColidateItemCode");
				colidateItemCodeAttrib.InnerText=colidateItemCode;
				node.Attributes.Append (colidateItemCodeAttrib);
			
				//ColidateItemName
				System.Xml.XmlAttribute colidateItemNameAttrib=doc.CreateAttribute ("ColidateItemName");
				colidateItemNameAttrib.InnerText=colidateItemName;
				node.Attributes.Append (colidateItemNameAttrib);
			
				//ColidateDirection
				System.Xml.XmlAttribute colidateDirectionAttrib=doc.CreateAttribute ("ColidateDirection");
				colidateDirectionAttrib.InnerText=colidateDirection;
				node.Attributes.Append (colidateDirectionAttrib);

				//IsFormulaCell
				System.Xml.XmlAttribute IsFormulaCellAttrib=doc.CreateAttribute ("IsFormulaCell");
				IsFormulaCellAttrib.InnerText=IsFormulaCell;
				node.Attributes.Append (IsFormulaCellAttrib);
			
				xmlRoot.AppendChild (node );
			}
			// OuterXml of the root element gives the XML text with no XML declaration.
			return xmlRoot.OuterXml;
		}
	
		/// <summary>
		/// 将DataTable的内容转化为xml (仅供当前程序使用)，附加属性
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		private string GetHAliasXmlStringAttributeTypeByTable(System.Data.DataTable table) 
		{
			String sName;
			String cellCoor;
			String SheetAttribID;

			// Only columns 1, 2 and 4 are read, as SName, CellCoor and SheetAttribID; columns 0
			// and 3 are ignored.
			int rowscount=table.Rows.Count;
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument ();
			doc.LoadXml ("<AliasData></AliasData>");

			System.Xml.XmlNode xmlRoot=doc.DocumentElement ;

			for (int i =0;i<rowscount;i++)
			{
				DataRow row=table.Rows [i];

				sName=SYDAFENString.ToString (row [1]);
				cellCoor=SYDAFENString.ToString (row [2]);
				SheetAttribID=SYDAFENString.ToString (row [4]);


				System.Xml.XmlNode node =doc.CreateElement("Alias");

				//AliasID
				System.Xml.XmlAttribute AliasIDAttrib=doc.CreateAttribute ("AliasID");
				// AliasID is written as an empty attribute for every alias.
				AliasIDAttrib.InnerText ="";
				node.Attributes.Append (AliasIDAttrib);

				//SName
				System.Xml.XmlAttribute sNameAttrib=doc.CreateAttribute ("SName");
				sNameAttrib.InnerText=sName;
				node.Attributes.Append (sNameAttrib);
			
				//CellCoor
				System.Xml.XmlAttribute cellCoorAttrib=doc.CreateAttribute ("CellCoor");
				cellCoorAttrib.InnerText=cellCoor;
				node.Attributes.Append (cellCoorAttrib);


				System.Xml.XmlAttribute SheetAttribIDAttrib=doc.CreateAttribute ("SheetAttribID");
				SheetAttribIDAttrib.InnerText=SheetAttribID;
				node.Attributes.Append (SheetAttribIDAttrib);
			
				xmlRoot.AppendChild (node );
			}
			return xmlRoot.OuterXml;
		}

        private string GetFormulaStringByData(DefineDraftData data)
        {
            // Both SampleFormula and SampleAlias must exist in the same data set.
            DataTable formulaTable = data.Tables["SampleFormula"];

            DataTable aliasTable = data.Tables["SampleAlias"];
            int rowscount = formulaTable.Rows.Count;
            string[] formularArry = new string[rowscount];
            string[] formularItem = new string[2];
            string sName;
            string strResult;
            string strReturn = "";
            for (int i = 0; i < rowscount; i++)
            {
                DataRow row = formulaTable.Rows[i];
                // Every formula's Content is collected in row order and passed to FormulaClass as
                // one array.
                formularArry[i] = SYDAFENString.ToString(row["Content"]);
            }

            FormulaClass formular = new FormulaClass(formularArry);

            string[] arrMultiply = formular.GetArrMultiply();

            int index;//查找到记录的索引号
            DataView dv = new DataView(aliasTable);
            // Sorting the view on SName is what lets DataView.Find search by alias name.
            dv.Sort = "SName";

            for (int j = 0; j < arrMultiply.Length; j++)
            {
                strResult = arrMultiply[j];
                
                // Each entry from GetArrMultiply is split on '=', and only the text before the
                // first '=' is used as the alias name.
                formularItem = strResult.Split("=".ToCharArray());
                sName = formularItem[0];
                index = dv.Find(sName);
                // The value taken is the matched alias row's column at index 2. For example, names
                // A and B that map to x and y give "x,y"; no entries give an empty string.
                strResult = SYDAFENString.ToString(dv[index][2]);
                if (strReturn == "")
                    strReturn = strResult;
                else
                    strReturn = strReturn + "," + strResult;
            }
            return strReturn;
        }
		
        /// <summary>
        /// DraftDefineID|DraftItemName|AliasName|SName|CellCoor|ShowType|ColidateItemCode|ColidateItemName|ColidateDirection| IsFormulaCell
        ///             ->
        /// IsEdit|DraftDefineID|DraftItemName|AliasName|SName|CellCoor|ShowType|ColidateItemCode|ColidateItemName|ColidateDirection|IsFormulaCell
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="xmlSource"></param>
        /// <returns></returns>
        private static bool ConvertXmlToTable(DataTable dataTable, string xmlSource)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // A null XmlResolver stops LoadXml from fetching external resources named in the
            // client XML.
            doc.XmlResolver = null;
            doc.LoadXml(xmlSource);

            System.Xml.XmlNode roadNode = doc.DocumentElement;
            // Each child of the root becomes one row. An empty root adds no rows and still returns
            // true.
            int count = roadNode.ChildNodes.Count;
            for (int i = 0; i < count; i++)
            {
                System.Xml.XmlNode node = roadNode.ChildNodes[i];

                DataRow row = dataTable.NewRow();
                // Column 0 gets a constant 1 on every row. Attribute 0 is skipped, and attributes
                // 1 to 9 go to the columns with the same index, so clients must send attributes in
                // a fixed order. A child with fewer than ten attributes throws.
                row[0] = 1;
                row[1] = SYDAFENString.ToString(node.Attributes[1].InnerText);
                row[2] = SYDAFENString.ToString(node.Attributes[2].InnerText);
                row[3] = SYDAFENString.ToString(node.Attributes[3].InnerText);
                row[4] = SYDAFENString.ToString(node.Attributes[4].InnerText);
                row[5] = SYDAFENString.ToString(node.Attributes[5].InnerText);
                row[6] = SYDAFENString.ToString(node.Attributes[6].InnerText);
                row[7] = SYDAFENString.ToString(node.Attributes[7].InnerText);
                row[8] = SYDAFENString.ToString(node.Attributes[8].InnerText);
                row[9] = SYDAFENString.ToString(node.Attributes[9].InnerText);

                dataTable.Rows.Add(row);
            }
            // Errors surface only as exceptions; this method returns nothing but true.
            return true;
        }
        /// <summary>
        /// 可能会抛出异常System.Xml.XmlDocument.LoadXml。
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="xmlSource"></param>
        /// <returns></returns>
        private static bool ConvertInvestFetchXmlToTable(DataTable dataTable, string xmlSource)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlSource);

            System.Xml.XmlNode roadNode = doc.DocumentElement;
            int count = roadNode.ChildNodes.Count;
            for (int i = 0; i < count; i++)
            {
                System.Xml.XmlNode node = roadNode.ChildNodes[i];

                DataRow row = dataTable.NewRow();
                // Column 0 is set to 1 and attribute 0 is skipped. Attributes 1 and 2 go to
                // columns 1 and 2, attributes 3 to 5 shift one place to columns 4 to 6, and column
                // 3 is not set here.
                row[0] = 1;
                row[1] = SYDAFENString.ToString(node.Attributes[1].InnerText);//sampleId
                row[2] = SYDAFENString.ToString(node.Attributes[2].InnerText);//detailId
                row[4] = SYDAFENString.ToString(node.Attributes[3].InnerText);//itemName
                row[5] = SYDAFENString.ToString(node.Attributes[4].InnerText);//cellCoor
                row[6] = SYDAFENString.ToString(node.Attributes[5].InnerText);//showType

                dataTable.Rows.Add(row);
            }
            // As with ConvertXmlToTable, any problem surfaces as an exception from LoadXml or
            // attribute access, never as a false return.
            return true;
        }
		#endregion  
	}
}
