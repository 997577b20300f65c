/*
 * Reads formula notes out of serialized spreadsheet bytes, and offers logging and data conversion
 * helpers. FormStyleFunction hands its bytes to a new STAFormStyleFunction for each call. That
 * reader loads the sheet and scans the notes on the first row, the first column and, when asked,
 * every cell, wrapping each match as an XmlDocument tagged with its position. Scan errors are
 * stored as text, which the wrapper rethrows. LogFile appends timestamped lines to a
 * registry-located log, and DataTypeConvert maps database values, DataTable rows, XML attributes
 * and apostrophe-joined keys between each other.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

using CELL50LibU;
namespace SELSARO.U8.Budget.SystemFramework.Utility
{
    #region 公式配置工具
    /// <summary>
    /// 公式配置工具
    /// </summary>
    public class FormStyleFunction
    {
        /// <summary>
        /// Serialized spreadsheet content, kept as given and passed unchanged to each
        /// STAFormStyleFunction, which loads its own sheet from it.
        /// </summary>
        private byte[] cellBytes;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="cellBytes"></param>
        public FormStyleFunction(byte[] cellBytes)
        {
            this.cellBytes = cellBytes;
        }


        /// <summary>
        /// 反馈报表取单元公式内容(内部直接调用STAFormStyleFunction类)
        /// </summary>
        /// <param name="rowNoteDocs">可能的行指标单元公式，ItemGroup</param>
        /// <param name="colNoteDocs">可能的列指标单元公式，ItemGroup</param>
        /// <param name="hypNoteDocs">假设条件单元公式，Hypothesis</param>
        /// <param name="dynamicRefRow">动态行起始行</param>
        public void GetConstituteCellNote(ref ArrayList rowNoteDocs, ref ArrayList colNoteDocs,
            ref ArrayList hypNoteDocs, ref int dynamicRefRow)
        {
            // A new reader is made per call because STAFormStyleFunction never resets its error
            // text or row marker, so reusing one would carry an earlier failure or Title row into
            // this result.
            STAFormStyleFunction sta = new STAFormStyleFunction(cellBytes);
            sta.IsNeedHypInfo = true;

            // ToString is not overridden in this class, so the log lines carry the full type name
            // followed by begin or end.
            LogFile.WriteLog(ToString() + " begin");
            sta.GetConstituteCellNote();
            LogFile.WriteLog(ToString() + " end");
            
            // Failures inside the scan are caught into ErrorMessage rather than thrown, so this
            // check is what raises them as an ApplicationException; the ref arguments then keep
            // whatever the caller passed in.
            if (sta.ErrorMessage != "")
            {
                throw new System.ApplicationException(sta.ErrorMessage);
            }

            // On success the caller receives the reader's own lists; the hypothesis list is filled
            // because IsNeedHypInfo was set to true above.
            rowNoteDocs = sta.RowNoteDocs;
            colNoteDocs = sta.ColNoteDocs;
            hypNoteDocs = sta.HypNoteDocs;
            dynamicRefRow = sta.DynamicRefRow;

        }


        /// <summary>
        /// 反馈报表取单元公式内容(内部直接调用STAFormStyleFunction类)
        /// </summary>
        /// <param name="rowNoteDocs">可能的行指标单元公式，ItemGroup</param>
        /// <param name="colNoteDocs">可能的列指标单元公式，ItemGroup</param>
        /// <param name="dynamicRefRow">动态行起始行</param>
        public void GetConstituteCellNote(ref ArrayList rowNoteDocs, ref ArrayList colNoteDocs, ref int dynamicRefRow)
        {
            STAFormStyleFunction sta = new STAFormStyleFunction(cellBytes);
            // With hypothesis scanning off, the reader never assigns its hypothesis list, which is
            // why this overload has no output for it.
            sta.IsNeedHypInfo = false;

            LogFile.WriteLog(ToString() + " begin");
            sta.GetConstituteCellNote();
            LogFile.WriteLog(ToString() + " end");
            
            if (sta.ErrorMessage != "")
            {
                throw new System.ApplicationException(sta.ErrorMessage);
            }

            rowNoteDocs = sta.RowNoteDocs;
            colNoteDocs = sta.ColNoteDocs;
            dynamicRefRow = sta.DynamicRefRow;
        }

    }
    #endregion

    /// <summary>
    /// Does the scan for FormStyleFunction: set IsNeedHypInfo, call GetConstituteCellNote once,
    /// then read ErrorMessage and the result lists.
    /// </summary>
    public class STAFormStyleFunction
    {
        private byte[] cellBytes;
        private bool bNeedHypInfo;
        /// <summary>
        /// Stays -1 when no note in the first column starts with &lt;Title; otherwise holds the
        /// last such row index, since later matches overwrite earlier ones.
        /// </summary>
        private int dynamicRefRow = -1;
        /// <summary>
        /// Empty text means the scan succeeded; GetConstituteCellNote writes the exception message
        /// here instead of throwing.
        /// </summary>
        private string errorMessage= "";
        private ArrayList listColNoteDocs;
        private ArrayList listRowNoteDocs;
        /// <summary>
        /// Left null unless a scan runs with IsNeedHypInfo true.
        /// </summary>
        private ArrayList listHypNoteDocs;

        public int DynamicRefRow
        {
            get { return dynamicRefRow; }
        }

        public bool IsNeedHypInfo
        {
            get { return bNeedHypInfo; }
            set { bNeedHypInfo = value; }
        }
        public string ErrorMessage
        {
            get { return errorMessage; }
        }

        public ArrayList ColNoteDocs
        {
            get { return listColNoteDocs; }
        }
        public ArrayList RowNoteDocs
        {
            get { return listRowNoteDocs; }
        }
        public ArrayList HypNoteDocs
        {
            get { return listHypNoteDocs; }
        }

        public STAFormStyleFunction(byte[] cellBytes)
        {
            this.cellBytes = cellBytes;
        }

        /// <summary>
        /// 反馈报表取单元公式内容
        /// </summary>
        public void GetConstituteCellNote()
        {
           // Declared outside the try so the finally block can pass it to CellFunction.Dispose
           // whether loading succeeded, failed or never assigned it.
           CellClass objCell = null;
    		try 
			{
	            objCell = CellFunction.GetCellFromStream(cellBytes);

				int intColCount = objCell.GetCols(0);
                int intRowCount = objCell.GetRows(0);
                XmlDocument Doc = null;
                string strCellNote = "";

                #region 列项取单元公式
                listColNoteDocs = new ArrayList();
                // Starts at index 1, so index 0 is skipped here; a note counts only when
                // <ItemGroup is its very first text, not when it appears later or after
                // whitespace.
                for (int j = 1; j < intColCount; j++)
                {
                    strCellNote = objCell.GetCellNote(j, 0, 0);
                    if (strCellNote.IndexOf("<ItemGroup") == 0)
                    {
                        Doc = new XmlDocument();
                        Doc.XmlResolver = null;
                        // Wrapping in a root lets a note holding several sibling ItemGroup
                        // elements parse as one document; here only the first ItemGroup gets a Pos
                        // child, for example <Pos>3</Pos> for index 3.
                        Doc.LoadXml("<root>" + strCellNote + "</root>");
                        XmlNode Node = Doc.DocumentElement.SelectSingleNode("ItemGroup");
                        XmlElement xndeD = Doc.CreateElement("Pos");
                        xndeD.InnerText = j.ToString();
                        Node.AppendChild(xndeD);
                        listColNoteDocs.Add(Doc);
                    }
                }
                #endregion

                #region 行项取得单元公式
                listRowNoteDocs = new ArrayList();
                // This scan passes the index as the second argument with the first fixed at 0; a
                // Title note only records its index and, unlike an ItemGroup note, adds no
                // document.
                for (int j = 1; j < intRowCount; j++)
                {
                    strCellNote = objCell.GetCellNote(0, j, 0);
                    if (strCellNote.IndexOf("<Title") == 0)
                    {
                        dynamicRefRow = j;
                    }
                    if (strCellNote.IndexOf("<ItemGroup") == 0)
                    {
                        Doc = new XmlDocument();
                        Doc.XmlResolver = null;
                        Doc.LoadXml("<root>" + strCellNote + "</root>");
                        // Unlike the first-row scan, every ItemGroup in the note receives its own
                        // Pos element holding the index j.
                        XmlNodeList nodeList = Doc.DocumentElement.SelectNodes("ItemGroup");
                        foreach (XmlNode Node in nodeList)
                        {
                            XmlElement xndeD = Doc.CreateElement("Pos");
                            xndeD.InnerText = j.ToString();
                            Node.AppendChild(xndeD);
                        }
                        listRowNoteDocs.Add(Doc);
						
                    }
                }
                #endregion

                #region 假设条件取得单元公式
                if (IsNeedHypInfo)
                {
                    listHypNoteDocs = new ArrayList();
                    // Hypothesis notes are sought in every cell, including index 0 on both axes,
                    // row by row; each note must be one well-formed element because it is loaded
                    // without a wrapper.
                    for (int j = 0; j < intRowCount; j++)
                    {
                        for (int i = 0; i < intColCount; i++)
                        {
                            strCellNote = objCell.GetCellNote(i, j, 0);
                            if (strCellNote.IndexOf("<Hypothesis") == 0)
                            {
                                Doc = new XmlDocument();
                                Doc.XmlResolver = null;
                                Doc.LoadXml(strCellNote);
                                XmlElement newColElem;
                                XmlElement newRowElem;
                                newColElem = Doc.CreateElement("Col");
                                Doc.DocumentElement.AppendChild(newColElem);
                                newColElem.InnerText = i.ToString();

                                newRowElem = Doc.CreateElement("Row");
                                Doc.DocumentElement.AppendChild(newRowElem);
                                newRowElem.InnerText = j.ToString();

                                // Appending a node already in the tree moves it, so these two
                                // calls leave exactly one Col followed by one Row at the end of
                                // the root.
                                Doc.DocumentElement.AppendChild(newColElem);
                                Doc.DocumentElement.AppendChild(newRowElem);

                                listHypNoteDocs.Add(Doc);
                            }
                        }
                    }
                #endregion
                }
            }
			catch (Exception ex)
			{
                // Any failure, such as malformed XML in a note or unreadable bytes, ends the scan
                // here; lists filled before the failure keep their partial contents.
                errorMessage = ex.Message;
			}
			finally 
			{
				CellFunction.Dispose(objCell);
			}
        }
    }

    
    /// <summary>
    ///  预算系统日志
    /// </summary>
    public  class LogFile
    {
        /// <summary>
        /// 写日志（带限制：当配置为false时不写日志）
        /// </summary>
        /// <param name="ss"></param>
        public static void WriteLog(string ss)
        {
            // The outer catch swallows every failure, including configuration or registry errors,
            // so WriteLog never throws to its caller.
            try
            {
                // Three cases: no WriteLog setting defers to WriteLogForce, which only appends to
                // an existing file; false in any letter case turns logging off; any other value
                // writes, creating the file when missing.
                string writeLog = System.Configuration.ConfigurationSettings.AppSettings["WriteLog"];

                if (null == writeLog)
                {
                    WriteLogForce(ss); //默认是打印日志的
                    return;
                }

                if (writeLog.ToLower() == "false")
                {
                    return;
                }
                 
                // The path is the value RegFunction.ReadKey returns for this key, with a Logs
                // folder and a fixed file name appended.
                string logfile = RegFunction.ReadKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath", "") + "\\Logs\\U8_BPM_BM.log";

                System.IO.FileInfo fi = new System.IO.FileInfo(logfile);
                try
                {
                    // Keeps the log bounded: once it exceeds 1,048,576 bytes it is deleted and the
                    // write below starts a new file. When the file is missing, reading Length
                    // throws and the empty catch lets the write go ahead.
                    if (fi.Length > 1024 * 1024)
                    {
                        System.IO.File.Delete(logfile);
                    }
                }
                catch
                {
                }

                try
                {
                    System.IO.StreamWriter SW = System.IO.File.AppendText(logfile);
                    SW.AutoFlush = true;
                    System.DateTime now = System.DateTime.Now;
                    // Each line is local time to the second, a comma, milliseconds padded to three
                    // digits (7 ms becomes 007), four spaces and the message.
                    SW.WriteLine(now.ToString("yyyy-MM-dd HH:mm:ss,") + now.Millisecond.ToString("000") + "    " + ss);
                    SW.Close();
                }
                catch
                {
                
                }
            }
            catch
            {
            
            }
        }

        /// <summary>
        /// 强制写日志
        /// </summary>
        /// <param name="ss"></param>
        public static void WriteLogForce(string ss)
        {
            try
            {
                string logfile = RegFunction.ReadKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath", "") + "\\Logs\\U8_BPM_BM.log";
                System.IO.FileInfo fi = new System.IO.FileInfo(logfile);
                // Unlike WriteLog, this never creates the log file and applies no size limit; it
                // appends only when the file already exists.
                if (!fi.Exists)
                {
                    return;
                }
                System.IO.StreamWriter SW = System.IO.File.AppendText(logfile);
                SW.AutoFlush = true;
                System.DateTime now = System.DateTime.Now;
                SW.WriteLine(now.ToString("yyyy-MM-dd HH:mm:ss,") + now.Millisecond.ToString("000") + "    " + ss);
                SW.Close();
            }
            catch
            {

            }
        }
     }


    /// <summary>
    /// 数据类型转换类
    /// </summary>
    public class DataTypeConvert
    {
        /// <summary>
        /// The row's values in the given columns (all columns when null), each followed by an apostrophe.
        /// </summary>
        public static string GetRowKey(DataRow row, string[] columns)
        {
            // Convert.ToString turns DBNull into empty text, so a null and an empty string give
            // the same key; for values A and 5 the key is A'5'.
            System.Text.StringBuilder key = new System.Text.StringBuilder();
            if (columns == null)
            {
                foreach (DataColumn col in row.Table.Columns)
                    key.Append(Convert.ToString(row[col])).Append("'");
            }
            else
            {
                foreach (string col in columns)
                    key.Append(Convert.ToString(row[col])).Append("'");
            }
            return key.ToString();
        }

        /// <summary>
        /// 格式化成XML结点的值
        /// s中的特殊字符(>,<,&,',")等
        /// </summary>
        /// <param name="sText">传入的字符串</param>
        /// <returns>转换后的值</returns>
        public static string ConvetToXmlText(string sText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xe = xmlDoc.CreateElement("Convert");

            xe.InnerText = sText;

            // InnerText escapes only &, < and >, and quotes are replaced afterwards so the result
            // fits either kind of attribute quote; Tom's "x" & y becomes Tom&apos;s &quot;x&quot;
            // &amp; y.
            return xe.InnerXml.Replace("\"", "&quot;").Replace("'", "&apos;");
        }

		/// <summary>
		/// 取double值函数
		/// </summary>
		/// <param name="obj">传入的object变量</param>
		/// <returns>取得的double值</returns>
		static public double ConvertToDouble(object obj) 
		{
			if(obj == System.DBNull.Value)
				return 0;
			return System.Convert.ToDouble(obj);
		}

		/// <summary>
		/// 取decimal值函数
		/// </summary>
		/// <param name="obj">传入的object变量</param>
		/// <returns>取得的decimal值</returns>
		static public decimal ConvertToDecimal(object obj) 
		{
            // The last test compares references, so only an empty string that is the same instance
            // as the literal matches; any other empty string fails conversion below and still
            // yields 0 through the catch.
            if (obj == System.DBNull.Value || obj == null || obj == (object)"")
				return 0;
            try
            {
                // The value is read as a double first so that infinities map to 0; anything that
                // cannot convert, or overflows decimal, is caught and also gives 0.
                if (double.IsInfinity(System.Convert.ToDouble(obj)))
                    return 0;
                return System.Convert.ToDecimal(obj);
            }
            catch
            {
                return 0;
            }
		}

        /// <summary>
        /// 取string值函数
        /// </summary>
        /// <param name="obj">传入的object变量</param>
        /// <returns>取得的string值</returns>
        static public string ConvertToString(object obj)
        {
            // Both null and DBNull give empty text, so callers cannot tell them apart from a real
            // empty string.
            if (obj == System.DBNull.Value || obj == null)
                return "";
            try
            {
                return obj.ToString();
            }
            catch
            {
                return "";
            }
        }

		/// <summary>
		/// 取bool值函数
		/// </summary>
		/// <param name="obj">传入的object变量</param>
		/// <returns>取得的bool值</returns>
		static public bool ConvertToBoolean(object obj) 
		{
			// DBNull gives false; text must be True or False in any letter case, numbers are true
			// when non-zero, and other text throws FormatException.
			if(obj == System.DBNull.Value)
				return false;
			return System.Convert.ToBoolean(obj);
		}
        /// <summary>
        /// int16
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>数字</returns>
        static public Int16 ConvertToInt16(object obj)
        {
            if (obj == System.DBNull.Value)
                return 0;
            // Values outside the Int16 range throw OverflowException, and Convert rounds fractions
            // to the nearest even integer, so 2.5 gives 2.
            return System.Convert.ToInt16(obj);
        }
        /// <summary>
        /// int32
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>数字</returns>
        static public int ConvertToInt32(object obj)
        {
            if (obj == System.DBNull.Value)
                return 0;
            // Same rules as ConvertToInt16, using the Int32 range.
            return System.Convert.ToInt32(obj);
        }
		/// <summary>
		/// 将数据集转换成Xml
		/// </summary>
		/// <param name="dataTable">数据集，非空</param>
		/// <param name="root">Xml的根</param>
		/// <param name="item">Xml的分支</param>
		/// <param name="schema">取数据集中哪些列，为空取全部</param>
		public static string ConvertDataTableToXml(DataTable dataTable, string root, string item, string schema)
		{
            if(null == dataTable)
            {
                return "";
            }
			int cSchema = 0;
			string[] tmpSchema = null;
			// The schema is a semicolon-separated list of column names, and null or empty keeps
			// every column; for columns A, B, C and schema A;C, each item gets attributes A and C
			// in table column order.
			if( null != schema && "" != schema )
			{
				tmpSchema = schema.Split(';');
				cSchema = tmpSchema.Length;
			}
			string xmlString = "";
			XmlDocument xd = new XmlDocument();   
			// The root element is never attached to the document; its OuterXml is returned
			// directly, so an empty table yields just the empty root element.
			System.Xml.XmlElement xeRoot = xd.CreateElement(root);

		
			int crossColumns = dataTable.Columns.Count;
			int crossRows = dataTable.Rows.Count;
			for (int rowInd = 0; rowInd < crossRows; rowInd++)
			{
				System.Data.DataRow drow = dataTable.Rows[rowInd];
				System.Xml.XmlElement xeChild = XmlFunction.XmlAppendChild(xd, xeRoot, item, "");

				for (int colInd = 0; colInd < crossColumns; colInd++)
				{
					// Convert.ToString writes DBNull as an empty attribute, so missing and empty
					// values look the same in the output.
					string itemValue = Convert.ToString(drow[colInd]);
					string itemKey = dataTable.Columns[colInd].ColumnName;
					if(cSchema <= 0)
					{
						XmlFunction.XmlSetAttribute(xd, xeChild, itemKey, itemValue);
					}
					else
					{
						for(int s=0;s<cSchema;s++)
						{
							if(itemKey == tmpSchema[s])
							{
								XmlFunction.XmlSetAttribute(xd, xeChild, itemKey, itemValue);
								break;
							}
						}
					}
				}
			}
			xmlString = xeRoot.OuterXml;
			return xmlString;
		}

		/// <summary>
		/// 将数据集转换成Xml
		/// </summary>
		/// <param name="dataTable">数据集，非空</param>
		/// <param name="root">Xml的根</param>
		/// <param name="item">Xml的分支</param>
		public static string ConvertDataTableToXml(DataTable dataTable, string root, string item)
		{
            if(null == dataTable)
            {
                return "";
            }
			string xmlString = "";
			XmlDocument xd = new XmlDocument();   
			System.Xml.XmlElement xeRoot = xd.CreateElement(root);
		
			int crossColumns = dataTable.Columns.Count;
			int crossRows = dataTable.Rows.Count;
			System.Xml.XmlElement xeChild;
			for (int rowInd = 0; rowInd < crossRows; rowInd++)
			{
				System.Data.DataRow drow = dataTable.Rows[rowInd];
				xeChild = XmlFunction.XmlAppendChild(xd, xeRoot, item, "");

				for (int colInd = 0; colInd < crossColumns; colInd++)
				{
					string itemValue = Convert.ToString(drow[colInd]);
					string itemKey = dataTable.Columns[colInd].ColumnName;
					// Every column becomes an attribute, giving the same result as the schema
					// overload with an empty schema.
					XmlFunction.XmlSetAttribute(xd, xeChild, itemKey, itemValue);
				}
			}
			xmlString = xeRoot.OuterXml;
			return xmlString;
		}
		
		/// <summary>
		/// 将Hashtable转换成Xml
		/// </summary>
		/// <param name="dataTable">表结构，非空</param>
		/// <param name="hTable">数据集，非空</param>
		/// <param name="root">Xml的根</param>
		/// <param name="item">Xml的分支</param>
		public static string ConvertHashtableToXml(DataTable dataTable, Hashtable hTable, string root, string item)
		{
            if(null == dataTable)
            {
                return "";
            }
			// This builds the XML as text, and xeRoot is only a scratch node for escaping values;
			// root, item and column names are written unescaped.
			System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

			XmlDocument xd = new XmlDocument();   
			System.Xml.XmlNode xeRoot = xd.CreateElement("Test");

		
			int crossColumns = dataTable.Columns.Count;
			int rowInd;

			// Keys are sorted with the default comparer and then read as strings, so output
			// follows key order and a non-string key throws InvalidCastException; hTable must not
			// be null.
			System.Collections.ArrayList arrKeys = new System.Collections.ArrayList(hTable.Keys);
			arrKeys.Sort();

			strBuilder.Append("<" + root + ">");
			string itemValue;
			string itemKey;
			System.Data.DataRow drow;

			foreach(string key in arrKeys)
			{
				// Each value must be a DataRow with at least as many columns as dataTable, because
				// values are read by column index.
				drow = (System.Data.DataRow) hTable[key];
				strBuilder.Append("<" + item + " ");

				for (rowInd = 0; rowInd < crossColumns; rowInd++)
				{
					itemValue = Convert.ToString(drow[rowInd]);
					xeRoot.InnerText = itemValue;
					// Setting InnerText and reading InnerXml escapes &, < and > only, so double
					// quotes are replaced by hand because each value goes inside a double-quoted
					// attribute; for example a"b&c is written as a&quot;b&amp;c.
					itemValue = xeRoot.InnerXml.Replace("\"", "&quot;");
					itemKey = dataTable.Columns[rowInd].ColumnName;
					strBuilder.Append(itemKey + "=\""+ itemValue +"\" ");
				}
				// Every attribute ends with a space, so an item with A=1 is written as <item A="1"
				// />; an empty Hashtable yields only the opening and closing root tags.
				strBuilder.Append(" />");
			}
			strBuilder.Append( "</" + root + ">");
			return strBuilder.ToString();
		}

		/// <summary>
		/// 将Xml转换成数据集
		/// </summary>
		/// <param name="dataTable">表结构，非空</param>
		/// <param name="xmlSource">Xml字符串</param>
		/// <param name="schema">取数据集中哪些列，为空取全部</param>
		/// <returns>转换成功返回true</returns>
		public static bool ConvertXmlToDataTable(DataTable dataTable, string xmlSource, string schema)
		{
            // Everything runs inside the try, so any parse or conversion error returns false; rows
            // added before the error stay in dataTable.
            try
            {
                if(null == dataTable)
                    return false;
                if("" == xmlSource)
                    return false;

                int cSchema = 0;
                string[] tmpSchema = null;
                if( null != schema && "" != schema )
                {
                    tmpSchema = schema.Split(';');
                    cSchema = tmpSchema.Length;
                }

                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                // With XmlResolver set to null, no external resources are fetched while parsing.
                xd.LoadXml(xmlSource);
                XmlElement xeRoot= xd.DocumentElement;

                // Every child node of the root counts as a row and is cast to XmlElement, so a
                // comment or text node between items fails the cast and the method returns false.
                int crossRows = xeRoot.ChildNodes.Count;
                int crossColumns = dataTable.Columns.Count;
                XmlElement xeChild;

                for(int rowInd = 0; rowInd < crossRows; rowInd ++)
                {
                    xeChild = (XmlElement)xeRoot.ChildNodes.Item(rowInd);
                    System.Data.DataRow dRow = dataTable.NewRow();
                    for(int colInd = 0; colInd < crossColumns; colInd ++)
                    {
                        string itemKey = dataTable.Columns[colInd].ColumnName;
                        string colType = dataTable.Columns[colInd].DataType.ToString();
                        string itemValue;
                        // A missing attribute gives null, which in non-schema mode leaves the
                        // column at its default value.
                        if(xeChild.HasAttribute(itemKey))
                            itemValue = xeChild.Attributes.GetNamedItem(itemKey).InnerText;
                        else
                            itemValue = null;
                        if(cSchema <= 0)
                        {
                            if(itemValue != null)
                            {
                                if(colType == "System.Boolean")
                                {
                                    bool isDoubleValue;
                                    // Only "0" or "False" is read as false; any other text is
                                    // read as true.
                                    if(itemValue == "0" || itemValue == Boolean.FalseString)
                                        isDoubleValue = false;
                                    else
                                        isDoubleValue = true;
                                    dRow[itemKey] = isDoubleValue;
                                }
                                else if(colType == "System.Double")
                                {
                                    if(itemValue.Length > 0)
                                    {
                                        double dTemp = Convert.ToDouble(itemValue);
                                        dRow[itemKey] = dTemp;
                                    }
                                }
                                else if(colType == "System.Decimal")
                                {
                                    if(itemValue.Length > 0)
                                        dRow[itemKey] = ConvertToDecimal(itemValue);
                                }
                                else if(colType == "System.Guid")
                                {
                                    // A Guid column gets a fresh Guid only when it is unique; the
                                    // attribute text itself is never used, and a non-unique Guid
                                    // column keeps its default.
                                    if( dataTable.Columns[itemKey].Unique )
                                    {

                                        dRow[itemKey] = System.Guid.NewGuid();
                                    }
                                }
                                else if (colType == "System.String")
                                {
                                    dRow[itemKey] = itemValue;
                                }
                                else
                                {
                                    // Other types are assigned as text and converted by the
                                    // DataRow; text it cannot convert throws, and the method
                                    // returns false.
                                    dRow[itemKey] = itemValue;
                                }
                            }
                            else
                            {
                                if(colType == "System.Guid")
                                {
                                    if( dataTable.Columns[itemKey].Unique )
                                    {
                                        dRow[itemKey] = System.Guid.NewGuid();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Columns not named in the schema are skipped and keep their defaults.
                            for(int s=0;s<cSchema;s++)
                            {
                                if(itemKey == tmpSchema[s])
                                {
                                    // In schema mode, an empty value in an Int32 column becomes 0
                                    // and one in a Double or Decimal column is left unset; other
                                    // values are assigned as text and converted by the DataRow.
                                    if(itemValue == "" && colType == "System.Int32")
                                        dRow[itemKey] = 0;
                                    else if(itemValue == "" && (colType == "System.Double" || colType == "System.Decimal"))
                                    {
                                    }
                                    else
                                    {
                                        if(colType == "System.Boolean")
                                        {
                                            bool isDoubleValue;
                                            if(itemValue == "0" || itemValue == Boolean.FalseString)
                                                isDoubleValue = false;
                                            else
                                                isDoubleValue = true;
                                            dRow[itemKey] = isDoubleValue;
                                        }
                                        else
                                        {
                                            dRow[itemKey] = itemValue;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // Rows are appended to whatever dataTable already holds; a constraint
                    // violation such as a duplicate key throws and the method returns false.
                    dataTable.Rows.Add(dRow);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
		/// <summary>
		/// Same row-per-child mapping, but with no try and no type-specific branches, so parse and
		/// conversion errors reach the caller; the column named by InnerText takes the element's
		/// text content rather than an attribute.
		/// </summary>
		public static bool ConvertXmlToDataTable(DataTable dataTable, string xmlSource, string schema,string InnerText)
		{
            if(null == dataTable)
                return false;
            if("" == xmlSource)
                return false;

            int cSchema = 0;
			string[] tmpSchema = null;
			if( null != schema && "" != schema )
			{
				tmpSchema = schema.Split(';');
				cSchema = tmpSchema.Length;
			}
			
			XmlDocument xd = new XmlDocument();
			xd.XmlResolver = null;
			xd.LoadXml(xmlSource);
			XmlElement xeRoot= xd.DocumentElement;

			int crossRows = xeRoot.ChildNodes.Count;
			int crossColumns = dataTable.Columns.Count;
			XmlElement xeChild;

			for(int rowInd = 0; rowInd < crossRows; rowInd ++)
			{
				xeChild = (XmlElement)xeRoot.ChildNodes.Item(rowInd);
				System.Data.DataRow dRow = dataTable.NewRow();
				for(int colInd = 0; colInd < crossColumns; colInd ++)
				{
					string itemKey = dataTable.Columns[colInd].ColumnName;
					string colType = dataTable.Columns[colInd].DataType.ToString();
					string itemValue;
                    if(InnerText == itemKey)
                    {
                        itemValue = xeChild.InnerText;
                    }
                    else
                    {
                        // A missing attribute becomes empty text here, not null, so it reaches the
                        // assignments below.
                        if (xeChild.HasAttribute(itemKey))
                            itemValue = xeChild.Attributes.GetNamedItem(itemKey).InnerText;
                        else
                            itemValue = "";
                    }
					if(cSchema <= 0)
					{
						// Empty text becomes 0 only for Int32 columns; for any other column the
						// empty text is assigned and converted by the DataRow, which throws for
						// types such as Double.
						if(itemValue == "" && colType == "System.Int32")
							dRow[itemKey] = 0;
						else
							dRow[itemKey] = itemValue;
					}
					else
					{
						for(int s=0;s<cSchema;s++)
						{
							if(itemKey == tmpSchema[s])
							{
								if(itemValue == "" && colType == "System.Int32")
									dRow[itemKey] = 0;
								else
									dRow[itemKey] = itemValue;
								break;
							}
						}
					}
				}
				dataTable.Rows.Add(dRow);
			}
			return true;
		}

        /// <summary>
        /// 删除datatable中指定条件的行
        /// </summary>
        /// <param name="dt">datatable</param>
        /// <param name="condition">条件</param>
        public static void DelDataTableInRows(DataTable dt, string condition)
        {
            // Matching rows are collected first so removing them does not disturb the loop;
            // Rows.Remove drops each row outright instead of marking it Deleted, so a later
            // adapter update records no deletion.
            DataRow[] rows = dt.Select(condition);
            for (int i = 0; i < rows.Length; i++)
            {
                dt.Rows.Remove(rows[i]);
            }
            
        }

        public static string GetBudgetDataKey(DataRow row)
        {

            // Joins eight fixed columns, each followed by an apostrophe; with I1 and T1 and empty
            // caliber fields the key is I1'T1 followed by seven apostrophes. A missing column
            // throws, and DBNull adds empty text.
            string key = row["cItemCode"].ToString() + "'" +  
                         row["cTargetCode"].ToString() + "'" +  

                         row["cCaliberKey1"].ToString() + "'" +  
                         row["cCaliberCode1"].ToString() + "'" +  
  
                         row["cCaliberKey2"].ToString() + "'" + 
                         row["cCaliberCode2"].ToString() + "'" +  

                         row["cCaliberKey3"].ToString() + "'" +  
                         row["cCaliberCode3"].ToString() + "'";

            // Adds a ninth apostrophe-terminated part only when the table has this column, so keys
            // from tables with and without it have different shapes.
            if (row.Table.Columns.Contains("cVersionCode"))
                key += row["cVersionCode"].ToString() + "'" ;

            return key;

        }

    }
}
