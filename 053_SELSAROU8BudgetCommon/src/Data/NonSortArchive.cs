/*
 * Serves flat archives whose table, code column and name column come from ArchiveConfig keyed by
 * KeyWord. GetMatchData does a fuzzy search and GetBasicData fetches rows by code. Both can link
 * rows to the category code of an organizing archive, exclude some organization codes for
 * "EntityUnit", and drop the account's base currency for "ForeignCurrency" through GetAccID and
 * GetBenCurrency. GetIndividualsByXml wraps GetMatchData's rows with the category XML of
 * OrgingArchive and adds per-category counts. Each query method opens its own connection, passes
 * it to GetRightCommand and closes it in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SELSARO.U8.Budget.SystemFramework;
using U8Login;

namespace SELSARO.U8.Budget.Common.Data
{

/// <summary>
/// 非树型档案类
/// </summary>
public class NonSortArchive : Archive
{
    #region 属性

    /// <summary>
    /// When OrgingArchive is null, GetBasicData ignores bDataSorted and
    /// GetColumnQueryConditionIfDataSorted returns an empty string.
    /// </summary>
    private SortArchive m_orgingArchive;	//组织非定种档案的原始档案
    public SortArchive OrgingArchive	//组织非定种档案的原始档案
    {
        set { m_orgingArchive = value; }
        get { return m_orgingArchive; }
    }

    #endregion

    #region 得到本单位账套编号
    /// <summary>
    /// 得到本单位账套编号
    /// </summary>
    /// <returns></returns>
    private string GetAccID()
    {
        // The account id is the first three characters after "UFDATA_", searching from index 1 and
        // stopping at the next ';'; "Database=UFDATA_001_X;" gives "001_X" and then "001".
        int anchor1 = m_strConn.IndexOf("UFDATA_", 1) + 7;
        int anchor2 = m_strConn.IndexOf(";", anchor1);
        string strConn = m_strConn.Substring(anchor1, anchor2 - anchor1);
        return strConn.Substring(0, 3);
    }
    #endregion

    #region 得到账套本位币
    /// <summary>
    /// 得到账套本位币
    /// </summary>
    /// <param name="cmd"></param>
    /// <returns></returns>
    private string GetBenCurrency(SqlCommand cmd)
    {
        string strAccID = GetAccID();
        // The caller's command is reused, so its text and parameters are overwritten here.
        cmd.CommandText = "select cCurName from UfSystem.dbo.Ua_account where cAcc_id = @accId";
        cmd.Parameters.Clear();
        cmd.Parameters.AddWithValue("@accId", strAccID);
        // Only the first row is read; with no row the result is an empty string.
        SqlDataReader reader = cmd.ExecuteReader();
        string value = "";
        if (reader.Read())
        {
            value = (string)reader["cCurName"];
        }
        reader.Close();
        return value;
    }
    #endregion

    #region 本类型实例化方法
    /// <summary>
    /// 带各种属性的构造函数
    /// </summary>
    /// <param name="strKey">关键字</param>
    /// <param name="strName">档案名称</param>
    /// <param name="bCustom">是否自定义</param>
    /// <param name="strConn">数据库连接字符串</param>
    /// <param name="cmd">事务</param>
    public NonSortArchive(string strKey, string strName, 
                    bool bCustom, bool bCaliber,
                    string strConn, SqlCommand cmd)
        : base(strKey, strName, bCustom, false, bCaliber, strConn, cmd)
    {
        // m_bSort is set to false for every instance.
        m_bSort = false;
    }
    #endregion


    #region GetMatchData 模糊查询档案数据

    /// <summary>
    /// 对档案数据进行模糊查询，得出值与strMatch进行模糊比较后的档案数据组成的DataSet.
    /// 本档案向上关联:如果有原始档案,则该方法返回的DataSet中应有可以公其他表使用的关联字段,即'sortCode'.
    /// 该字段不能在外部修改.
    /// </summary>
    /// <param name="strMatch">要进行模糊查询的值，如果strMatch为null，给出所有值</param>
    /// <returns>档案数据组成的DataSet</returns>
    public virtual DataSet GetMatchData(string strMatch)
    {
        // The local ArchiveConfig maps KeyWord to the data table and its code and name fields.
        ArchiveConfig config = new ArchiveConfig();
        
        SqlConnection conn = new SqlConnection(m_strConn );
        try
        {
            SqlCommand sqlCommand = GetRightCommand( conn );
            string sDataTableName = config.GetDataTable(KeyWord);
            string sFieldCode = config.GetCodeField(KeyWord);
            string sFieldName = config.GetNameField(KeyWord);
            string sOrgField = "";//所属组织档案编号栏目名
            // sortCode and count are added only when OrgArchive is set and KeyWord is not
            // "EntityUnit".
            if (OrgArchive != null && KeyWord != "EntityUnit")
            {
                sOrgField = config.GetCodeField(OrgArchive.KeyWord);
            }
            string sSql = "select "+sFieldCode+" As code,"+sFieldName+" As name ";
            string sCondition="";
            if (strMatch != null)
            {
                sCondition = "(("+sFieldCode+" like '%'+@match+'%') or ("+
                                sFieldName+" like '%'+@match+'%'))";
            }

            if (sOrgField != "")
            {
                // The correlated count covers rows with the same organizing code that also pass
                // the search filter.
                sSql = sSql + "," + sOrgField + " As sortCode,(select count(*) from " 
                    + sDataTableName +" As T1  where T1."+sOrgField+"= T2."+sOrgField ;
                if (sCondition != "")
                {
                    sSql = sSql + " and ";
                }
                sSql = sSql+ sCondition +") As count";
            }

            sSql = sSql+" from " + sDataTableName + " As T2 ";
            if (sCondition != "")
            {
                sSql = sSql + " where ";
            }
            sSql = sSql + sCondition;
            
            //去除部门、员工中的0.
            if (KeyWord == "EntityUnit")
            {
                // The clause joins with "and" after a search filter or opens with "where", and it
                // excludes codes that BG_Organ flags with bSuper or bOwner.
                if (sCondition != "")
                {
                    sSql = sSql + " and ";
                }
                else
                {
                    sSql = sSql + " where ";
                }
                sSql = sSql + " T2." + sFieldCode + 
                    " not in (select cOrganCode from BG_Organ where bSuper=1 or bOwner=1) ";
            }
            
            sSql = sSql + " order by T2." + sFieldCode;

            sqlCommand.CommandType = CommandType.Text;
            sqlCommand.CommandText = sSql;
            sqlCommand.Parameters.Clear();
            if (strMatch != null)
            {
                sqlCommand.Parameters.AddWithValue("@match", strMatch);
            }
            SqlDataAdapter da = new SqlDataAdapter( sqlCommand );

            DataSet tempDS = new DataSet();
            da.Fill(tempDS);
            // Only the first row named like the base currency is removed. GetBenCurrency rewrites
            // the adapter's command, but this happens after Fill, so the rows already read are
            // unaffected.
            if (KeyWord == "ForeignCurrency")
            {
                DataRow[] rows = tempDS.Tables[0].Select("name='"+GetBenCurrency(da.SelectCommand)+"'") ;//删除账套本位币
                if( rows.Length > 0 )
                    rows[0].Delete();
                // AcceptChanges removes the deleted row from the table's Rows.
                tempDS.Tables[0].AcceptChanges();
            }

            return tempDS;
        }
        catch( SqlException se )
        {
            throw new AppException(se.Message);
        }
        finally
        {
            conn.Close();
        }
        
    }
    #endregion

    #region GetBasicData 获取档案基本数据
    /// <summary>
    /// 获取档案基本数据
    /// 本栏目向上关联:如果有原始档案,则该方法返回的DataSet中应有可以公其他表使用的关联字段,即'sortCode'.
    /// 该字段不能在外部修改.
    /// </summary>
    /// <param name="sCodes">档案编码组成的数组,如果为null,则表示获取所有档案的基本数据</param>
    /// <param name="bDataSorted">指明要返回的数据是否已经分类，对于没有分类结构的档案，该参数无效</param>
    /// <returns>返回包含档案基本数据的数据集</returns>
    public override DataSet GetBasicData(string[] sCodes,bool bDataSorted)
    {
        // For "EntityUnit" the category-linked path is never used.
        if (KeyWord == "EntityUnit")
        {
            bDataSorted = false;
        }
        SqlConnection conn = new SqlConnection(m_strConn);
        try
        {
            SqlCommand sqlCommand = GetRightCommand( conn );
            sqlCommand.Parameters.Clear();

            string sTable = config.GetDataTable(KeyWord);
            string sCodeColumn = config.GetCodeField(KeyWord);
            string sNameColumn = config.GetNameField(KeyWord);

            bool bHadWhere = false;
            string sql = "select "+sTable+"."+sCodeColumn + " as code," + sTable +"."+sNameColumn+" as name ";
            // Without sorting or without an organizing archive, the query is a plain select,
            // optionally restricted by an IN list.
            if (!bDataSorted || (OrgingArchive == null))
            {
                sql = sql + " from "+sTable+" ";
                if (sCodes != null && sCodes.Length == 0)
                {
                    // An empty array matches no row.
                    bHadWhere = true;
                    sql = sql + " where (1<>1)";
                }
                else if (sCodes != null)
                {
                    bHadWhere = true;
                    sql = sql + " where ("+sTable+"."+sCodeColumn+" in(";
                    for (int i = 0; i < sCodes.Length; i++)
                    {
                        // {"01","02"} produces "in(@code0,@code1))" once the trailing comma is
                        // removed, and a null element is bound as an empty string.
                        sql = sql + "@code" + i + ",";
                        sqlCommand.Parameters.AddWithValue("@code" + i, sCodes[i] ?? "");
                    }
                    sql = sql.Remove(sql.Length - 1, 1) + "))";
                }
            }
            else
            {
                // The sorted path adds the organizing archive's category code column and filters
                // rows by category prefix.
                string strSortCodeCol = OrgingArchive.GetSortCodeField();
                string strOrgTable = config.GetDataTable(OrgingArchive.KeyWord);
                sql = sql + "," + sTable +"."+strSortCodeCol ;
                sql = sql + " from " + sTable;
                if (sCodes != null)
                {
                    // Exactly one category code is accepted here.
                    if (sCodes.Length!=1)
                        throw new AppException("所给分类编号不唯一");
                    sql = sql + " inner join " + strOrgTable
                        + " on " + sTable + "." + strSortCodeCol
                        + "=" + strOrgTable + "." + strSortCodeCol + " ";
                    // A prefix test: sCodes[0] = "01" becomes substring(col,1,2)=@sortCode,
                    // matching "01" and "0101". When sCodes is null there is no join and no
                    // filter.
                    sql = sql + " where (substring(" + sTable + "." + strSortCodeCol +
                        ",1," + sCodes[0].Length + ")=@sortCode)";
                    sqlCommand.Parameters.AddWithValue("@sortCode", sCodes[0]);
                    bHadWhere = true;
                }
            }

            //去除员工、部门中的0
            if (KeyWord == "EntityUnit")
            {
                if (bHadWhere)
                    sql = sql + " and ";
                else
                    sql = sql + " where ";
                // The cComCode column is referenced without a table prefix.
                sql = sql + " cComCode not in (select cOrganCode from BG_Organ where bSuper=1 or bOwner=1)";
            }

            sqlCommand.CommandType = CommandType.Text;
            sqlCommand.CommandText = sql;

            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = sqlCommand;
            
            DataSet tempDS = new DataSet();
            da.Fill(tempDS);
            if (KeyWord == "ForeignCurrency")
            {
                DataRow[] rows = tempDS.Tables[0].Select("name='"+GetBenCurrency(da.SelectCommand)+"'") ;//删除账套本位币
                if( rows.Length > 0 )
                {
                    rows[0].Delete();
                }
                tempDS.Tables[0].AcceptChanges();
            }
            return tempDS;
        }
        catch( SqlException se )
        {
            throw new AppException(se.Message);
        }
        finally
        {
            conn.Close();
        }

    }
    #endregion

    #region GetColumnQueryConditionIfDataSorted 
    /// <summary>
    /// 如果数据是已经分类的，返回栏目查询语句中需要的条件字句
    /// </summary>
    /// <param name="sCodes">分类编码数组</param>
    /// <param name="sKeyField">本档案中数据所属分类编码对应的栏目名称</param>
    /// <returns>查询语句中需要的条件字句</returns>
    protected override string GetColumnQueryConditionIfDataSorted(string[] sCodes,
        string sKeyField)
    {
        // With no organizing archive an empty string is returned, meaning no condition.
        if (OrgingArchive == null)
        {
            return "";//不用分类
        }
        
        string ReturnValue = "";
        if (sCodes != null)
        {
            if (sCodes.Length != 1)
                throw new AppException("分类获取被组织档案栏目时,只允许唯一分类编号");
            ArchiveConfig config = new ArchiveConfig();
            // This is the same prefix test as in GetBasicData, but the value is inlined as an
            // N'...' literal with single quotes doubled. When sCodes is null the method returns
            // null, not "".
            ReturnValue = ReturnValue + " where ((substring(" 
                + config.GetDataTable(KeyWord) + "." + sKeyField + ",1,"+sCodes[0].Length+")=N'"+sCodes[0].Replace("'", "''")+"'))";
            return ReturnValue;
        }
        return null;
    }
    #endregion

    #region GetIndividualsByXml 以XML格式返回档案中所有个体
    /// <summary>
    /// 以XML格式返回档案中所有个体,除了栏目中的数据以外,加入分类信息,以便客户端显示所有被分类信息.
    /// 示例:
    /// <![CDATA[?xml version='1.0' encoding='gb2312'><ArchiveData><Individual><code>0101
    /// </code><name>基本科研费
    /// </name></Individual><Individual><code>0102</code><name>重点科研费
    /// </name></Individual><Individual><code>0103</code>
    /// <name>成果推广费
    /// </name></Individual><SortArchiveData><Sort code='' name=''><Sort code='01' 
    /// name='基本建设项目类'><Sort code='0101' name='在建工程'>
    /// </Sort><Sort code='0102' name='评估期招投标' iGrade='1' bEnd='1'/><Sort code='0103' 
    /// name='其 他' iGrade='1' bEnd='1'/></Sort><Sort code='02' name='更新改造项目类'>
    /// <Sort code='0201' name='改造资金' iGrade='1' bEnd='1'/>
    /// <Sort code='0202' name='费用类成本' iGrade='1' bEnd='1'/></Sort><Sort code='03' 
    /// name='生产类项目'><Sort code='0301' name='勘探开发' iGrade='1' bEnd='1'/>
    /// <Sort code='0302' name='老区措施' iGrade='1' bEnd='1'/></Sort><Sort code='04' 
    /// name='科研类'><Sort code='0401' name='小型评价管理' iGrade='1' bEnd='1'/></Sort>
    /// <Sort code='05' name='技术改造'><Sort code='0501' name='直接材料' iGrade='1' bEnd='1'/>
    /// <Sort code='0502' name='工资性支出' iGrade='1' bEnd='1'/><Sort code='0503' name='固定资产折旧'
    /// iGrade='1' bEnd='1'/></Sort></Sort></SortArchiveData></ArchiveData>]]>
    /// 
    /// </summary>
    /// <param name="strMatch">查询表达式</param>
    /// <returns>以XML格式返回档案中所有个体</returns>
    public string GetIndividualsByXml(string strMatch)
    {
        // The rows carry sortCode and count only when GetMatchData adds them. Without those
        // columns no counts are attached to the category tree.
        DataSet ds = GetMatchData(strMatch);
        // The renames make the XML elements NonSortArchiveData and Individual.
        ds.DataSetName = "NonSortArchiveData";
        ds.Tables[0].TableName = "Individual";
        string strSql1 = ds.GetXml();

        string strSql2 = "";
        // Without OrgingArchive the tree part stays empty, leaving only the wrapping Sort element.
        if( OrgingArchive != null )
        {
            System.Xml.XmlDocument xmlDoc2 = new System.Xml.XmlDocument() ;
            strSql2 =OrgingArchive.GetSortsByXml(null,null,null );
            xmlDoc2.LoadXml(strSql2);

            string strPreSort = "";
            string strSort = "";
            if( ds.Tables[0].Columns.Contains("sortCode") )
            foreach( DataRow row in ds.Tables[0].Rows )
            {
                strSort = row["sortCode"].ToString();
                // All rows of one category carry the same count, so it is written only when
                // sortCode changes.
                if( strSort != strPreSort )
                {
                    System.Xml.XmlNode node = xmlDoc2.SelectSingleNode(".//Sort[@code='"+strSort+"']") ;
                    System.Xml.XmlAttribute attr = xmlDoc2.CreateAttribute("count");
                    attr.Value = row["count"].ToString() ;
                    node.Attributes.Append(attr);
                    
                    strPreSort = strSort;
                }
            }

            // InnerXml drops the tree's root element; its children are rewrapped below.
            strSql2 = xmlDoc2.DocumentElement.InnerXml;
        }
        
        // The envelope is the same as the one GetItemsByXml in ItemBigSortArchive builds, so both
        // produce the same ArchiveData layout.
        string sResult = "<?xml version='1.0' encoding='gb2312'?><ArchiveData>" + strSql1+
            "<SortArchiveData><Sort code='' name=''>" + strSql2 +"</Sort></SortArchiveData></ArchiveData>";
        return sResult;

    }
    #endregion
}


}
