/*
 * Represents one archive (a kind of master data) and builds text SQL from ArchiveConfig lookups
 * keyed by KeyWord and from column definitions stored in AA_ColumnDic. GetArchiveColumns reads
 * those definitions. GetArchiveColumnData turns them into a select list and adds either a code IN
 * list or a condition from the virtual GetColumnQueryConditionIfDataSorted. GetBasicData is
 * virtual and returns null here, so GetArchiveItemName only yields rows through an override such
 * as the one in SortArchive. Every query runs on the injected command when one was given;
 * otherwise it runs on a fresh connection built from the stored connection string, and that
 * connection is closed in a finally block.
 */
namespace SELSARO.U8.Budget.Common.Data
{

	#region 提供档案相关操作
	public class Archive
	{

		#region 构造函数
		public Archive(string strKey,string strName,bool bCustom,bool bSort,bool bCaliber,string strConn,System.Data.SqlClient.SqlCommand cmd)
		{
			m_strKey = strKey;
			m_strName = strName;
			m_bCustom = bCustom;
			m_bSort = bSort;
			m_bCaliber = bCaliber;
			m_strConn = strConn;
			m_cmd = cmd;
		}
		#endregion

		#region 保护成员
		/// <summary>
		/// Value returned by KeyWord; it is the key passed to every ArchiveConfig lookup and
		/// compared against "EntityUnit".
		/// </summary>
		protected string m_strKey;
		protected string m_strName;
		protected bool m_bCustom;
		protected bool m_bSort;
		protected bool m_bCaliber;
		protected string m_strConn;
		#endregion

		#region 属性
		public string KeyWord
		{get{return m_strKey;}}

		public string Name
		{get{return m_strName;}}
		public bool IsCustom
		{get{return m_bCustom;}}
		public bool IsSort
		{get{return m_bSort;}}
		public bool IsCaliber
		{get{return m_bCaliber;}}
		/// <summary>
		/// Gives the sort archive that classifies this one: a sort archive is its own origin, and
		/// any other archive is cast to NonSortArchive to read its OrgingArchive.
		/// </summary>
		public Archive OrgArchive
		{
			get
			{
				if (IsSort)
					return this;
				else
				{
					// Assumes every archive with IsSort false is a NonSortArchive; any other type
					// throws InvalidCastException here.
					NonSortArchive nsarchive = (NonSortArchive)this;
					return nsarchive.OrgingArchive;
				}
			}
		}
		#endregion

		#region 数据库操作
        /// <summary>
        /// When non-null, every query in this hierarchy runs on this shared command and its
        /// connection, and the connection passed to GetRightCommand is then neither opened nor
        /// used.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand m_cmd = null;
        /// <summary>
        /// Returns either the shared command or a new command bound to conn. Conn is opened first
        /// when it is not already open, because callers go straight on to ExecuteReader or Fill.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand GetRightCommand(System.Data.SqlClient.SqlConnection conn)
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

            if (m_cmd == null)
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    conn.Open();
                }

                cmd.Connection = conn;
            }
            else 
            {
                cmd = m_cmd;
            }

            return cmd;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal; null passes through
        /// as null.
        /// </summary>
        protected static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        /// <summary>
        /// 取得档案编号和档案名称
        /// </summary>
        /// <param name="sCodes">None:取所有；一个代码:取片段;多个代码：查询</param>
        /// <returns>返回编码档案中+档案种类档案编码:档案名称</returns>
        public virtual System.Data.DataSet GetBasicData(string[] sCodes,bool bDataSorted)
		{
			return null;
		}
		/// <summary>
		/// 取得档案编号的档案名称
		/// </summary>
		/// <returns>DataTable:code,name为列名的表</returns>
		public System.Data.DataTable GetArchiveItemName(string[] strCodes)
		{
			System.Data.DataSet aa = GetBasicData(strCodes,false);
			// Reads the first table of the DataSet without a null check, so this works only
			// through an override that returns a DataSet.
			return (aa).Tables[0];
    }
    /// <summary>
    /// Shared ArchiveConfig that the SortArchive getters use.
    /// </summary>
    protected ArchiveConfig config = new ArchiveConfig();
		public string GetArchiveItemName(string code)
		{
            // Wraps the single code as a one-element array; with bDataSorted false, SortArchive
            // turns it into an IN list with one value.
            string[] str = new string[]{code};
			System.Data.DataSet aa = GetBasicData(str ,false);
			if (aa==null)
				return "";
			// Column index 1 is the name column (code, name, ...) in SortArchive.GetBasicData's
			// select; if no row matches, or GetBasicData returns null, the result is an empty
			// string.
			if (aa.Tables[0].Rows.Count>0)
				return (string)aa.Tables[0].Rows[0][1];
			else
				return "";
		}

        /// <summary>
        /// 取得数据已分类的查询条件，数据未分类的没有查询条件。based on GetArchiveColumnData,诸如GetArchiveColumnData(newColumns,null,true)
        /// </summary>
        /// <param name="sCodes">分类代码,非用户输入</param>
        /// <param name="sKeyField">用于分类的字段,非用户输入</param>
        /// <returns>where子句开始的查询条件，或为空</returns>
        protected virtual string GetColumnQueryConditionIfDataSorted(string[] sCodes, string sKeyField)
        {
            return null;
        }

        /// <summary>
        /// 取得档案属性
        /// </summary>
        /// <returns>none所有属性，属性编码为列名</returns>
        public virtual System.Data.DataSet GetArchiveColumnData(string[] columnNames,string[] sCodes,bool bDataSorted)
        {
            // EntityUnit is always queried by code list, even when the caller asks for sorted
            // data.
            if (KeyWord == "EntityUnit")
                bDataSorted = false;//企业单位没有分类编码，而是业务属性，二来只要*或""，不会带上本单位自己

		ArchiveColumn[] cols =GetArchiveColumns(columnNames);

        string strSql = "select ";
        ArchiveConfig aconfig = new ArchiveConfig();
        System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection(m_strConn);
        string sTable = aconfig.GetDataTable(KeyWord);

        try
        {
            for (int i = 0; i < cols.Length; i++)
            {
                // QryField overrides Field when present. For example, a column with caption Code,
                // Field a.cCode and no QryField gives "a.cCode As [Code],", and the trailing comma
                // is removed after the loop.
                string sField = cols[i].QryField == null ? cols[i].Field : cols[i].QryField;
                strSql +=  sField + " As [" + cols[i].Name + "],";
            }
            strSql = strSql.Remove(strSql.Length - 1, 1);
            strSql += " from " + aconfig.GetColumnJoinCondition(KeyWord);

            System.Data.SqlClient.SqlCommand objCmd = GetRightCommand(sqlConn);
            string strCodeField = aconfig.GetCodeField(KeyWord);
            if (!bDataSorted)
            {
                if (sCodes != null)
                {
                    // With bDataSorted false and sCodes null, no where clause is added, so every
                    // row from the join is returned.
                    strSql += " where (" + sTable + "." + strCodeField + " in(";
                    for (int j = 0; j < sCodes.Length; j++)
                    {
                        strSql += "'" + EscapeSql(sCodes[j]) + "',";
                    }
                    strSql = strSql.Remove(strSql.Length - 1, 1);
                    strSql += "))";
                }
            }
            else
            {
                // In sorted mode the prefix match uses this archive's own code field when it is a
                // sort archive. Otherwise it uses the code field of its origin sort archive, and
                // stays empty when that origin is null.
                string sKeyField = "";
                if (IsSort)
                    sKeyField = strCodeField;
                else
                {
                    NonSortArchive nsarchive = (NonSortArchive)this;
                    if (nsarchive.OrgingArchive != null)
                        sKeyField = nsarchive.OrgingArchive.GetSortCodeField();
                }
                // Appending the base implementation's null result adds nothing to the string.
                strSql += GetColumnQueryConditionIfDataSorted(sCodes, sKeyField);
            }

            objCmd.CommandType = System.Data.CommandType.Text;
            objCmd.CommandText = strSql;
            System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
            adapter.SelectCommand = objCmd;
            System.Data.DataSet ds = new System.Data.DataSet();
            adapter.Fill(ds);

            #region 剔除企业单位即审批单位
            // Drops the organisations flagged bOwner or bSuper from the EntityUnit result,
            // matching them on the column captioned 企业编码. This second query reuses the adapter's
            // command, so it runs on the same connection before finally closes it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (KeyWord == "EntityUnit")//剔除审批人所在企业
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    adapter.SelectCommand.CommandText = "select cOrganCode from BG_Organ where bOwner=1 or bSuper=1";
                    adapter.Fill(dt);
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        string strq = dr["cOrganCode"].ToString();
                        // Only the first matching row is deleted for each organisation code.
                        System.Data.DataRow[] rows = ds.Tables[0].Select("企业编码='" + strq + "'");
                        if (rows.Length > 0)
                            rows[0].Delete();
                    }
                    // AcceptChanges turns the rows marked Deleted into real removals, so the
                    // caller never sees them.
                    ds.Tables[0].AcceptChanges();
                }
            }
            #endregion

            return ds;
        }
        catch (System.Data.SqlClient.SqlException ex)
        {
            // SQL errors are rethrown as AppException carrying only the message.
            throw new Budget.SystemFramework.AppException(ex.Message);
        }
        finally
        {
            sqlConn.Close();
        }
        }
        #region GetArchiveColumns
        /// <summary>
        /// Orders the column captions so the code column comes first, then the name column, then
        /// the rest in iColPos order. For example, captions [Name, Code, Grade] with code column
        /// Code and name column Name give [Code, Name, Grade].
        /// </summary>
        public virtual string[] GetColumnNames()
        {
            ArchiveConfig gcol = new ArchiveConfig();
            string sCodeCol = gcol.GetCodeColumn(KeyWord);
            string sNameCol = gcol.GetNameColumn(KeyWord);

            ArchiveColumn[] acols = GetArchiveColumns(null);
            if (acols != null)
            {
                System.Collections.ArrayList arr = new System.Collections.ArrayList();

                string[] AuthCol = new string[2];
                for (int i = 0; i < acols.Length; i++)
                {
                    if (acols[i].Name == sCodeCol)
                        AuthCol[0] = acols[i].Name;
                    if (acols[i].Name == sNameCol)
                        AuthCol[1] = acols[i].Name;
                }

                // Both slots are added even when no caption matched, in which case a null entry
                // takes that position.
                arr.Add(AuthCol[0]);
                arr.Add(AuthCol[1]);

                for (int i = 0; i < acols.Length; i++)
                {
                    if (acols[i].Name != AuthCol[0] && acols[i].Name != AuthCol[1])
                        arr.Add(acols[i].Name);
                }

                string[] columns = new string[arr.Count];
                arr.CopyTo(columns);

                return columns;
            }

            return new string[0];
        }

        /// <summary>
        /// Loads the column definitions for this archive's column key in iColPos order. A non-empty
        /// columnNames restricts them to those captions; null or empty returns them all.
        /// </summary>
        private ArchiveColumn[] GetArchiveColumns(string[] columnNames)
        {
            System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection(m_strConn);
            System.Data.SqlClient.SqlDataReader dr=null;
            try
            {
                ArchiveConfig config = new ArchiveConfig();

                string sql = "SELECT cFld,cQryField,cCaption,bMustSel " +
                    "FROM AA_ColumnDic WHERE (cKey = '" +EscapeSql(config.GetColumnKey(KeyWord))+ "')";
                if (columnNames != null && columnNames.Length>0)
                {
                    sql += " AND (cCaption in(";
                    for (int i = 0; i < columnNames.Length; i++)
                    {
                        sql += "'" + EscapeSql(columnNames[i]) + "',";
                    }

                    sql = sql.Remove(sql.Length - 1, 1);

                    sql += "))";
                }

                sql += " ORDER BY iColPos";

                System.Data.SqlClient.SqlCommand objCmd = GetRightCommand(sqlConn);
                
                objCmd.CommandType = System.Data.CommandType.Text;
                objCmd.CommandText = sql;
                dr = objCmd.ExecuteReader();
                System.Collections.ArrayList al = new System.Collections.ArrayList();
                while(dr.Read())
                {
                    string cCaption=(string)dr["cCaption"];
                    string cFld =(string) dr["cFld"];
                    // A database NULL in cQryField stays null so GetArchiveColumnData falls back
                    // to cFld, and a NULL bMustSel counts as false.
                    string cQryField =  dr["cQryField"] == System.DBNull.Value ? null : (string)dr["cQryField"];
                    bool bMustSel = dr["bMustSel"] != System.DBNull.Value && (bool)dr["bMustSel"];
                    al.Add(new ArchiveColumn(cCaption,cFld,cQryField,bMustSel));
                }
                dr.Close();
                ArchiveColumn[] objArray =new ArchiveColumn[al.Count];
                al.CopyTo(objArray);
                return objArray;
            }
            catch(System.Data.SqlClient.SqlException ex)
            {
                throw new Budget.SystemFramework.AppException(ex.Message);
            }
            finally
            {
                if (dr != null)
                    dr.Close();
                sqlConn.Close();
            }
        }
		#endregion
        #endregion

    }
	#endregion
}
