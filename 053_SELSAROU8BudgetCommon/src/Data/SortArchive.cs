/*
 * Implements a sort (classification) archive: a coded tree in which each row has a code, a name, a
 * grade and an end flag. The table and field names come from the virtual GetSort* getters, which
 * default to ArchiveConfig lookups by KeyWord. GetBasicData and
 * GetColumnQueryConditionIfDataSorted add prefix matching on the code. GetMatchData filters rows,
 * then widens the result with every matched row's ancestor codes, so that CreateSortXml can
 * recursively nest the rows by code prefix and grade under a root Sort element in GetSortsByXml.
 */
namespace SELSARO.U8.Budget.Common.Data
{
	#region 分类档案操作
	public class SortArchive : Archive
	{
		#region 构造函数
		/// <summary>
		/// Passes true as the sort flag to the base constructor and assigns it again in the body,
		/// so IsSort is true for every SortArchive.
		/// </summary>
		public SortArchive(string strKey,string strName,bool bCustom,bool bCaliber,string strConn,System.Data.SqlClient.SqlCommand cmd):
			base(strKey,strName,bCustom,true,bCaliber,strConn,cmd)
        {
            m_bSort = true;
		}
        #endregion


        /// <summary>
        /// Returns rows with columns code, name, igrade and bend. In sorted mode, exactly one code
        /// gives a prefix match and any other count returns null. In unsorted mode, a non-empty
        /// array gives an IN list and an empty array returns null. A null sCodes returns the whole
        /// table in either mode.
        /// </summary>
        public override System.Data.DataSet GetBasicData(string[] sCodes, bool bDataSorted)
        {
            ArchiveConfig aconfig = new ArchiveConfig();
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(m_strConn);

            try
            {
                System.Data.SqlClient.SqlCommand objCmd = GetRightCommand(conn);
                string sCodeField = GetSortCodeField();
                string sNameField = GetSortNameField();
                string sGradeField = GetSortGradeField();
                string sIsEndField = GetSortIsEndField();

                string sql = "select " + sCodeField + " As code," + sNameField + " as name," + sGradeField + " as igrade," + sIsEndField + " as bend ";

                // Never set to true, so the first and only condition always starts with " where ".
                bool isHasWhere = false;

                sql += " from " + GetSortDataTable();

                if (bDataSorted)
                {
                    if (sCodes != null)
                    {
                        if (sCodes.Length != 1)
                        {
                            return null;
                        }

                        if (isHasWhere)
                            sql += " and ";
                        else
                            sql += " where ";

                        //只取满足前缀匹配的记录
                        sql += " (substring(" + sCodeField + "," + (1).ToString() + "," + (sCodes[0].Length).ToString() + ")='" + EscapeSql(sCodes[0]) + "')";
                    }
                }
                else
                {
                    if (sCodes != null)
                    {
                        if (sCodes.Length == 0)
                        {
                            return null;
                        }

                        if (isHasWhere)
                            sql += " and ";
                        else
                            sql += " where ";

                        sql += " (" + sCodeField + " in(";
                        for (int i = 0; i < sCodes.Length; i++)
                        {
                            sql += "'" + EscapeSql(sCodes[i]) + "',";
                        }
                        sql = sql.Remove(sql.Length - 1, 1);
                        sql += "))";
                    }
                }

                objCmd.CommandType = System.Data.CommandType.Text;
                objCmd.CommandText = sql;
                System.Data.SqlClient.SqlDataAdapter adater = new System.Data.SqlClient.SqlDataAdapter();
                adater.SelectCommand = objCmd;
                System.Data.DataSet objDataSet = new System.Data.DataSet();
                adater.Fill(objDataSet);
                return objDataSet;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Budget.SystemFramework.AppException(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 取得数据已分类的查询条件，数据未分类的没有查询条件。
        /// </summary>
        /// <param name="sCodes">分类代码,非用户输入</param>
        /// <param name="sKeyField">用于分类的字段,非用户输入</param>
        /// <returns>where开始的查询条件，或为空</returns>
        protected override string GetColumnQueryConditionIfDataSorted(string[] sCodes, string sKeyField)
        {
            string sql = "";
            if (sCodes != null)
            {
                if (sCodes.Length != 1)
                {
                    throw new Budget.SystemFramework.AppException("分类获取栏目数据时，只允许一个分类编号");
                }

                sql += " where ((substring(" + sKeyField + "," + (1).ToString() + "," + (sCodes[0].Length).ToString() + ")='" + EscapeSql(sCodes[0]) + "'))";
            }

            return sql;
        }

        /// <summary>
        /// The GetSort* getters are virtual so that a subclass can point the queries at another
        /// table or other fields; each one defaults to the ArchiveConfig entry for KeyWord.
        /// </summary>
        public virtual string GetSortDataTable()
        {
            return config.GetDataTable(KeyWord);
        }
        public virtual string GetSortCodeField()
        {
            return config.GetCodeField(KeyWord);
        }
        public virtual string GetSortNameField()
        {
            return config.GetNameField(KeyWord);
        }
        public virtual string GetSortGradeField()
        {
            return config.GetGradeField(KeyWord);
        }
        public virtual string GetSortIsEndField()
        {
            return config.GetIsEndField(KeyWord);
        }

        /// <summary>
        /// Wraps the matched rows in a root Sort element whose code and name are empty and
        /// serialises the document. The XML declaration names gb2312 as the encoding.
        /// </summary>
        public string GetSortsByXml(string strMatch,string sEndCodes,string sAuthCodes)
        {
            System.Data.DataSet ds = GetMatchData(strMatch,sEndCodes,sAuthCodes);
            string strXml = "<?xml version='1.0' encoding='gb2312'?><Sort code='' name=''/>";
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(strXml);
            CreateSortXml(doc, doc.DocumentElement, null, ds);

            return doc.InnerXml;
        }
        /// <summary>
        /// 生成分类XML
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="node"></param>
        /// <param name="dr"></param>
        /// <param name="ds"></param>
        private void CreateSortXml(System.Xml.XmlDocument doc, System.Xml.XmlNode node, System.Data.DataRow dr, System.Data.DataSet ds)
        {
            System.Data.DataRow[] rows;
            if (dr == null)
            {
                rows = ds.Tables[0].Select("iGrade = 1");
            }
            else
            {
                string code = (string)dr["code"];
                // The grade column must hold a tinyint value for this unboxing to byte to work;
                // any other type throws InvalidCastException.
                byte grade = (byte)dr["iGrade"];
                int ngrade = grade + 1;

                rows = ds.Tables[0].Select("code like '" + code + "%' and iGrade=" + ngrade.ToString());

            }
            // Each child already got a bEnd attribute from its caller, so a row with no children
            // ends up with bEnd True whatever its bEnd column held.
            if (rows.Length == 0)
            {
                System.Xml.XmlAttribute attr = node.Attributes["bEnd"];
                if (attr == null) attr = doc.CreateAttribute("bEnd");
                attr.Value = "True";
            }
            foreach (System.Data.DataRow dd in rows)
            {
                System.Xml.XmlElement nodei = doc.CreateElement("Sort");
                node.AppendChild(nodei);
                nodei.SetAttributeNode("code", null).Value = dd["code"].ToString();
                nodei.SetAttributeNode("name", null).Value = dd["name"].ToString();
                nodei.SetAttributeNode("iGrade", null).Value = dd["iGrade"].ToString();
                nodei.SetAttributeNode("bEnd", null).Value = dd["bEnd"].ToString();
                CreateSortXml(doc, nodei, dd, ds);
            }
        }

        #region 分类模糊条件
        /// <summary>
        /// Builds a where clause from up to three optional filters joined by and: a substring match
        /// on code or name, and comma-separated lists of end codes and authorised codes. Quotes are
        /// stripped from both lists before they are split.
        /// </summary>
        private string GetFilterCondition(string sCodeField, string sNameField, string strMatch, string sEndCodes, string sAuthCodes)
        {
            bool bHasWhere = false;
            string strQry = "";

            if (strMatch != null)
            {
                strQry += " where (" + sCodeField + " like '%" + EscapeSql(strMatch) + "%' or " + sNameField + " like '%" + EscapeSql(strMatch) + "%') ";
                bHasWhere = true;
            }

            if (sEndCodes != null)
            {
                if (bHasWhere)
                    strQry += " and ";
                else
                {
                    strQry += " where ";
                    bHasWhere = true;
                }

                string sCodes = sEndCodes.Replace("'", "");
                string[] sEndArray = sCodes.Split(',');
                if (sEndArray.Length == 0)
                {
                    throw new Budget.SystemFramework.AppException("没有末级分类编号!");
                }

                strQry += "(";
                for (int i = 0; i < sEndArray.Length; i++)
                {
                    strQry += sCodeField + "='" + sEndArray[i] + "' or ";
                }

                // Cuts off the trailing " or ". For example, "'01','02'" gives "(code='01' or
                // code='02' )", because the substring ends at the last "or" in the string.
                int nIndex = strQry.LastIndexOf("or");
                strQry = strQry.Substring(0, nIndex);
                strQry += ")";
            }

            if (sAuthCodes != null)
            {
                if (bHasWhere)
                    strQry += " and ";
                else
                {
                    strQry += " where ";
                    bHasWhere = true;
                }

                string sCodes = sAuthCodes.Replace("'", "");
                string[] sAuthArray = sCodes.Split(',');

                if (sAuthArray.Length == 0)
                {
                    throw new Budget.SystemFramework.AppException("没有权限分类编号!");
                }

                strQry += "(";
                for (int i = 0; i < sAuthArray.Length; i++)
                {
                    strQry += sCodeField + "='" + sAuthArray[i] + "' or ";
                }

                int nIndex = strQry.LastIndexOf("or");
                strQry = strQry.Substring(0, nIndex);
                strQry += ")";
            }

            return strQry;
        }

        /// <summary>
        /// 根据条件查询分类
        /// </summary>
        /// <param name="strMatch">匹配关键字</param>
        /// <param name="sEndCodes">隐藏末级编码</param>
        /// <param name="sAuthCodes">过滤未授权编码</param>
        /// <returns>返回分类集</returns>
        public virtual System.Data.DataSet GetMatchData(string strMatch, string sEndCodes, string sAuthCodes)
        {
            // Returns rows with columns code, name, iGrade and bEnd, ordered by code. With no
            // filter every row comes back; with a filter the result also holds the ancestors of
            // each match, so the tree that CreateSortXml builds always reaches grade 1.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(m_strConn);

            try
            {
                ArchiveConfig config = new ArchiveConfig();

                string sTable = GetSortDataTable();
                string sCodeField = GetSortCodeField();
                string sNameField = GetSortNameField();
                string sGradeField = GetSortGradeField();
                string sIsEnd = GetSortIsEndField();

                //构造字段项
                string strSql = "select " + sCodeField + " As code, "
                  + sNameField + " As name, "
                  + sGradeField + " As iGrade, "
                  + sIsEnd + " As bEnd from " + sTable + " ";

                strSql += GetFilterCondition(sCodeField, sNameField, strMatch, sEndCodes, sAuthCodes);
                strSql += " order by " + sCodeField;
                System.Data.SqlClient.SqlCommand objCmd = GetRightCommand(conn);
                objCmd.CommandType = System.Data.CommandType.Text;
                objCmd.CommandText = strSql;

                System.Data.DataSet objDataSet = new System.Data.DataSet();
                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(objCmd);
                adapter.Fill(objDataSet);

                /* 不是最后一级的节点要通过递归加进来 */

                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    // The widening step runs only when at least one filter was given and at least
                    // one row matched; otherwise the first result is returned unchanged.
                    if (strMatch != null || sEndCodes != null || sAuthCodes != null)
                    {
                        SELSARO.U8.Budget.Common.Data.CodingRuleManager rules = new CodingRuleManager(m_strConn);
                        //找出所有档案的父
                        strSql = "";
                        // Chooses the coding-rule key: KeyWord itself when fitem has a row whose
                        // citem_class equals it, and the ArchiveConfig mapping otherwise.
                        objCmd.CommandText = "select citem_class from fitem where citem_class='" + EscapeSql(KeyWord) + "'";
                        System.Data.SqlClient.SqlDataReader dr = objCmd.ExecuteReader();
                        string strKeyName = "";
                        if (dr.Read())
                        {
                            strKeyName = KeyWord;
                        }
                        else
                        {
                            strKeyName = config.GetCodeRuleKeyWord(KeyWord);
                        }
                        // The reader is closed here, before the adapter reuses the same command
                        // and connection for the next fill.
                        dr.Close();

                        foreach (System.Data.DataRow row in objDataSet.Tables[0].Rows)
                        {
                            string strCode = row["code"].ToString();
                            // Each matched row adds one select for itself and its ancestors. For
                            // example, if 010102 has ancestors 01 and 0101, the select is "...
                            // where code='01' or code='0101' or code='010102'", and the selects
                            // are joined with union, which also removes duplicate ancestors.
                            string[] codes = rules.GetAncestorCodes(strKeyName, strCode);
                            strSql += "select " + sCodeField + " As code,"
                            + sNameField + " As name,"
                            + sGradeField + " As iGrade,"
                            + sIsEnd + " As bEnd from " + sTable + " where ";
                            for (int i = 0; i < codes.Length; i++)
                                strSql += sCodeField + "='" + EscapeSql(codes[i]) + "' or ";

                            strSql += sCodeField + "='" + EscapeSql(strCode) + "' union ";
                        }
                        int nPos = strSql.LastIndexOf("union");
                        strSql = strSql.Substring(0, nPos);
                        strSql += " order by " + sCodeField;
                        // The table is cleared and then refilled under the same name, so the
                        // combined result replaces the first one in place rather than being added
                        // beside it.
                        objDataSet.Tables[0].Clear();
                        adapter.SelectCommand.CommandText = strSql;
                        adapter.Fill(objDataSet, objDataSet.Tables[0].TableName);
                    }
                }

                return objDataSet;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The message names the archive by Name so that the error shows which archive
                // failed.
                throw new Budget.SystemFramework.AppException("模糊匹配获取档案 '" + Name + "' 数据失败:" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion

        #region 自动化方案用到的属性和方法
        /// <summary>
        /// 转换后的非分类档案
        /// </summary>
        private NonSortArchive m_orgedArchive;

        /// <summary>
        /// A plain get/set over m_orgedArchive; nothing else in this class reads or writes the
        /// field.
        /// </summary>
        public NonSortArchive OrgedArchive
        {
            get { return m_orgedArchive; }
            set { m_orgedArchive = value; }
        }
        #endregion
    }
	#endregion
}
