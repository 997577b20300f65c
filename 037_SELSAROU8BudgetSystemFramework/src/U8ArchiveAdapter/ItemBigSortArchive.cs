/*
 * Presents a two-table archive, a category table and an item table below it, as one tree of codes.
 * The keyword picks the schema: 'ch' maps to the inventory class and inventory tables and their
 * fields, while any other keyword maps to tables named fitemss plus the keyword, with an extra
 * "class" suffix for categories. GetBasicData loads categories and items into one ItemSort table,
 * keying each item as categoryCode@itemCode, and then derives item levels from the parent rows.
 * GetArchiveColumnData and GetColumnNames build on that table and on fitemstructure metadata. Each
 * database method here creates its own connection, passes it to GetRightCommand and closes it in
 * finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter
{
	/// <summary>
	/// U8 项目大类
	/// </summary>
	public class ItemBigSortArchive : SortArchive
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ItemBigSortArchive(string strKey, string strName, string strConn, System.Data.SqlClient.SqlCommand cmd) 
			: base(strKey, strName, false, true, strConn, cmd)
		{
		}

		#region IArchive接口

		/// <summary>
		/// 得到档案的编码字段的栏目名称集合
		/// </summary>
		/// <returns>档案的编码字段的栏目名称集合</returns>
		public override string[] GetCodeColumn()
		{
			// The two captions are the item code and the category code, matching the two kinds of
			// code held in the combined table.
			return new string[]{"项目编码","项目分类编码"};
		}

		/// <summary>
		/// 得到档案的名称字段的栏目名称集合
		/// </summary>
		/// <returns>档案的名称字段的栏目名称集合</returns>
		public override string[] GetNameColumn()
		{
            // Slot 2 of GetColumnNames holds the item name caption: for keywords other than 'ch'
            // it is the ctext stored for citemname in fitemstructure, and for 'ch' it is the fixed
            // inventory name caption. Every call runs the metadata query again.
            string[] sCols = this.GetColumnNames();
            return new string[2]{sCols[2],"项目分类名称"};
		}

		/// <summary>
		/// 获得档案的数据内容
		/// </summary>		
		/// <param name="sCodes">档案码集合,为空则表示获取业务库中档案所有的数据</param>
		/// <param name="bDataSorted">sCodes参数指定的档案码集合是否是已排序的. 如果"是", 就用编码查询法查询数据,否则用IN进行查询</param>		
		/// <returns>档案数据集</returns>
		public override DataSet GetBasicData(string[] sCodes, bool bDataSorted)
		{
			// The connection is closed in finally on every path, including when the empty-array
			// AppException below is thrown.
			SqlConnection conn = new SqlConnection(m_strConn);
            try
            {
                // These defaults are the item schema fields; the 'ch' branch swaps all six for
                // inventory fields.
                string tmpCode = "cItemCcode";
                string tmpName = "cItemCname";
                string tmpGrade = "iItemCgrade";
                string tmpIsEnd = "bItemCend";
                string itemCode = "citemcode";
                string itemName = "citemname";
                if (this.KeyWord == "ch")
                {
                    tmpCode = "cInvCCode";
                    tmpName = "cInvCName";
                    tmpGrade = "iInvCGrade";
                    tmpIsEnd = "bInvCEnd";
                    itemCode = "cInvCode";
                    itemName = "cInvName";
                }
                SqlCommand cmd = this.GetRightCommand(conn);
                // Clearing first means only the parameters added below go out with the command.
                cmd.Parameters.Clear();
                SqlDataAdapter adapter = new SqlDataAdapter();
                // Index 0 is the category table and index 1 the item table. The item query builds
                // each code as category code, '@' and item code, so category 01 with item 0003
                // gives '01@0003'.
                string[] sTables = new string[2] { this.GetSortDataTable(), this.GetItemDataTable() };
                // 项目大类部分的语句
                string sSql = "select " + tmpCode + " as code," + tmpName + " as name," + tmpGrade + " as iGrade," + tmpIsEnd
                     + " as bEnd from " + sTables[0];
                // 项目内容部分的语句
                string sSql1 = "select (" + tmpCode + "+'@'+" + itemCode + ") as code," + itemName + " as name from "
                      + sTables[1];
                
                // 对数组sCodes进行处理
                if (sCodes != null)
                {
                    // A null array means no WHERE clause and everything is loaded. An empty array
                    // is rejected rather than read as "load nothing".
                    if (sCodes.Length == 0)
                        throw new AppException("数组sCodes的长度必须大于0");

                    if (bDataSorted)
                    {
                        // In sorted mode only sCodes[0] drives the query. A plain code such as
                        // '01' selects the categories and the items whose category code starts
                        // with 01. A combined code such as '01@0003' drops the category query and
                        // selects exactly that item.
                        string strCode = sCodes[0];
                        if (strCode.IndexOf("@") == -1)
                        {
                            //大类的条件语句
                            sSql += " where " + tmpCode + " like @code + '%'";

                            // 项目内容部分的语句
                            sSql1 += " where " + tmpCode + " like @code + '%'";
                        }
                        else
                        {
                            //大类的条件语句
                            sSql = "";
                            // 项目内容部分的语句
                            sSql1 += " where (" + tmpCode + "+'@'+" + itemCode + ")=@code";
                        }
                        // One @code parameter serves both statements, which later run in turn on
                        // this same command.
                        cmd.Parameters.AddWithValue("@code", strCode);
                    }
                    else	// sCodes是用IN进行处理
                    {
                        // Unsorted mode splits codes on '@'. For example, {'01','01@0003','02'}
                        // gives categories 01 and 02 bound as @big0 and @big1, and item 01@0003
                        // bound as @item0.
                        ArrayList arrBigCodes = new ArrayList();
                        ArrayList arrItemCodes = new ArrayList();
                        for (int i = 0; i < sCodes.Length; i++)
                        {
                            if (sCodes[i].IndexOf("@") == -1)
                            {
                                arrBigCodes.Add(sCodes[i]);
                            }
                            else
                            {
                                arrItemCodes.Add(sCodes[i]);
                            }
                        }
                        for (int i = 0; i < arrBigCodes.Count; i++)
                        {
                            // The IN list is opened on the first element, separated by commas and
                            // closed on the last, so two codes give " where cItemCcode in
                            // (@big0,@big1)".
                            if (i == 0)
                                sSql += " where " + tmpCode + " in (";
                            sSql += "@big" + i;
                            cmd.Parameters.AddWithValue("@big" + i, (string)arrBigCodes[i]);
                            if (i < arrBigCodes.Count - 1)
                                sSql += ",";
                            if (i == arrBigCodes.Count - 1)
                                sSql += ")";
                        }
                        for (int j = 0; j < arrItemCodes.Count; j++)
                        {
                            if (j == 0)
                            {
                                sSql1 += " where ( " + tmpCode + "+'@'+" + itemCode + ") in (";
                            }
                            sSql1 += "@item" + j;
                            cmd.Parameters.AddWithValue("@item" + j, (string)arrItemCodes[j]);
                            if (j < arrItemCodes.Count - 1)
                                sSql1 += ",";
                            if (j == arrItemCodes.Count - 1)
                                sSql1 += ")";

                        }

                        // A group with no codes empties its statement so its fill is skipped
                        // below. Without this, a list holding only category codes would still run
                        // the unfiltered item query and load every item.
                        if (arrBigCodes.Count == 0)
                            sSql = "";
                        if (arrItemCodes.Count == 0)
                            sSql1 = "";
                    }
                }
                //构建SQL命令
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                // Columns in a result that ItemSort lacks are added. The item query returns only
                // code and name, so item rows have null iGrade and bEnd until the level handling
                // fills them.
                adapter.MissingSchemaAction = MissingSchemaAction.Add;
                adapter.SelectCommand = cmd;
                // 增加档案数据表的定义
                DataSet dsArchive = new DataSet();
                // Predefining the table fixes iGrade as Byte and bEnd as Boolean;
                // HandleItemSort_ItemGrade relies on the Byte type when it casts iGrade.
                DataTable dtItem = new DataTable("ItemSort");
                dtItem.Columns.Add("code", Type.GetType("System.String"));
                dtItem.Columns.Add("name", Type.GetType("System.String"));
                dtItem.Columns.Add("iGrade", Type.GetType("System.Byte"));
                dtItem.Columns.Add("bEnd", Type.GetType("System.Boolean"));				
                dsArchive.Tables.Add(dtItem);
                // 填充表
                if (adapter.SelectCommand.CommandText != "")
                    adapter.Fill(dsArchive, "ItemSort");

                // 填充项目内容
                adapter.SelectCommand.CommandText = sSql1;
                // Item rows are appended to the same ItemSort table after the category rows,
                // reusing the command and its parameters.
                if (adapter.SelectCommand.CommandText != "")
                    adapter.Fill(dsArchive, "ItemSort");

                // 处理项目档案的级次
                this.HandleItemSort_ItemGrade(dsArchive);

                return dsArchive;
            }
            catch (SqlException ex)
            {
                // Only SQL errors are wrapped here; an AppException thrown above passes through
                // unchanged.
                throw new AppException("获取项目大类的内容失败!" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
		}
		/// <summary>
		/// 处理项目档案的级次
		/// </summary>
		/// <param name="ds">项目档案</param>
		private void HandleItemSort_ItemGrade(DataSet ds)
		{
			// 表中的项目大类
			DataTable dt = ds.Tables[0];
			// 选择项目内容
			DataRow[] drs = dt.Select("code like '%@%'");
			// 依次处理项目内容
			foreach (DataRow dr in drs)
			{
				string strItem = (string)dr["code"];
				// An item code such as '01@0003' splits into the parent category code '01' and the
				// item code '0003'.
				string[] strs = strItem.Split(new char[]{'@'});
				string iPCode = strs[0];
				string iPSort = strs[1];
				// 选择项目内容的项目大类
				DataRow[] drps = dt.Select("code = '" + iPCode + "'");
				// If the parent category was not loaded, for example when only item codes were
				// requested, the item keeps null level and end flag.
				if (drps.Length > 0)
				{
					// drps中的项目大类只有一个
					dr["iGrade"] = (byte)drps[0]["iGrade"] + 1;
					// An item sits one level below its category, so a level-2 category gives its
					// items level 3. The item becomes a leaf and its category is marked as not a
					// leaf.
					dr["bEnd"] = true;
					drps[0]["bEnd"] = false;
				}
			}
		}

		/// <summary>
		/// 得到档案的栏目集合,用栏目名称作为返回值
		/// </summary>
		/// <returns>档案的栏目集合</returns>
		public override string[] GetColumnNames()
		{
			// 得到名称相关的字段
			DataTable tblOtherItem = this.GetOtherItemColumns();
			// The result holds five fixed captions followed by the remaining fitemstructure
			// captions. For keywords other than 'ch', the citemname row fills slot 2 and is
			// removed, so 4 metadata rows give 5 + 4 - 1 = 8 slots. For 'ch' nothing is removed,
			// so the size is 5 plus the row count.
			string[] sNames = null;
            if (this.KeyWord != "ch")
            {

                sNames = new string[5 + tblOtherItem.Rows.Count - 1];
                sNames[0] = "编号";
                sNames[1] = "项目分类名称";
                // This requires a citemname row in the metadata result; with none, drs[0] throws
                // IndexOutOfRangeException.
                DataRow[] drs = tblOtherItem.Select("cfield_name='citemname'");
                sNames[2] = drs[0]["ctext"].ToString();
                // AcceptChanges removes the deleted row from Rows, so the loop below does not add
                // the item name again and its indices fit the shorter array.
                drs[0].Delete(); tblOtherItem.AcceptChanges();
                sNames[3] = "项目分类编号";
                sNames[4] = "项目编号";
            }
            else
            {

                sNames = new string[5 + tblOtherItem.Rows.Count];
                sNames[0] = "编号";
                sNames[1] = "存货分类名称";
                sNames[2] = "存货名称";

                sNames[3] = "存货分类编号";
                sNames[4] = "存货编号";
            }
            for (int i = 0; i < tblOtherItem.Rows.Count; i++)
            {
                sNames[5 + i] = (string)tblOtherItem.Rows[i]["ctext"];
            }
			return sNames;
		}

		/// <summary>
		/// 取得项目档案中名称相关的字段
		/// </summary>		
		/// <returns>项目档案中名称相关的字段</returns>
		private DataTable GetOtherItemColumns()
		{
			SqlConnection conn = new SqlConnection(m_strConn);			
			try 
			{
				SqlCommand cmd = this.GetRightCommand(conn);

				// Only rows of this class with iSubItem=0 are read. Captions already covered by
				// fixed slots are excluded by the NOT IN list built below.
				string sSql = "select cfield_name,ctext from fitemstructure where (iSubItem=0 and citem_class=@keyword) and ";
				string sCTextCondition = " cText not in (";
                if (this.KeyWord == "ch")
                {
                    sCTextCondition += "'编号','存货分类名称','所属分类码','存货名称','存货编号','自动编号','其他系统是否使用'";
                }
                else
                {
                    sCTextCondition += "'编号','项目分类名称','所属分类码','项目编号','自动编号','其他系统是否使用'";
                }
				sCTextCondition += ")";
				sSql += sCTextCondition;

				SqlDataAdapter adapter = new SqlDataAdapter();				
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sSql;
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@keyword", this.KeyWord);
				adapter.SelectCommand = cmd;
				DataSet ds = new DataSet();
				adapter.Fill(ds);
				return ds.Tables[0];
			}
			catch(Exception ex)
			{
				// Any exception, not only a SQL error, is rewrapped with just its message.
				throw new AppException(ex.Message);
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// 获得档案的栏目数据
		/// </summary>
		/// <param name="columnNames">栏目名称数组,为空则表示获取所有栏目</param>
		/// <param name="sCodes">档案码集合,为空则表示获取业务库中档案所有的栏目数据</param>
		/// <param name="bDataSorted">sCodes参数指定的档案码集合是否是已排序的. 如果"是", 就用编码查询法查询数据,否则用IN进行查询</param>
		/// <returns>栏目数据集(第一张表)</returns>
		public override DataSet GetArchiveColumnData(string[] columnNames, string[] sCodes, bool bDataSorted)
		{
			// The method starts from the combined category and item rows and keeps only the code,
			// renamed to the 编号 caption.
			DataSet dsTmp = this.GetBasicData(sCodes, bDataSorted);
			DataTable dtTmp = dsTmp.Tables[0];
			dtTmp.Columns["code"].ColumnName = "编号";			
			dtTmp.Columns.Remove("name");
			dtTmp.Columns.Remove("iGrade");
			dtTmp.Columns.Remove("bEnd");

			// An empty caption array returns just the code column.
			if (columnNames.Length == 0)	// 若栏目名称数组为空,则返回默认的档案数据集
			{
				return dtTmp.DataSet;
			}

			SqlConnection conn = new SqlConnection(m_strConn);			
			try 
			{
				SqlCommand cmd = this.GetRightCommand(conn);
				DataTable dtFieldName = new DataTable();
				string sSql = "select ctext as ColumnName,cfield_name as FieldName from fitemstructure where iSubItem=0 and citem_class=@keyword";
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sSql;
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@keyword", this.KeyWord);
				SqlDataAdapter adapter = new SqlDataAdapter();				
				adapter.SelectCommand = cmd;
				adapter.Fill(dtFieldName);

				// 构造获得column名称的SQL语句
				string sSqlColumnPart = "";	// SQL语句中column部分的内容
				// Code and category captions are skipped here because they are filled from the
				// code itself further down. Every other caption must exist in fitemstructure, or
				// the method throws.
				foreach(string sColumnName in columnNames)
				{
					// 忽略编号,项目分类名称,存货分类名称,项目分类编号,存货分类编号栏目
					if (sColumnName=="编号" || sColumnName=="项目分类名称" || sColumnName=="存货分类名称" || sColumnName=="项目分类编号" || sColumnName=="存货分类编号")
						continue;	

					// 栏目名称为ColumnName对应的栏目
					DataRow[] drs = dtFieldName.Select("ColumnName='"+sColumnName+"'");
					if (drs.Length==0)
					{
						throw new AppException("项目大类 '" + this.Name + "' 中项目的栏目名称 '" + sColumnName + "' 不存在!");
					}
					// 字段名
					string sFieldName = drs[0]["FieldName"].ToString();

					// Each requested caption adds "field as [caption],", so field f1 with caption
					// C gives "f1 as [C],". The column is added to the result under the same name,
					// so the later copy can match by name.
					sSqlColumnPart += sFieldName + " as [" + sColumnName + "],";

					dtTmp.Columns.Add(sColumnName,Type.GetType("System.Object"));
				}
				if (sSqlColumnPart.Length > 0)
				{
					string sDataTable = "";
					string sColumnKeyField = "";
                    if (this.KeyWord == "ch")
                    {
                        sDataTable = "Inventory";
                        sColumnKeyField = "cInvCode";
                    }
                    else
                    {
                        sDataTable = this.GetItemDataTable();
                        sColumnKeyField = "citemcode";
                    }
                    // Appending the key field last uses up the trailing comma.
                    sSqlColumnPart += sColumnKeyField;
					sSql = "select " + sSqlColumnPart + " from " + sDataTable;

					// 查询各条记录中编码相关栏目的内容
					foreach(DataRow drTmp in dtTmp.Rows)
					{
						// Category rows, which have no '@', keep null in the extra columns. Item
						// rows are looked up by the part after '@', so '01@0003' queries key 0003.
						string sKeyValue = drTmp["编号"].ToString();
						int iPos = sKeyValue.IndexOf("@");
						if(iPos==-1)
						{
						}
						else
						{
							sKeyValue = sKeyValue.Substring(iPos+1, sKeyValue.Length-iPos-1);
							string sCondition = " where " + sColumnKeyField + "=@keyvalue";
							cmd.CommandText = sSql + sCondition;
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@keyvalue", sKeyValue);

							DataTable dtColumnValues = new DataTable();
							adapter.Fill(dtColumnValues);
							// An item with no matching record is left with nulls.
							if (dtColumnValues.Rows.Count==0)
							{
								continue;
							}
							// Column 0 is the code, so copying starts at 1. Every later column
							// carries a caption name that is also its alias in the SELECT.
							for (int j=1; j<dtTmp.Columns.Count; j++)
							{
								string sColumnName = dtTmp.Columns[j].ColumnName;
								drTmp[sColumnName] = dtColumnValues.Rows[0][sColumnName];
							}
						}
					}
				}
                // The two category columns are added last, so the loop below reaches them as
                // Count-2 and Count-1.
                if (this.KeyWord == "ch")
                {
                    dtTmp.Columns.Add("存货分类编号", Type.GetType("System.Object"));
                    dtTmp.Columns.Add("存货分类名称", Type.GetType("System.Object"));
                }
                else
                {
                    dtTmp.Columns.Add("项目分类编号", Type.GetType("System.Object"));
                    dtTmp.Columns.Add("项目分类名称", Type.GetType("System.Object"));
                }
				// 加上项目分类编号和项目分类名称
				foreach(DataRow dr in dtTmp.Rows)
				{
					// Category rows use their own code, while item rows use the text before '@'.
					// The name comes from GetArchiveItemName, one lookup per row.
					string sBigCode = dr["编号"].ToString();
					int ipos = sBigCode.IndexOf("@");
					if (ipos == -1) 
					{
						dr[dtTmp.Columns.Count-2] = sBigCode;
						dr[dtTmp.Columns.Count-1] = this.GetArchiveItemName(sBigCode);
					}
					else
					{
						string sTmpCode = sBigCode.Substring(0, ipos);
						dr[dtTmp.Columns.Count-2] = sTmpCode;
						dr[dtTmp.Columns.Count-1] = this.GetArchiveItemName(sTmpCode);
					}
				}
				// 检查输入的栏目是否存在
				for (int i=0; i<columnNames.Length; i++)
				{
					// Category captions skipped earlier pass this check only because matching
					// columns were just added. For a 'ch' keyword, requesting 项目分类名称 therefore
					// throws.
					if (!dtTmp.Columns.Contains(columnNames[i]))
					{
						throw new AppException("档案 '" + this.Name + "' 没有名称为 '" + columnNames[i] + "' 的栏目!");
					}
				}				
				return dtTmp.DataSet;
			}
            catch (SqlException ex)
			{
				// Only SQL errors are rewrapped; the AppExceptions above pass through unchanged.
				throw new AppException(ex.Message);
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// 得到档案分类部分的数据表名
		/// </summary>
		/// <returns>档案分类部分的数据表名</returns>
		public override string GetSortDataTable()
		{
            // A keyword other than 'ch', such as 00, gives the table fitemss00class.
            if (this.KeyWord == "ch")
                return "InventoryClass";
            else
                return "fitemss" + this.KeyWord + "class";
		}

		/// <summary>
		/// 得到档案分类部分的编码字段名
		/// </summary>
		/// <returns>档案分类部分的编码字段名</returns>
		public override string GetSortCodeField()
		{
            if (this.KeyWord == "ch")
                return "cInvCCode";
            else
                return "cItemCcode";
		}
		
		/// <summary>
		/// 得到档案分类部分的名称字段名
		/// </summary>
		/// <returns>档案分类部分的名称字段名</returns>
		public override string GetSortNameField()
		{
            if (this.KeyWord == "ch")
                return "cInvCName";
            else
                return "cItemCname";
		}

		/// <summary>
		/// 得到档案分类部分的级次字段名
		/// </summary>
		/// <returns>档案分类部分的级次字段名</returns>
		public override string GetSortGradeField()
		{
            if (this.KeyWord == "ch")
                return "iInvCGrade";
            else
                return "iItemCgrade";
		}

		/// <summary>
		/// 得到档案分类部分的是否末级字段名
		/// </summary>
		/// <returns>档案分类部分的是否末级字段名</returns>
		public override string GetSortIsEndField()
		{
            if (this.KeyWord == "ch")
                return "bInvCEnd";
            else
                return "bItemCend";
		}

		#endregion //IArchive接口


		/// <summary>
		/// 获得档案内容表名
		/// </summary>
		/// <returns>档案内容表名</returns>
		public string GetItemDataTable()
		{
            // A keyword other than 'ch', such as 00, gives the table fitemss00.
            if (this.KeyWord == "ch")
                return "Inventory";
            else
                return "fitemss" + this.KeyWord;
		}

		/// <summary>
		/// 得到档案内容部分的编码字段名
		/// </summary>
		/// <returns>档案内容部分的编码字段名</returns>
		public string GetItemCodeField()
		{
			if (this.KeyWord == "ch")
			{
				return "cInvCode";
			}
			else
			{
				return "citemcode";
			}
		}

		/// <summary>
		/// 获得档案内容部分的名称字段名
		/// </summary>
		/// <returns>档案内容部分的名称字段名</returns>
		public string GetItemNameField()
		{
			if (this.KeyWord == "ch")
			{
				return "cInvName";
			}
			else
			{
				return "citemname";
			}
		}

		/// <summary>
		/// 项目模糊匹配
		/// </summary>
		/// <param name="strMatch">匹配字符</param>
		/// <returns>匹配结果</returns>
		public DataSet GetMatchItemData(string strMatch)
		{
			// Returns items whose code or name contains the text, together with their category
			// code and name, ordered by item code.
			SqlConnection conn = new SqlConnection(m_strConn);			
			try 
			{
				string sItemTbl		= this.GetItemDataTable();
				string sItemCodeField = this.GetItemCodeField();
				string sItemNameField = this.GetItemNameField();
				string sSortTbl		= this.GetSortDataTable();
				string sSortCodeField = this.GetSortCodeField();
				string sSortNameField = this.GetSortNameField();

				// 生成SQL语句
				string sSelectPart = "select " + sItemCodeField + " As code,"
					+ sItemNameField + " As name,"	+ sSortTbl + "." + sSortCodeField + " As sortCode,"
					+ sSortTbl + "." + sSortNameField + " As sortName ";
				string sConditionPart = "";
				// A null match means no filter. An empty string gives like '%%', which matches
				// every non-null value.
				if (strMatch != null)
				{
					sConditionPart = "((" + sItemCodeField + " like '%' + @match + '%') or (" 
						+ sItemNameField + " like '%' + @match + '%'))";
				}
				// 统计项目个数
				string sCountPart = sSelectPart + "," + sSortTbl + "." + sSortCodeField + " As sortCode,(select count(*) from "
					+ sItemTbl + " As T1  where T1." + sSortCodeField + "= T2." + sSortCodeField;
				if (sConditionPart!="")
					sCountPart += " and ";
				sCountPart += sConditionPart + ") As count";

				// Items are joined to their category on the category code, so an item without a
				// category row is not returned.
				string sSql = sCountPart + " from " + sItemTbl + " As T2 inner join " + sSortTbl + " on T2." + sSortCodeField +"=" + sSortTbl + "." + sSortCodeField;
				if (sConditionPart!="")
				{
					sSql += " where ";
				}
				sSql += sConditionPart;
				
				// 以项目编码排序
				sSql += " order by T2." + sItemCodeField;

				SqlCommand cmd = this.GetRightCommand(conn);
				DataSet dsArchive = new DataSet();

				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sSql;
				cmd.Parameters.Clear();
				if (strMatch != null)
				{
					cmd.Parameters.AddWithValue("@match", strMatch);
				}
				// The adapter fills one unnamed table in the returned DataSet.
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				// 取出数据放入表dtArchive

				adapter.Fill(dsArchive);

				return dsArchive;
			}
			catch(System.Data.SqlClient.SqlException ex)
			{
				throw new AppException("模糊匹配项目数据时发生错误:" + ex.Message);
			}
			finally
			{
				conn.Close();
			}
		}
	}
}
