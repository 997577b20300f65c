/*
 * Session-bound web service for loading and saving report definitions, cell formats, indexes,
 * formulas and templates. Most web methods read the account connection string stored in the
 * session under SESSION_ACCCONNSTR and build a business system object from it (SampleAttribSystem,
 * SampleEditSystem, SampleTemplateSystem, IndexDefineSystem, DefineFormulaSystem). Results come
 * back as plain strings: XML built from DataTables, binary cell content as Base64, and time stamps
 * joined on with fixed separators such as "TimeStamp", "|" and "&". Several save methods take a
 * time stamp and hand back the stamp left after the update. Failures are mostly reported as null
 * or as the words "exception" and "false" rather than as SOAP faults.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Xml;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.service
{
	/// <summary>
	/// Summary description for SampleAttribService.
	/// </summary>
	public class SampleAttribService : SELSARO.SYDAFEN.Web.common.WebServiceBase
	{
		/// <summary>
		/// Designer container; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SampleAttribService() 
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
        
        /// <summary>
        /// 获取报表属性信息。
        /// </summary>
        /// <param name="sampleAttribID">报表ID</param>
        /// <returns>报表属性信息</returns>
        [WebMethod(EnableSession=true)]
          public string GetSampleAttrib(string sampleAttribID)
        {
            int intSampleAttribID=SYDAFENString.GetInt(sampleAttribID);

            // Without a connection string in the session, the method returns null before any
            // database call; most methods below use the same guard.
            string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
            if(null==strCtx) return null;
            
            string strXml="";

            SampleAttribData sampleAttribData=new SampleAttribSystem(strCtx).GetSampleAttribByID(intSampleAttribID);


            // Only these semicolon-separated columns of the SampleAttrib table go into the XML.
            string strSampleAttribFldNames="SampleAttribID;FirmCode;FirmName;SName;SType;SException;CreateFirmName;CreateTime;Memo;Apply";

            if (null!=sampleAttribData)
            {
                
                strXml=CommonFunction.ConvertDataTableToXml(sampleAttribData.Tables["SampleAttrib"],"SampleAttribData","SampleAttrib",strSampleAttribFldNames);
            
                return strXml;
            }

            return null;
        }
        
        /// <summary>
		/// 获取单元格式。
		/// </summary>
		/// <param name="sampleAttribID">报表ID</param>
		/// <returns>单元格式信息</returns>
		[WebMethod(EnableSession=true)]
        public string GetCellFormatXmlString(string sampleAttribID)
        {
            // Returns the first CellContent row's Content bytes as Base64, so 3 bytes become 4
            // characters. It returns null when loading throws, when there is no row, or when
            // Content is DBNull.
            int intSampleAttribID;
            string strRetXml=string.Empty;
            string strTimeStamp=string.Empty;
            
            intSampleAttribID=SYDAFENString.GetInt(sampleAttribID);

            string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
            if(null==strCtx) return null;

            SampleEditSystem sampleEditSystem;
            SampleEditData sampleEditData;

            try
            {
                sampleEditSystem = new SampleEditSystem(strCtx);
                sampleEditData=sampleEditSystem.GetSampleEditData(intSampleAttribID);
            }
            catch(Exception ex)
            {
                return null;
            }

            if(null!=sampleEditData)
			{
				if(0 == sampleEditData.Tables["CellContent"].Rows.Count)  return null;
				if(sampleEditData.Tables["CellContent"].Rows[0]["Content"] is DBNull)  return null;
                
                strRetXml=Convert.ToBase64String((byte[])sampleEditData.Tables["CellContent"].Rows[0]["Content"]);
                
                return strRetXml;
			}

			return null;
        }
        /// <summary>
        /// 获取报表定义数据
        /// </summary>
        /// <param name="sampleAttribID">报表ID</param>
        /// <returns>报表定义数据：报表属性，单元格式，关键字，公式</returns>
        [WebMethod(EnableSession=true)]
          public string GetSampleEditData(string sampleAttribID,string connectionString)
        {
            int intSampleAttribID=SYDAFENString.GetInt(sampleAttribID);

            string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
            if(null==strCtx) return null;

            SampleAttribData sampleAttribData;
            SampleEditData sampleEditData;
            string strApplyedSheetAttribNames = "";
            string strFetchTempleteXml = "";
            try
            {
                // Three reads share one try block: report attributes, edit data, and the names of
                // applied sheets. A failure in any of them returns null.
                sampleAttribData=new SampleAttribSystem(strCtx).GetSampleAttribByID(intSampleAttribID);
                
                sampleEditData=new SampleEditSystem(strCtx).GetSampleEditData(intSampleAttribID);

                strApplyedSheetAttribNames = new SampleEditSystem(strCtx).GetApplyedSampleSheetAttribNames(intSampleAttribID);

            }
            catch
            {
                return null;
            }

            try
            {
                // The fetch template is looked up with the raw sampleAttribID string rather than
                // the parsed int, and is turned into text with DataSet.GetXml.
                strFetchTempleteXml = SYDAFENString.ToString(new FetchTempleteSystem(strCtx).GetFetchTempleteData(sampleAttribID).GetXml());
            }
            catch
            {
                return null;
            }

            string strXml=string.Empty;
            string strTimeStamp=string.Empty;
            string strSheetAttribXml=string.Empty;

            string strReportAttribFldNames="SampleAttribID;FirmCode;FirmName;SName;SType;SException;CreateFirmName;CreateTime;Memo;Apply";
            string strSheetAttribFldNames="SheetAttribID;SampleAttribID;SName;SOrder;Symbol;CaleOrder";
             

            
            // Data is returned only when both datasets exist and there is exactly one CellContent
            // row; zero rows or several rows give null.
            if( null==sampleAttribData || 
                null==sampleEditData ||
                1!=sampleEditData.Tables["CellContent"].Rows.Count ||
                ((sampleEditData.Tables["SheetAttrib"].Rows.Count < 1) && (sampleEditData.Tables["CellContent"].Rows[0]["Content"].Equals(null))))
            {
                return null;
            }

            strXml=CommonFunction.ConvertDataTableToXml(sampleAttribData.Tables["SampleAttrib"],"SampleAttribData","SampleAttrib",strReportAttribFldNames);
            strSheetAttribXml=CommonFunction.ConvertDataTableToXml(sampleEditData.Tables["SheetAttrib"],"SheetAttribData","SheetAttrib",strSheetAttribFldNames);
            
            strTimeStamp=SYDAFENString.ToString(sampleEditData.Tables["CellContent"].Rows[0]["CellContentStamp"]);
            string strCont = SYDAFENString.ToString(sampleEditData.Tables["CellContent"].Rows[0]["Content"]);
            
			// With empty content the reply is attribXml + sheetXml + "TimeStamp" + stamp + "|" +
			// sheetNames + "|" + fetchXml. With content, an extra "|" and the Base64 block come
			// before "TimeStamp": attribXml + sheetXml + "|" + base64 + "TimeStamp" + stamp + "|"
			// + sheetNames + "|" + fetchXml.
			if(strCont == null || strCont == "")
			{
				string strReturnNull=strXml+strSheetAttribXml+"TimeStamp"+strTimeStamp+"|"+strApplyedSheetAttribNames+"|"+ strFetchTempleteXml;				
                
				return strReturnNull;
			}
			else
			{
				byte[] bytContent=(byte[])sampleEditData.Tables["CellContent"].Rows[0]["Content"];
				string strCellContent=Convert.ToBase64String(bytContent)+"TimeStamp"+strTimeStamp+"|"+strApplyedSheetAttribNames+"|"+ strFetchTempleteXml;

				strXml=strXml+strSheetAttribXml+"|"+strCellContent;
			}

			return strXml;
        }

        /// <summary>
        /// Rebuilds a full SampleEditData from the client's pieces. The three XML lists become
        /// SheetAttrib, SampleAlias and SampleFormula rows, and the Base64 cell content plus the
        /// client's stamp become one CellContent row. The database update runs only when all three
        /// conversions report success; otherwise it is skipped without an error, and the fetch
        /// template is still saved.
        /// </summary>
        [WebMethod(EnableSession=true)]
        public string UpdateSampleEditDataByList(string sampleID, string xmlData, string timeStamp, 
                                             string sheetList, string aliasList, string formulaList, string strFetchFormulaString)
        {
            string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
            if(null==strCtx) return null;

            int intSampleID=SYDAFENString.GetInt(sampleID);

            SampleEditData sampleEditData=new SampleEditData();

            //数据集结构
            string strSheetFldNames="SheetAttribID;SampleAttribID;SName;SOrder;Symbol;CaleOrder";
            string strSampleAliasFldNames="AliasID;SampleAttribID;SName;CellCoor;SType";
            string strSampleFormulaFldNames="FormulaID;SampleAttribID;FType;Content;UseFirmID";
            

            string strTimeStamp;

			bool yesNo = false;
			bool SheetisNo = false;
			bool Formulaisok = false;

			// Each call fills the given table from XML using the listed field names and reports
			// success as a bool; the three results gate the update below.
			yesNo = CommonFunction.ConvertXmlToDataTable(sampleEditData.Tables["SheetAttrib"], sheetList, strSheetFldNames);
			SheetisNo = CommonFunction.ConvertXmlToDataTable(sampleEditData.Tables["SampleAlias"], aliasList, strSampleAliasFldNames);
			Formulaisok = CommonFunction.ConvertXmlToDataTable(sampleEditData.Tables["SampleFormula"], formulaList, strSampleFormulaFldNames);

            //添加Byte[]
            byte[] bytCellContent=Convert.FromBase64String(xmlData);

            DataTable dtCellCont=sampleEditData.Tables["CellContent"];
            DataRow rowCellCont=dtCellCont.NewRow();
            rowCellCont["SampleAttribID"]=intSampleID;
            rowCellCont["Content"]=bytCellContent;
            rowCellCont["CellContentStamp"]=timeStamp;
            dtCellCont.Rows.Add(rowCellCont);

            if(yesNo && SheetisNo && Formulaisok)
            {
                try
                {
                    new SampleEditSystem(strCtx).UpdateSampleEditData(intSampleID, sampleEditData);
                }
                catch(Exception ex)
                {
                    return null;
                }
            }

            // 完善取数取值设置数据
            try
            {
                // Runs even when the edit update above was skipped; a failure here returns null.
                new ReportService().SaveFetchTempleteData(sampleID, strFetchFormulaString);
            }
            catch(Exception ex)
            {
                return null;
            }

            // Compares the stamp held in the CellContent row after the update with the one sent
            // in: a match gives null, otherwise the row's stamp is returned.
            strTimeStamp=SYDAFENString.ToString(sampleEditData.Tables["CellContent"].Rows[0]["CellContentStamp"]);
            if (strTimeStamp.Equals(timeStamp))
            {
                return null;
            }
            else
            {
                return strTimeStamp;
            }
        }

        /// <summary>
        /// Same flow as UpdateSampleEditDataByList, except that it calls
        /// UpdateSampleEditDataForAppendSheet and saves no fetch template.
        /// </summary>
        [WebMethod(EnableSession=true)]
        public string UpdateSampleEditDataByListForAppendSheet(string sampleID, string xmlData, string timeStamp, 
                                                                 string sheetList, string aliasList, string formulaList)
        {
            string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
            if(null==strCtx) return null;

            int intSampleID=SYDAFENString.GetInt(sampleID);

            SampleEditData sampleEditData=new SampleEditData();

            //数据集结构
            string strSheetFldNames="SheetAttribID;SampleAttribID;SName;SOrder;Symbol;CaleOrder";
            string strSampleAliasFldNames="AliasID;SampleAttribID;SName;CellCoor;SType";
            string strSampleFormulaFldNames="FormulaID;SampleAttribID;FType;Content;UseFirmID";
            

            string strTimeStamp;

			bool yesNo = false;
			bool SheetisNo = false;
			bool Formulaisok = false;

			yesNo = CommonFunction.ConvertXmlToDataTable(sampleEditData.Tables["SheetAttrib"], sheetList, strSheetFldNames);
			SheetisNo = CommonFunction.ConvertXmlToDataTable(sampleEditData.Tables["SampleAlias"], aliasList, strSampleAliasFldNames);
			Formulaisok = CommonFunction.ConvertXmlToDataTable(sampleEditData.Tables["SampleFormula"], formulaList, strSampleFormulaFldNames);

            //添加Byte[]
            byte[] bytCellContent=Convert.FromBase64String(xmlData);

            DataTable dtCellCont=sampleEditData.Tables["CellContent"];
            DataRow rowCellCont=dtCellCont.NewRow();
            rowCellCont["SampleAttribID"]=intSampleID;
            rowCellCont["Content"]=bytCellContent;
            rowCellCont["CellContentStamp"]=timeStamp;
            dtCellCont.Rows.Add(rowCellCont);

            if(yesNo && SheetisNo && Formulaisok)
            {
                try
                {
                    new SampleEditSystem(strCtx).UpdateSampleEditDataForAppendSheet(intSampleID, sampleEditData);
                }
                catch(Exception ex)
                {
                    return null;
                }
            }
            strTimeStamp=SYDAFENString.ToString(sampleEditData.Tables["CellContent"].Rows[0]["CellContentStamp"]);
            if (strTimeStamp.Equals(timeStamp))
            {
                return null;
            }
            else
            {
                return strTimeStamp;
            }
        }


        /// <summary>
        /// Reads template.cll from the component folder next to this service's folder and returns
        /// its bytes as Base64; it uses no session and no connection string.
        /// </summary>
        [WebMethod]
        public string GetTemplateFileXmlString()
        {
            string strRetXml=string.Empty;
            string tempUrl = Server.MapPath("..\\component\\template.cll");
            // FileMode.Open throws when the file is missing, and that exception is not caught
            // here.
            FileStream fs = new FileStream(tempUrl, FileMode.Open, FileAccess.Read);

            if (fs.CanRead)
            {
                byte[] bytData = new byte[fs.Length];
                int intReadLength = fs.Read(bytData, 0, (int)fs.Length);
                strRetXml = Convert.ToBase64String(bytData); 
                
                return strRetXml;
            }

            return null; 
        }

        /// <summary>
        /// operateType picks the target table: "Basic" fills BasicIndex and "Complex" fills
        /// ComplexIndex. Any other value leaves isSuccess false, which skips the update unless the
        /// list is empty. The reply is the text "true", "false" or "exception".
        /// </summary>
        [WebMethod(EnableSession = true)]
        public  string UpdateSampleDefinedIndexData(string sampleID, string definedIndexList,string operateType)
        {
            IndexData   indexData = new IndexData();
            int intSampleID = SYDAFENString.ToInt(sampleID);
        
            string strCtx = GetSessionStringValue(SESSION_ACCCONNSTR);
            if(null == strCtx) return null;

            bool isSuccess = false;
            //根据不同的操作需要创建不同的数据结构
            if(operateType == "Basic")
            {
                string strBasicIndexFldNames = "BasicIndexID;SampleID;SheetID;BasicIndexName;BasicIndexCellCoor;BasicIndexAlias";
                isSuccess = CommonFunction.ConvertXmlToDataTable(indexData.Tables["BasicIndex"], definedIndexList, strBasicIndexFldNames);
            }
            else if(operateType == "Complex")
            {
                string strComplexIndexFldNames = "ComplexIndexID;SampleID;ComplexIndexName;ComplexIndexCellCoor;ComplexIndexAlias;IsTotal";
                isSuccess = CommonFunction.ConvertXmlToDataTable(indexData.Tables["ComplexIndex"], definedIndexList, strComplexIndexFldNames);
            }

            // 当删除了最后一个指标是也要执行“更新至数据库”的操作
            if(isSuccess || definedIndexList == "")
            {
                // The bool returned by the database call replaces isSuccess and decides the reply.
                try
                {
                    //完成操作，返回true/false
                    isSuccess = new IndexDefineSystem(strCtx).UpdateSampleDefinedIndexData(intSampleID, operateType, indexData);
                }
                catch(Exception ex)
                {
                    return "exception";
                }
            }
            //将操作的结果返回页面
            if(!isSuccess) return "false";
            else return ("true");
        }

        /// <summary>
        /// Turns each child element of the root into one row by attribute position. Attribute 0 is
        /// ignored, attributes 1 to 3 fill columns 1 to 3, column 0 gets 1 and column 4 gets "D".
        /// Setting XmlResolver to null stops LoadXml from resolving external resources. It always
        /// returns true; malformed XML or too few attributes throw instead.
        /// </summary>
        private static bool ConvertXmlToTable(DataTable dataTable, string xmlSource) 
        {
            System.Xml.XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlSource);
            System.Xml.XmlNode root = xmlDoc.DocumentElement;   

            int childLength = root.ChildNodes.Count;     
            for (int i = 0; i < childLength; i ++) 
            {       
                System.Xml.XmlNode entry = root.ChildNodes[i];
                DataRow newRow = dataTable.NewRow();
                newRow[0] = 1;  //默认值
                newRow[1] = SYDAFENString.ToInt(entry.Attributes[1].InnerText);
                newRow[2] = SYDAFENString.ToString(entry.Attributes[2].InnerText);
                newRow[3] = SYDAFENString.ToString(entry.Attributes[3].InnerText);
                newRow[4] = "D";
                dataTable.Rows.Add(newRow);
            }
            return true;
        }


        /// <summary>
        /// Uses the same positional mapping for basic index rows: attributes 1 and 2 become ints in
        /// columns 1 and 2, and attributes 3 to 5 become strings in columns 3 to 5. An element with
        /// fewer than six attributes throws.
        /// </summary>
        private static bool ConvertBasicIndexXmlDataToTable(DataTable dataTable, string xmlSource) 
        {
            System.Xml.XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlSource);
            System.Xml.XmlNode root = xmlDoc.DocumentElement;   

            int childLength = root.ChildNodes.Count;     
            for (int i = 0; i < childLength; i ++) 
            {       
                System.Xml.XmlNode entry = root.ChildNodes[i];
                DataRow newRow = dataTable.NewRow();
                newRow[0] = 1;  //默认值
                newRow[1] = SYDAFENString.ToInt(entry.Attributes[1].InnerText);
                newRow[2] = SYDAFENString.ToInt(entry.Attributes[2].InnerText);
                newRow[3] = SYDAFENString.ToString(entry.Attributes[3].InnerText);
                newRow[4] = SYDAFENString.ToString(entry.Attributes[4].InnerText);
                newRow[5] = SYDAFENString.ToString(entry.Attributes[5].InnerText);
                dataTable.Rows.Add(newRow);
            }
            return true;
        }

        /// <summary>
        /// 公式和格式一起更新
        /// </summary>
        /// <param name="sampleID">报表ID</param>
        /// <param name="xmlFormulaStr">公式XML数据</param>
        /// <param name="cellFormat">单元格式信息</param>
        /// <param name="timeStamp">时间戳</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string UpdateSampleFormulaAndFormat(string sampleID, string xmlFormulaStr , string cellFormat, string timeStamp)
        {
            // The cell format is written only after the formula update answers "true" in any
            // letter case; otherwise that "false" or "exception" is returned unchanged. After a
            // successful formula update, the reply is whatever
            // UpdateSampleCellByCellDataAndTimeStamp returns: the stamp or null.
            string result;
            try
            {
                result = UpdateSampleFormula(sampleID, xmlFormulaStr);
                if(result.ToUpper().Equals("TRUE"))
                {
                    result = UpdateSampleCellByCellDataAndTimeStamp(sampleID, cellFormat, timeStamp);
                }
            }
            catch(Exception ex)
            {
                return "exception";
            }
            return result;
        }

        /// <summary>
        /// 跟新报表的报表-公式信息
        /// </summary>
        /// <param name="sampleID">报表ID</param>
        /// <param name="xmlFormulaStr">公式XML数据</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string UpdateSampleFormula(string sampleID, string xmlFormulaStr)
        {
            //提取XML数据
            SampleFormulaData formulaData = new SampleFormulaData();
            // IgnoreSchema skips any inline schema and loads the data into the typed dataset's
            // existing tables.
            System.IO.StringReader StrStream = new System.IO.StringReader(xmlFormulaStr);
            formulaData.ReadXml(StrStream, XmlReadMode.IgnoreSchema);
            StrStream.Close();

            // FType is recomputed from each formula's Content, so any FType the client sent is
            // replaced.
            formulaData = SetRightFType(formulaData);
            
            bool result;
            try
            {
                string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
                DefineFormulaSystem defineFormulaSystem = new DefineFormulaSystem(strCtx);
                result =  defineFormulaSystem.UpdateFormula(sampleID, formulaData);
            }
            catch(Exception ex)
            {
                return "exception";
            }

            if(result) return "true";
            else return "false";
        }

        /// <summary>
        /// Changes the rows of table 0 in place, and the same dataset object is returned.
        /// </summary>
        private SampleFormulaData SetRightFType(SampleFormulaData formulaData) 
        {
            DataTable dt = formulaData.Tables[0];
            for(int i = 0; i < dt.Rows.Count; i++) 
            {
                DataRow dr = dt.Rows[i];

                string content = dr["Content"].ToString();
                string ftype = CommonFunction.GetFuncType(content);
                dr["FType"] = ftype;
            }
            return formulaData;
        }

        /// <summary>
        /// Returns cellContent + "&amp;" + stamp + "&amp;" + fetchRelations, for example
        /// "&lt;base64&gt;&amp;&lt;stamp&gt;&amp;" when no relation file is read; DBNull content
        /// gives an empty first part.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GetSampleTemplateCellFormatXmlString(string sampleTemplateID , string strSampleType)
        {
            int intSampleTemplateID;
            string strRetXml=string.Empty;
            string strTimeStamp=string.Empty;
            string strFetchTemplateRelations = string.Empty;

            intSampleTemplateID=SYDAFENString.GetInt(sampleTemplateID);

            string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
            if(null==strCtx) return null;

            SampleTemplateData sampleTemplateData= new SampleTemplateData();

            try
            {
                sampleTemplateData=new SampleTemplateSystem(strCtx).GetSampleTemplateDataByID(intSampleTemplateID);
            }
            catch(Exception ex)
            {
                return null;
            }

            if(null!=sampleTemplateData)
            {
                DataTable dt =sampleTemplateData.Tables["SampleTemplate"];
                if(0 == dt.Rows.Count)  return null;

				//如果CellContent的值为DBNull,返回""
				if(dt.Rows[0]["CellContent"].Equals(DBNull.Value))
					strRetXml = "";
				else
					strRetXml=Convert.ToBase64String((byte[])dt.Rows[0]["CellContent"]); 


				// Only templates of Type S whose TName differs from this literal get file-based
				// data. For Y, S, M or H, FetchTemplateXml plus the type letter plus .xml is read
				// line by line. For Y, S or M, the database content is also replaced by the
				// Template plus type letter plus .cll file, read through BinTransSvr; for H the
				// database content is kept.
				if (dt.Rows[0]["Type"].ToString().Equals("S") && (dt.Rows[0]["TName"].ToString().Equals("新会计制度合并报表") == false))
				{

					if(strSampleType == "Y" || strSampleType == "S" || strSampleType == "M" || strSampleType == "H")
					{
						string path = Server.MapPath("../component/FetchTemplateXml" + strSampleType + ".xml");
						System.IO.StreamReader sr =System.IO.File.OpenText(path);

						string sLine;
						// ReadLine drops line breaks, so the file's lines are joined without them.
						while((sLine = sr.ReadLine()) != null)
						{
							strFetchTemplateRelations += sLine;
						}
						sr.Close();
					}

					if(strSampleType == "Y" || strSampleType == "S" || strSampleType == "M")
					{
						//传模板数据
						BinTransSvr.clsBinTransSvrClass binfile = new BinTransSvr.clsBinTransSvrClass();
						string filename = Server.MapPath("../component/Template" + strSampleType + ".cll");
						strRetXml = binfile.UploadBinaryFile(filename);
					}

				}
        
                strTimeStamp=SYDAFENString.ToString(sampleTemplateData.Tables["SampleTemplate"].Rows[0]["TemplateStamp"]);
                
                return strRetXml + "&"+ strTimeStamp+"&"+ strFetchTemplateRelations;
            }

            return null;
        }

        /// <summary>
        /// templateStamp is passed by ref, so the reply is the stamp the update leaves in it. A
        /// CommonException becomes "Exception&amp;" followed by title, cause and resolution joined
        /// without separators; other errors and a false result give null.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string UpdateSampleTemplateCellContent(string sampleTemplateID,string cellContent,string templateStamp)
        {
            string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
            if(null==strCtx) return null;
            
            int intSampleTemplateID=SYDAFENString.ToInt(sampleTemplateID);

            bool result;
            try
            {
                result=new SampleTemplateSystem(strCtx).UpdateSampleTemplateCellContent(intSampleTemplateID,cellContent,ref templateStamp);

            }
            catch(CommonException ex)
            {
                return "Exception&"+ex.ErrorTitle+ex.ErrorCause+ex.ErrorResolve;
            }
            catch(Exception ex)
            {
                return null;
            }

            if (!result) return null;
            else return templateStamp;
        }

		/// <summary>
		/// Builds one SampleTemplate row of Type T from the Base64 content, with ID "0", the
		/// current time and an empty stamp, then inserts it. Its error reply carries cause and
		/// resolution but no title; success returns "true".
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string InsertSampleTemplateData(string tName, string cellContent, string firmCode)
		{
			string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null==strCtx) return null;

			bool result;

			byte[] cellContentByte=Convert.FromBase64String(cellContent);

			SampleTemplateData sampleTemplateData = new SampleTemplateData();
			DataTable dt =sampleTemplateData.Tables["SampleTemplate"];
			DataRow dr =dt.NewRow();
			dr["SampleTemplateID"]="0";
			dr["FirmCode"]=firmCode;
			dr["TName"]=tName;
			dr["CellContent"]= cellContentByte;
			dr["Type"]="T";
			dr["CreateTime"] =SYDAFENDate.Now();
			dr["TemplateStamp"] ="";
			dt.Rows.Add(dr);

			try
			{
				result=new SampleTemplateSystem(strCtx).InsertSampleTemplate(sampleTemplateData);

			}
			catch(CommonException ex)
			{
				return "Exception&"+ex.ErrorCause+ex.ErrorResolve;
			}
			catch(Exception ex)
			{
				return null;
			}

			if (!result) return null;
			else return "true";
		}

		/// <summary>
		/// Returns the Base64 cell content + "TimeStamp" + stamp. It returns null when loading
		/// fails, when the CellContent row count is not exactly one, or when the content converts
		/// to empty text.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string GetSampleCellAndTimeStampData(string sampleAttribID)
		{
			int intSampleAttribID=SYDAFENString.GetInt(sampleAttribID);
			string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null==strCtx) return null;

			SampleEditData sampleEditData;
			try
			{				
				sampleEditData=new SampleEditSystem(strCtx).GetSampleCellAndTimeStampByID(intSampleAttribID);				
			}
			catch(Exception ex)
			{
				return null;
			}

			if( null==sampleEditData || 
				1!=sampleEditData.Tables["CellContent"].Rows.Count ||
				sampleEditData.Tables["CellContent"].Rows[0]["Content"].Equals(null))
			{
				return null;
			}
			string strTimeStamp = SYDAFENString.ToString(sampleEditData.Tables["CellContent"].Rows[0]["CellContentStamp"]);
			string strXml=string.Empty;
			string strCont = SYDAFENString.ToString(sampleEditData.Tables["CellContent"].Rows[0]["Content"]);
			if(strCont == null || strCont == "")
			{					
				return null;
			}
			else
			{
				byte[] bytContent=(byte[])sampleEditData.Tables["CellContent"].Rows[0]["Content"];
				strXml=Convert.ToBase64String(bytContent);

				return strXml + "TimeStamp" + strTimeStamp;
			}
		}

		/// <summary>
		/// Passes xmlData unchanged to UpdateSampleCellData. timeStamp is passed by ref and
		/// returned, so the caller gets the stamp as left by the update, or null on any error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string UpdateSampleCellByCellDataAndTimeStamp(string sampleID, string xmlData, string timeStamp)
		{
			string strCtx=GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null==strCtx) return null;

			int intSampleID=SYDAFENString.GetInt(sampleID);

			try
			{
				new SampleEditSystem(strCtx).UpdateSampleCellData(intSampleID, xmlData, ref timeStamp);					
			}
			catch(Exception ex)
			{
				return null;
			}
			return timeStamp;
		}

		/// <summary>
		/// Creates or truncates the file at the given path and writes the array through a
		/// StreamWriter, rethrowing any exception unchanged; it has no WebMethod attribute, so it
		/// is not exposed as a service operation.
		/// </summary>
		public void WriteFile(string strFileName, byte[] strCell)
		{
			string fileName = strFileName;
			try
			{
				FileStream fs = new FileStream(fileName, FileMode.Create);
				StreamWriter sw = new StreamWriter(fs);
				for(int i = 0; i < strCell.GetLength(0); i++)
				{
					sw.Write(strCell[i]);
				}
				sw.Close();
			}
			catch(Exception ex)
			{
				throw;
			}
		}
	}
}
