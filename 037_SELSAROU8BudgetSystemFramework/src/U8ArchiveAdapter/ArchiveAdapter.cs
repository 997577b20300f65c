/*
 * Builds and runs text SELECT statements against SQL Server that read archive master data (code
 * and name rows) and each archive's configured display columns. Table and column names come from
 * ArchiveConfig, looked up by the archive's KeyWord. U8Archive holds the shared settings and runs
 * the column-dictionary and column-data queries. SortArchive and NonSortArchive override
 * GetBasicData and the category filter. Every query gets its command from GetRightCommand, and
 * caller-supplied codes and captions are embedded as literals after their single quotes are
 * doubled; category filtering is a code-prefix match.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Collections;
using SelsaRo.U8.Framework.Login;
using System.Collections.Generic;

namespace SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter
{
    /// <summary>
    /// Shared base for both archive kinds. m_bSort picks the query branches below, and OrgArchive
    /// casts this to NonSortArchive when it is false, so a non-sort instance has to be a
    /// NonSortArchive.
    /// </summary>
    public class U8Archive
    {
        protected string m_strKey;				// 档案Key值，'Department'
        protected string m_strName;				// 档案标题，'部门'
        protected bool m_bCustom;				// 是否自定义
        protected bool m_bSort;					// 是否分类档案
        protected bool m_bCaliber;				// 是否有自定义栏目
        protected string m_strConn;				// Sql连接

        /// <summary>
        /// When non-null, this command is used for every query instead of a fresh command on the
        /// per-call connection; its connection then has to be opened by whoever supplied it.
        /// </summary>
        protected SqlCommand m_cmd = null;
        /// <summary>
        /// 档案的根节点
        /// </summary>
        public U8Archive OrgArchive
        {
            get
            {
                // A category archive is its own root; a plain archive returns its linked category
                // archive, which may be null, and the cast throws InvalidCastException on a
                // non-sort object of another type.
                if (IsSort)
                {
                    return this;
                }
                else
                {
                    NonSortArchive archive = (NonSortArchive)this;
                    return archive.OrgingArchive;
                }
            }
        }

        /// <summary>
        /// Without an injected command, this opens conn if needed and binds a new command to it;
        /// every caller closes conn in its finally block. With an injected command, conn stays
        /// unopened and the same command object is returned, so each caller overwrites its
        /// CommandText and CommandType.
        /// </summary>
        protected SqlCommand GetRightCommand(SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand();
            if(m_cmd == null)
            {
                if(conn.State !=ConnectionState.Open)
                    conn.Open();                
                cmd.Connection = conn;
                
            }
            else
            {
                cmd = m_cmd;
            }
            return cmd;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        protected static string EscapeSqlValue(string value)
        {
            // Doubling quotes keeps the value inside its quoted literal, e.g. O'Brien becomes
            // O''Brien. Null stays null, and concatenating null yields an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Used by the column getters and subclass queries; several methods below create their own
        /// local ArchiveConfig instead.
        /// </summary>
        protected ArchiveConfig config = new ArchiveConfig();

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strKey">档案Key值，'Department'</param>
        /// <param name="strName">档案标题，'部门'</param>
        /// <param name="bCustom">是否自定义</param>
        /// <param name="bSort">是否分类档案</param>
        /// <param name="bCaliber">是否有自定义栏目</param>
        public U8Archive(string strKey, string strName, bool bCustom, bool bSort, bool bCaliber, string strConn, SqlCommand cmd)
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

        #region Public
        /// <param name="bDataSorted">sCodes的值是否应用于分类后的上级列"分类编号",任意档案Code列的编码都视为一种分类编号</param>
        public virtual DataSet GetBasicData(string[] sCodes, bool bDataSorted)
        {
            // The base returns no data; GetArchiveItemName maps a null result to an empty table or
            // an empty string.
            return null;
        }
        /// <summary>
        /// 获取编云栏目名
        /// </summary>
        public virtual string[] GetCodeColumn()
        {
            string[] fields = new string[1];
            fields[0] = config.GetCodeColumn(KeyWord);
            return fields;
        }
        /// <summary>
        /// 获取名称栏目名
        /// </summary>
        public virtual string[] GetNameColumn()
        {
            string[] fields = new string[1];
            fields[0] = config.GetNameColumn(KeyWord);
            return fields;
        }
        /// <summary>
        /// 根据编码，获取名称列表
        /// </summary>
        public DataTable GetArchiveItemName(string[] strCodes)
        {
            // A null DataSet becomes an empty DataTable with no columns; otherwise the first table
            // is returned as filled.
            DataSet ds = GetBasicData(strCodes, false);
            if (ds == null)
                return new DataTable();
            return ds.Tables[0];
        }
        /// <summary>
        /// 根据编码，获取名称
        /// </summary>
        public string GetArchiveItemName(string code)
        {
            string[] codes = new string[1];
            codes[0] = code;
            DataSet ds = GetBasicData(codes, false);
            if (ds == null)
                return "";
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Column index 1 is the "name" alias in both subclass queries (code is at index
                // 0); the string cast throws if that cell is DBNull.
                return (string)ds.Tables[0].Rows[0][1];
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Hook whose return value is appended as the WHERE clause when bDataSorted is true;
        /// appending the base's null adds nothing.
        /// </summary>
        protected virtual string GetColumnQueryConditionIfDataSorted(string[] sCodes, string sKeyField)
        {
            return null;
        }
        /// <summary>
        /// 获取栏目数据-根据栏目名
        /// </summary>
        public virtual DataSet GetArchiveColumnData(string[] columnNames, string[] sCodes, bool bDataSorted)
        {
            // EntityUnit is always filtered by the code list, never by category prefix.
            if (KeyWord == "EntityUnit")
                bDataSorted = false;

            // Columns come back in the caller's order, or all of them in iColPos order when
            // columnNames is null or empty.
            ArchiveColumn[] acs = GetArchiveColumns(columnNames);
            string strSelect = "select ";

            ArchiveConfig config = new ArchiveConfig();
            SqlConnection conn = new SqlConnection(m_strConn);
            string datatable = config.GetDataTable(KeyWord);
            try
            {
                //组织SqlCommand
                int i = 0;
                for (; i < acs.Length; i++)
                {
                    // The query expression wins over the plain field and may be a parenthesized
                    // subquery; aliasing to the bracketed caption names each result column by its
                    // caption.
                    string field = acs[i].QryField == null ? acs[i].Field : acs[i].QryField;
                    strSelect += (field + " As [" + acs[i].Name + "],");
                }

                //含有查询字段
                strSelect = strSelect.Remove(strSelect.Length - 1, 1);
                strSelect += " from ";
                // The FROM target comes from config, and the filters below qualify the code field
                // with datatable, so that table has to appear in this join.
                strSelect += config.GetColumnJoinCondition(KeyWord);

                SqlCommand cmd = GetRightCommand(conn);
                string codeField = config.GetCodeField(KeyWord);

                #region 是否档案已经分类
                if (!bDataSorted)
                {
                    if ((null != sCodes) && (sCodes.Length > 0))
                    {
                        //所需数据根据关键字过滤
                        //----------------------------------
                        if (IsSort)
                        {
                            // For a category archive, a row matches when the given code starts
                            // with the row's code, so sCodes {"0102"} returns the rows coded "01"
                            // and "0102". The trailing "or " is cut afterwards, leaving a harmless
                            // space.
                            strSelect += " where ";
                            for (i = 0; i < sCodes.Length; i++)
                            {
                                string iLen = sCodes[i].Length.ToString();
                                strSelect += "N'" + EscapeSqlValue(sCodes[i]) + "' like " + datatable + "." + codeField + "+'%' or ";
                            }
                            strSelect = strSelect.Remove(strSelect.Length - 3, 3);
                        }
                        else // NonSortArchive
                        {
                            // A plain archive matches codes exactly through an IN list.
                            strSelect += " where (" + datatable + "." + codeField + " in (";
                            for (i = 0; i < sCodes.Length; i++)
                            {
                                strSelect += ("N'" + EscapeSqlValue(sCodes[i]) + "',");
                            }
                            strSelect = strSelect.Remove(strSelect.Length - 1, 1);
                            strSelect += "))";
                        }
                    }
                    else if (null != sCodes && 0 == sCodes.Length) //指定无需返回任何一行
                    {
                        // An empty array yields no rows; a null array adds no WHERE and returns
                        // every row.
                        strSelect += " where 1<>1";
                    }
                    else // null==sCodes,默认需返回所有行
                    {
                    }
                }
                else
                {
                    /*
                     * 档案已经分类,只需满足关联的分类档案的关键列匹配
                     */
                    string sKeyField = "";
                    if (IsSort)
                    {
                        // A category archive filters on its own code field.
                        sKeyField = codeField;
                    }
                    else // NonSortArchive
                    {
                        NonSortArchive nsa = (NonSortArchive)this;
                        if (null != nsa.OrgingArchive)
                        {
                            // A plain archive filters on its category's code field, used as a
                            // column of its own table; without a link, the key stays "" and the
                            // NonSortArchive override returns "" anyway.
                            sKeyField = nsa.OrgingArchive.GetSortCodeField();
                        }
                    }
                    strSelect += this.GetColumnQueryConditionIfDataSorted(sCodes, sKeyField);
                }
                #endregion

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSelect;

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                DataSet ds = new DataSet();
                // Fill puts the result into the DataSet's first table.
                da.Fill(ds);

                return ds;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // SqlException is rethrown as-is here, while the other query methods wrap it in
                // AppException.
                throw e;
            }
            finally
            {
                // Runs on success and failure; with an injected command, conn was never opened.
                conn.Close();
            }
        }
        /// <summary>
        /// 获取栏目名列表
        /// </summary>
        public virtual string[] GetColumnNames()
        {
            ArchiveConfig config = new ArchiveConfig();
            string CodeColumn = config.GetCodeColumn(KeyWord);
            string NameColumn = config.GetNameColumn(KeyWord);

            // The code caption goes first, the name caption second, then every other caption in
            // iColPos order. For columns [Name, Code, Memo] with code caption "Code", the result
            // is [Code, Name, Memo]; a caption that isn't configured leaves null in its slot.
            ArchiveColumn[] cols = GetArchiveColumns(null);
            if (null != cols)
            {
                ArrayList colArray = new ArrayList();
                string[] colsinorder = new string[2];

                int i = 0;
                for (; i < cols.Length; i++)
                {
                    if (cols[i].Name == CodeColumn)
                    {
                        colsinorder[0] = cols[i].Name;
                    }
                    if (cols[i].Name == NameColumn)
                    {
                        colsinorder[1] = cols[i].Name;
                    }
                }
                colArray.Add(colsinorder[0]);
                colArray.Add(colsinorder[1]);

                for (i = 0; i < cols.Length; i++)
                {
                    if (cols[i].Name != colsinorder[0] && cols[i].Name != colsinorder[1])
                    {
                        colArray.Add(cols[i].Name);
                    }
                }

                string[] colReturns = new string[colArray.Count];
                colArray.CopyTo(colReturns);
                return colReturns;
            }
            else
                return new string[0];
        }
        /// <summary>
        /// 获取档案定制的栏目数据
        /// </summary>
        private ArchiveColumn[] GetArchiveColumns(string[] columnNames)
        {
            SqlConnection conn = new SqlConnection(m_strConn);
            SqlDataReader dr = null;
            ArrayList cols = new ArrayList();
            try
            {
                ArchiveConfig config = new ArchiveConfig();

                // The configured columns come back in their iColPos order. If columnNames is
                // non-null but empty, every column is returned in the same way as for null.
                string select = "SELECT cFld,cQryField,cCaption,bMustSel FROM AA_ColumnDic WHERE (cKey = '" + config.GetColumnKey(KeyWord) + "')";
                // Captions are matched exactly and escaped; config.GetColumnKey is embedded
                // without escaping.
                if (null != columnNames)
                {
                    if (columnNames.Length > 0)
                    {
                        select += " AND (cCaption in(";
                        int i = 0;
                        for (; i < columnNames.Length; i++)
                        {
                            select += ("N'" + EscapeSqlValue(columnNames[i]) + "',");
                        }
                        select = select.Remove(select.Length - 1, 1);
                        select += "))";
                    }
                    // else 允许用于取得栏目的列的数据宽度的要求
                }
                select += " ORDER BY iColPos";

                SqlCommand cmd = GetRightCommand(conn);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = select;
                // On an injected command, the caller's connection must be open and must have no
                // other reader active.
                dr = cmd.ExecuteReader();
                string sCaption, sField, sFieldQry;
                bool bMustSel;
                while (dr.Read())
                {
                    // cCaption and cFld are cast directly, so they must be non-null; cQryField and
                    // bMustSel may be NULL.
                    sCaption = (string)dr["cCaption"];
                    sField = (string)dr["cFld"];
                    sFieldQry = (dr["cQryField"] == System.DBNull.Value) ? null : (string)dr["cQryField"];
                    bMustSel = (dr["bMustSel"] == System.DBNull.Value) ? false : (bool)dr["bMustSel"];
                    if (null != sFieldQry)
                    {
                        // An expression starting with lowercase "select" at position 0 is wrapped
                        // in parentheses so it works as a scalar subquery in the select list; the
                        // check is case-sensitive, so "SELECT" is left as is.
                        if (sFieldQry != "" && sField != sFieldQry && sFieldQry.IndexOf("select") == 0)
                            sFieldQry = "(" + sFieldQry + ")";
                    }
                    cols.Add(new ArchiveColumn(sCaption, sField, sFieldQry, bMustSel));
                }
                dr.Close();

                if (null == columnNames || columnNames.Length == 0)
                {
                    ArchiveColumn[] allColumns = new ArchiveColumn[cols.Count];
                    cols.CopyTo(allColumns);
                    return allColumns;
                }

                // 保证栏目数据的输出次序与columnNames一致
                //
                ArrayList orderedCols = new ArrayList();
                int j = 0;
                // Requested captions that aren't configured are dropped, and a caption requested
                // twice appears twice; e.g. {"Memo","X","Memo"} gives [Memo, Memo].
                for (; j < columnNames.Length; j++)
                {
                    string sColumn = columnNames[j];// 由客户端决定其次序
                    foreach (ArchiveColumn ac in cols)
                    {
                        if (ac.Name == sColumn)
                        {
                            orderedCols.Add(ac);
                            break;
                        }
                    }
                }
                ArchiveColumn[] retColumn = new ArchiveColumn[orderedCols.Count];
                orderedCols.CopyTo(retColumn);
                return retColumn;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // Wraps database errors in AppException with only the message kept.
                throw new AppException(e.Message, new string[0]);
            }
            finally
            {
                // The reader is closed again here so that it is released when Read or the casts
                // throw.
                if (dr != null)
                    dr.Close();
                conn.Close();
            }
        }
        #endregion

        #region Property
        public string KeyWord
        {
            get
            {
                return m_strKey;
            }
        }
        public string Name
        {
            get
            {
                return m_strName;
            }
        }
        public bool IsCustom
        {
            get
            {
                return m_bCustom;
            }
        }
        public bool IsSort
        {
            get
            {
                return m_bSort;
            }
        }
        public bool IsCaliber
        {
            get
            {
                return m_bCaliber;
            }
        }
        #endregion
    }

    /// <summary>
    /// Category archive; its basic data has code, name, igrade and bend columns, ordered by code.
    /// OrgedArchive holds the plain archive it is paired with.
    /// </summary>
    public class SortArchive : U8Archive
    {
        private NonSortArchive m_orgedArchive;
        #region Public
        /// <summary>
        /// 获取档案基础数据
        /// </summary>
        /// <param name="bDataSorted">sCodes的值是否应用于分类后的上级列"分类编号",任意档案Code列的编码都视为一种分类编号</param>
        public override DataSet GetBasicData(string[] sCodes, bool bDataSorted)
        {
            ArchiveConfig config = new ArchiveConfig();
            SqlConnection conn = new SqlConnection(m_strConn);
            try
            {
                SqlCommand cmd = GetRightCommand(conn);

                string sCodeField = GetSortCodeField();
                string sNameField = GetSortNameField();
                string sGradeField = GetSortGradeField();
                string sIsEndField = GetSortIsEndField();

                // The aliases code, name, igrade and bend become the DataSet column names.
                string strSelect = "select " + sCodeField + " As code," + sNameField + " as name," + sGradeField + " as igrade," + sIsEndField + " as bend ";

                // bWhere is still false at both checks below, so the first condition always begins
                // with where.
                bool bWhere = false;
                strSelect += " from " + GetSortDataTable();

                //是否含有查询字段
                if (bDataSorted)
                {
                    if (sCodes != null)
                    {
                        // A category query takes exactly one code, or returns null when any other
                        // count is given; substring(code,1,len) matches the code and its
                        // descendants, so "01" matches "01", "0101" and "0102".
                        if (sCodes.Length != 1)
                            return null;

                        if (bWhere)
                            strSelect += (" and ");
                        else
                            strSelect += (" where ");

                        strSelect += " (substring(" + sCodeField + ",1," + sCodes[0].Length + ")='" + EscapeSqlValue(sCodes[0]) + "')";
                    }
                }
                else
                {
                    if (sCodes != null)
                    {
                        // An empty array returns null rather than an empty table; a null array
                        // returns every row.
                        if (sCodes.Length == 0)
                            return null;

                        if (bWhere)
                            strSelect += (" and ");
                        else
                            strSelect += (" where ");

                        strSelect += " (" + sCodeField + " in(";
                        int i = 0;
                        for (; i < sCodes.Length; i++)
                        {
                            strSelect += ("'" + EscapeSqlValue(sCodes[i]) + "',");
                        }
                        strSelect = strSelect.Remove(strSelect.Length - 1, 1);
                        strSelect += "))";
                    }
                    else // senCodes == null
                    {
                    }
                }
                // Sorting by code puts a prefix code ahead of its longer codes, so a parent comes
                // before its children.
                strSelect += " order by " + sCodeField;

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSelect;

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // Wraps database errors in AppException with only the message kept.
                throw new AppException(e.Message, new string[0]);
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Called from GetArchiveColumnData with this archive's code field as sKeyField,
        /// unqualified. More than one code throws, and null returns "", which means no filter.
        /// </summary>
        protected override string GetColumnQueryConditionIfDataSorted(string[] sCodes, string sKeyField)
        {
            string select = "";
            if (null != sCodes)
            {
                if (sCodes.Length != 1)
                {
                    throw new AppException("分类获取栏目数据时，只允许一个分类编号", new string[0]);
                }
                select += " where ((substring(" + sKeyField + ",1," + sCodes[0].Length + ")='" + EscapeSqlValue(sCodes[0]) + "'))";
            }
            // else 仅允许分类档案
            return select;
        }
        /// <summary>
        /// 列名获取,档案表
        /// </summary>
        public virtual string GetSortDataTable()
        {
            // The accessors below read the shared config for this archive's KeyWord;
            // NonSortArchive calls GetSortCodeField on its linked category archive.
            return config.GetDataTable(KeyWord);
        }
        /// <summary>
        /// 列名获取,编码
        /// </summary>
        public virtual string GetSortCodeField()
        {

            return config.GetCodeField(KeyWord);
        }
        /// <summary>
        /// 列名获取,名称
        /// </summary>
        public virtual string GetSortNameField()
        {
            return config.GetNameField(KeyWord);
        }
        /// <summary>
        /// 列名获取,级次
        /// </summary>
        public virtual string GetSortGradeField()
        {
            return config.GetGradeField(KeyWord);
        }
        /// <summary>
        /// 列名获取,末级
        /// </summary>
        public virtual string GetSortIsEndField()
        {
            return config.GetIsEndField(KeyWord);
        }

        #endregion

        #region Construction
        public SortArchive(string strKey, string strName, bool bCustom, bool bCaliber, string strConn, SqlCommand cmd)
            : base(strKey, strName, bCustom, true, bCaliber, strConn, cmd)
        {
            // The base constructor already got true; this assignment sets the same value again.
            m_bSort = true;       // it is a sort archive
        }
        #endregion

        #region Property
        public NonSortArchive OrgedArchive
        {
            get
            {
                return m_orgedArchive;
            }
            set
            {
                m_orgedArchive = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Plain (non-category) archive; OrgingArchive optionally links a category archive whose code
    /// field also exists, under the same name, as a column of this archive's table.
    /// </summary>
    public class NonSortArchive : U8Archive
    {
        private SortArchive m_orgingArchive;
        /// <summary>
        /// 编码分类档案
        /// </summary>
        public SortArchive OrgingArchive
        {
            get
            {
                return m_orgingArchive;
            }
            set
            {
                m_orgingArchive = value;
            }
        }
        private string GetAccID()
        {
            // Takes the text after the first "UFDATA_" (searched from index 1) up to the next ";"
            // and keeps its first three characters. For "...=UFDATA_123_X;..." the name is "123_X"
            // and the id is "123"; with no ";" after it, Substring throws.
            int indexOfAppl = m_strConn.IndexOf("UFDATA_", 1) + 7;
            int endOfAppl = m_strConn.IndexOf(";", indexOfAppl);
            string strDataBase = m_strConn.Substring(indexOfAppl, endOfAppl - indexOfAppl);
            string strID = strDataBase.Substring(0, 3);

            return strID;
        }

        /// <summary>
        /// 获取默认币种
        /// </summary>
        /// <param name="cmd"></param>
        private string GetBenCurrency(SqlCommand cmd)
        {
            // The passed command is reused, so its CommandText is replaced; the result is "" when
            // no account row matches.
            string strAccId = GetAccID();
            cmd.CommandText = "select cCurName from UfSystem.dbo.Ua_account where cAcc_id = '" + EscapeSqlValue(strAccId) + "'";
            SqlDataReader dr;
            string retValue = "";

            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                retValue = (string)dr["cCurName"];
            }
            dr.Close();
            return retValue;
        }

        #region Construction
        public NonSortArchive(string strKey, string strName, bool bCustom, bool bCaliber, string strConn, SqlCommand cmd)
            : base(strKey, strName, bCustom, false, bCaliber, strConn, cmd)
        {
            // The base constructor already got false; this assignment sets the same value again.
            m_bSort = false;      // it is a nonsort archive
        }
        #endregion

        #region Public
        protected override string GetColumnQueryConditionIfDataSorted(string[] sCodes, string sKeyField)
        {
            // Without a category link there is no filter; a null code array returns null, which
            // also appends nothing.
            if (OrgingArchive == null)
            {
                return "";
            }
            else
            {
                string select = "";
                if (null != sCodes)
                {
                    if (sCodes.Length != 1)
                    {
                        throw new AppException("分类获取被组织档案栏目时,只允许唯一分类编号", new string[0]);
                    }
                    ArchiveConfig config = new ArchiveConfig();
                    // Unlike the SortArchive version, the key field is qualified with this
                    // archive's table so that it resolves inside the configured join.
                    select += " where ((substring(" + config.GetDataTable(KeyWord) + "." + sKeyField + ",1," + sCodes[0].Length + ")='" + EscapeSqlValue(sCodes[0]) + "'))";
                    return select;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 获取档案基础数据
        /// </summary>
        /// <param name="bDataSorted">sCodes的值是否应用于分类后的上级列"分类编号",任意档案Code列的编码都视为一种分类编号</param>
        public override DataSet GetBasicData(string[] sCodes, bool bDataSorted)
        {
            // 针对数据源为UFSystem的档案进行特殊处理
            if (KeyWord == "EntityUnit") bDataSorted = false;

            // Returns code and name columns, plus the category code column when category filtering
            // applies. An empty code array returns null; any SqlException is wrapped in
            // AppException.
            SqlConnection conn = new SqlConnection(m_strConn);
            try
            {
                SqlCommand cmd = GetRightCommand(conn);

                string dt = config.GetDataTable(KeyWord);
                string cf = config.GetCodeField(KeyWord);
                string nf = config.GetNameField(KeyWord);

                string strSelect = "select " +
                                   dt + "." + cf + " as code," +
                                   dt + "." + nf + " as name ";

                bool bWhere = false;
                if (bDataSorted && (null != this.OrgingArchive))
                {
                    //------ 上级分类设置为当前档案
                    //
                    string scf = OrgingArchive.GetSortCodeField();
                    string sdt = config.GetDataTable(OrgingArchive.KeyWord);
                    // The category code field is added as a third result column when category
                    // filtering applies.
                    strSelect += "," + dt + "." + scf;

                    strSelect += " from " + dt;

                    if (sCodes != null)
                    {
                        // Exactly one category code is allowed here. The inner join keeps only
                        // rows whose category code exists in the category table, and the prefix
                        // filter selects that category and its sub-categories.
                        if (sCodes.Length != 1)
                            throw new AppException("所给分类编号不唯一", new string[0]);
                        strSelect += " inner join " + sdt + " on " + dt + "." + scf + "=" + sdt + "." + scf + " ";
                        strSelect += " where (substring(" + dt + "." + scf + ",1," + sCodes[0].Length + ")='" + EscapeSqlValue(sCodes[0]) + "')";

                        bWhere = true;
                    }
                    else // sendCodes == null
                    {
                    }
                }
                else
                {
                    strSelect += " from " + dt + " ";

                    // An empty array returns null here instead of an empty result. A
                    // null array returns all rows.
                    if (sCodes != null)
                    {
                        if (sCodes.Length == 0)
                            return null;

                        bWhere = true;

                        //所需数据根据关键字过滤
                        strSelect += " where (" + dt + "." + cf + " in(";
                        int i = 0;
                        for (; i < sCodes.Length; i++)
                        {
                            strSelect += ("'" + EscapeSqlValue(sCodes[i]) + "',");
                        }
                        strSelect = strSelect.Remove(strSelect.Length - 1, 1);
                        strSelect += "))";
                    }
                    else  // sCodes == null
                    {
                    }
                }

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSelect;

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                DataSet ds = new DataSet();
                da.Fill(ds);


                //是否过滤本位币
                if (KeyWord == "ForeignCurrency")
                {
                    // For ForeignCurrency, the row whose name equals the account's default
                    // currency is removed. The adapter's command is reused after Fill, so its text
                    // is overwritten and its connection is still open.
                    DataRow[] drs = ds.Tables[0].Select("name='" + EscapeSqlValue(GetBenCurrency(da.SelectCommand)) + "'");
                    if (drs.Length > 0)
                    {
                        // Only the first matching row is deleted; AcceptChanges then removes it
                        // from the table for good.
                        drs[0].Delete();
                    }
                    ds.Tables[0].AcceptChanges();
                }

                return ds;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // Wraps database errors in AppException with only the message kept.
                throw new AppException(e.Message, new string[0]);
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion

    }
}
