/*
 * Reads a project-category archive from SQL Server, or the inventory archive when KeyWord is "ch".
 * Table names are built from KeyWord, and each column name switches between project and inventory
 * fields. GetBasicData runs two SELECTs, one for categories and one for items, and fills both into
 * a single ItemSort table. Item codes are stored as "categoryCode@itemCode", and
 * HandleItemSort_ItemGrade then derives each item's grade and end flags from its parent category
 * row. GetArchiveColumnData, GetMatchItemData and GetItemsByXml build on these pieces to add
 * caption-named columns, do fuzzy searches and produce XML that joins items with the category tree
 * from GetSortsByXml. Each query method opens its own SqlConnection, passes it to GetRightCommand
 * and closes it in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Common.Data
{

/// <summary>
/// 项目大类
/// </summary>
public class ItemBigSortArchive : SortArchive
{
    /// <summary>
    /// 项目大类档案实例化.
    /// </summary>
    /// <param name="strKey">档案类型</param>
    /// <param name="strName">档案名称</param>
    /// <param name="strConn">数据库连接字符串</param>
    /// <param name="cmd">事务</param>
    public ItemBigSortArchive(string strKey, string strName, 
        string strConn,SqlCommand cmd)
        : base(strKey, strName, false,true, strConn, cmd)
    {
    }

    #region GetBasicData 获取项目大类基本信息
   /// <summary>
    /// 获取项目类的基本信息DataSet数据集,该DataSet中包含四张表.
    /// ItemSort,ItemIndividual,ItemInfo and MsgInfo.
    /// ItemSort表：项目分类信息.编号,名称,iGrade,bEnd
    /// ItemIndividual表：项目编号+分类编号,名称
    /// ItemInfo:项目类编号
    /// MsgInfo:项目类描述
    ///  </summary>
    /// <param name="sCodes">packages分类编码组成的数组,如果为null,则表示获取所有项目类的基本数据</param>
    /// <param name="bDataSorted">指明要返回的数据是否已经分类</param>
    /// <returns>返回包含项目类基本数据的数据集</returns>
    public override DataSet GetBasicData(string[] sCodes, bool bDataSorted)
    {
        // The connection is handed to GetRightCommand and closed in the finally block, whether the
        // query succeeds or throws.
        SqlConnection conn = new SqlConnection(m_strConn );
        try
        {
            // These are the project-category column names; every one is replaced below when
            // KeyWord is "ch", so the queries match the tables chosen by GetSortDataTable and
            // GetItemDataTable.
            string scItemCCode="cItemCcode" ;
            string scItemCname="cItemCname";
            string iItemCGrade="iItemCgrade";
            string bItemCEnd="bItemCend";
            string scItemCode="citemcode";
            string scItemName="citemname";
            if( KeyWord == "ch" )
            {
                scItemCCode="cInvCCode" ;
                scItemCname="cInvCName";
                iItemCGrade="iInvCGrade";
                bItemCEnd="bInvCEnd";
                scItemCode="cInvCode";
                scItemName="cInvName";
            }

            

            SqlCommand sqlCommand = GetRightCommand( conn );
            // Parameters are cleared so that only the @code, @sortCode or @itemCode values added
            // below are bound to this command.
            sqlCommand.Parameters.Clear();
            SqlDataAdapter da = new SqlDataAdapter( );

            // Index 0 is the category table and index 1 is the item table.
            string[] sTables = {this.GetSortDataTable(),this.GetItemDataTable()};

            string sqlText1 = "select "+scItemCCode+" as code,"+scItemCname+
                " as name,"+iItemCGrade+" as iGrade,"+
                bItemCEnd +" as bEnd from "+
                sTables[0] ;
            // Item rows get a composite code; category "01" and item "003" give "01@003", so
            // category rows and item rows share one code column and are told apart by the '@'.
            string sqlText2 = "select ("+scItemCCode+"+'@'+"+scItemCode+") as code,"+scItemName+
                " as name from "+ sTables[1] ;

            // When sCodes is null, neither query gets a WHERE clause, so all categories and all
            // items are returned.
            if ( sCodes != null )
            {
                // An empty array is rejected with an exception instead of returning an empty
                // result.
                if ( sCodes.Length == 0 )
                    throw new AppException("数组sCodes的长度必须大于0");
            
                // In sorted mode only sCodes[0] is used and any further elements are ignored.
                if (bDataSorted )
                {
                    string strCode = sCodes[0];
                    // A code without '@' is treated as a category prefix; "01" matches categories
                    // "01" and "0101" and every item whose category code starts with "01".
                    if (strCode.IndexOf("@")==-1)
                    {
                        sqlText1 = sqlText1 + " where "+scItemCCode+" like @code+'%'";
                        sqlText2 = sqlText2 + " where "+scItemCCode+" like @code+'%'";
                    }
                    else
                    {
                        // A code with '@' names one item, so the category query is dropped and the
                        // item query must match the composite code exactly.
                        sqlText1 = "";
                        sqlText2 = sqlText2 + " where ("+scItemCCode+"+'@'+"+scItemCode +
                            ")=@code";
                    }
                    sqlCommand.Parameters.AddWithValue("@code", strCode);
       
                }
                else
                {
                     // In unsorted mode the codes are split into plain category codes and
                     // composite "category@item" codes, and each list filters its own query.
                     ArrayList alItemCode= new ArrayList();//存货编码
                     ArrayList alInvCode = new ArrayList();//存货编码

                    for (int i = 0; i < sCodes.Length; i++)
                    {
                        if (sCodes[i].IndexOf("@")==-1)
                        {
                            alItemCode.Add( sCodes[i] );
                        }
                        else
                        {
                            alInvCode.Add( sCodes[i] );
                        }
                    }

                    // Two category codes produce " where cItemCcode in (@sortCode0,@sortCode1)",
                    // with one parameter per element and the comma and closing bracket placed by
                    // index.
                    for (int i = 0; i < alItemCode.Count; i++)
                    {
                        if (i == 0)
                            sqlText1 = sqlText1 + " where "+scItemCCode+" in (";
                        sqlText1 = sqlText1 + "@sortCode" + i;
                        sqlCommand.Parameters.AddWithValue("@sortCode" + i, (string)(alItemCode[i]));
                        if( i < alItemCode.Count - 1 )
                            sqlText1 = sqlText1 + ",";
                        if (i == alItemCode.Count - 1 )
                            sqlText1 = sqlText1 + ")";
                    }

                    // This builds the same IN list for items, but compares it against the
                    // composite category@item expression.
                    for (int i = 0; i < alInvCode.Count; i++)
                    {
                        if (i == 0)
                            sqlText2 = sqlText2 + " where ( "+scItemCCode+"+'@'+"+
                                scItemCode + ") in (";
                        sqlText2 = sqlText2 + "@itemCode" + i;
                        sqlCommand.Parameters.AddWithValue("@itemCode" + i, (string)(alInvCode[i]));
                        if( i < alInvCode.Count - 1 )
                            sqlText2 = sqlText2 + ",";
                        if (i == alInvCode.Count - 1 )
                            sqlText2 = sqlText2 + ")";
                    }
                    // A list that received no codes blanks its query so it is skipped below,
                    // instead of running without a filter.
                    if (alItemCode.Count == 0)
                        sqlText1 = "";
                    if (alInvCode.Count ==0)
                        sqlText2 = "";
                }
            }
            sqlCommand.CommandType = CommandType.Text;
            sqlCommand.CommandText = sqlText1;
            // The item query returns only code and name, so item rows get DBNull in iGrade and
            // bEnd until HandleItemSort_ItemGrade fills them.
            da.MissingSchemaAction = MissingSchemaAction.Add;
            da.SelectCommand = sqlCommand;

            DataSet tempDS = new DataSet();
            // The table is created with typed columns first so that iGrade is a Byte and bEnd a
            // Boolean, which the byte cast in HandleItemSort_ItemGrade depends on.
            DataTable tableSort = new DataTable("ItemSort");
            tableSort.Columns.Add("code",System.Type.GetType("System.String") );
            tableSort.Columns.Add("name",System.Type.GetType("System.String") );
            tableSort.Columns.Add("iGrade",System.Type.GetType("System.Byte") );
            tableSort.Columns.Add("bEnd",System.Type.GetType("System.Boolean") );
            tempDS.Tables.Add( tableSort );

            // An empty command text means that query was dropped above, so Fill is not called.
            if (da.SelectCommand.CommandText!="")
                da.Fill(tempDS,"ItemSort");

            da.SelectCommand.CommandText = sqlText2;
            // The second Fill appends item rows to the same ItemSort table, after the category
            // rows.
            if (da.SelectCommand.CommandText!="")
                da.Fill(tempDS,"ItemSort");

            // This must run after both fills because it looks up each item's parent category row
            // in the same table.
            HandleItemSort_ItemGrade(tempDS);

            return tempDS;
        }
        catch(SqlException se)
        {
            // Only SqlException is wrapped into AppException; any other exception propagates
            // unchanged.
            throw new AppException("获取项目大类的内容失败!"+se.Message);
        }
        finally
        {
            conn.Close();
        }
    }
    #endregion

    #region 设置项目大类的一些属性
    /// <summary>
    /// For each item row it finds the category row with the code before '@'. Category "01" at grade
    /// 1 with item "01@003" gives the item grade 2 and bEnd true, and sets the category's bEnd to
    /// false. An item whose category was not fetched keeps null grade and end values.
    /// </summary>
    private void HandleItemSort_ItemGrade(DataSet ds)
    {
        DataTable table = ds.Tables[0] ;
        // Only item rows contain '@', so only they are selected here.
        DataRow[] rows1 = table.Select("code like '%@%'");
        foreach(DataRow row in rows1)
        {
            string strCode = (string)row["code"] ;
            string[] strCodes = strCode.Split('@') ;
            string strParentCode = strCodes[0];
            string strIndividual = strCodes[1];

            DataRow[] rows = table.Select("code = '"+strParentCode+"'") ;
            if (rows.Length > 0)
            {
                row["iGrade"] = ((byte)rows[0]["iGrade"])+1;
                row["bEnd"] = true;
                rows[0]["bEnd"] = false;
            }
        }
    }
    #endregion

    #region 获得档案中各栏目的名称
    /// <summary>
    /// 获得档案中各栏目的名称,不包括编号,获取顺序为先取自定义的,后取为自定义的.
    /// </summary>
    /// <returns>不包括编号的各栏目名称.</returns>
    public override string[] GetColumnNames()
    {
        // The extra column captions come from fitemstructure, without the fixed captions listed in
        // GetOtherItemColumns.
        DataTable table = GetOtherItemColumns();
        
        string[] ReturnValue = null;
        // For projects the caption of the citemname row goes into slot 2 and that row is deleted,
        // so the array holds the five fixed names plus the remaining rows. With 4 rows this gives
        // 5 + 4 - 1 = 8 entries.
        if( KeyWord != "ch" )
        {
            ReturnValue = new string[5 + table.Rows.Count - 1] ;
            ReturnValue[0] = "编号";
            ReturnValue[1] = "项目分类名称";
            DataRow[] rowstemp =table.Select("cfield_name='citemname'");
            ReturnValue[2] = rowstemp[0]["ctext"].ToString();
            rowstemp[0].Delete();
            // AcceptChanges removes the deleted row from Rows, so the count and the loop below no
            // longer see it.
            table.AcceptChanges();
            ReturnValue[3] = "项目分类编号" ;
            ReturnValue[4] = "项目编号" ;
        }
        else
        {
            // For inventory the item-name caption is fixed, and GetOtherItemColumns already
            // excluded it, so every returned row follows the five fixed entries.
            ReturnValue = new string[5 + table.Rows.Count] ;
            ReturnValue[0] = "编号";
            ReturnValue[1] = "存货分类名称";
            ReturnValue[2] = "存货名称";
            ReturnValue[3] = "存货分类编号" ;
            ReturnValue[4] = "存货编号" ;
        }

       
        // Captions are copied from index 5 onward in table row order.
        for (int i = 0; i < table.Rows.Count; i++)
            ReturnValue[5+i] = (string)table.Rows[i]["ctext"];
        return ReturnValue;
    }

    private DataTable GetOtherItemColumns()
    {
        SqlConnection conn = new SqlConnection( m_strConn );
        try
        {
            SqlCommand sqlCommand = GetRightCommand( conn );
            // This selects field name and caption for the columns of this archive class
            // (citem_class equals KeyWord), excluding the fixed captions added below.
            string sql = "select cfield_name,ctext" +
                " from fitemstructure where ";
            sql = sql + "(citem_class=@itemClass) and ";
            string sTemp = " cText not in (";
            if (KeyWord != "ch")
            {
                // The project list does not exclude the item-name caption, so the citemname row
                // stays available for GetColumnNames to place in slot 2; the inventory list
                // excludes 存货名称 instead.
                sTemp = sTemp + "'编号','项目分类名称','所属分类码','项目编号','自动编号','其他系统是否使用'";
            }
            else
            {
                sTemp = sTemp + "'编号','存货分类名称','所属分类码','存货名称','存货编号','自动编号','其他系统是否使用'";
            }
            sTemp = sTemp + ")";
            sql = sql + sTemp ;
            SqlDataAdapter da = new SqlDataAdapter( );
            sqlCommand.CommandType = CommandType.Text;
                sqlCommand.CommandText = sql;
            sqlCommand.Parameters.Clear();
            // A null KeyWord is bound as an empty string.
            sqlCommand.Parameters.AddWithValue("@itemClass", KeyWord ?? "");
            da.SelectCommand = sqlCommand;
            DataSet tempDs = new DataSet();
            da.Fill(tempDs);
            return tempDs.Tables[0];
        }
        catch(Exception e)
        {
            // Every exception, not only SqlException, is rewrapped with its message alone.
            throw new AppException(e.Message );
        }
        finally
        {
            conn.Close();
        }
    }
    #endregion

    #region 获得制定编号数组中项目的栏目数据
    /// <summary>
    /// 获得制定编号数组中项目的栏目数据,栏目数据以'编号'为主键返回Table.
    /// </summary>
    /// <param name="columnNames">表示指定的栏目名称,不要包括编号</param>
    /// <param name="sCodes">档案编码组成的数组,如果为null,则表示获取所有档案的基本数据</param>
    /// <param name="bDataSorted">指明要返回的数据是否已经分类，对于没有分类结构的档案，该参数无效</param>
    /// <returns>返回档案的栏目数据.</returns>
    public override DataSet GetArchiveColumnData(string[] columnNames,string[] sCodes,bool bDataSorted)
    {
        // The result starts from GetBasicData's ItemSort table reduced to its code column, renamed
        // 编号, and requested columns are appended after it.
        DataSet ds1 = GetBasicData(sCodes,bDataSorted);
        DataTable table = ds1.Tables[0] ;

        table.Columns["code"].ColumnName = "编号" ;
        table.Columns.Remove("name");
        table.Columns.Remove("iGrade");
        table.Columns.Remove("bEnd");

        // With no requested captions the DataSet holds only the codes.
        if (columnNames.Length == 0) 
        {
            return table.DataSet ;
        }

        SqlConnection conn = new SqlConnection( m_strConn );
        try
        {
            SqlCommand sqlCommand = GetRightCommand( conn );
            DataTable tempTable = new DataTable();
            // Captions are mapped to database field names for this archive class.
            string sql = "select ctext as ColumnName,"+
                "cfield_name as FieldName from "+
                "fitemstructure where citem_class=@itemClass";
            sqlCommand.CommandType = CommandType.Text;
            sqlCommand.CommandText = sql;
            sqlCommand.Parameters.Clear();
            sqlCommand.Parameters.AddWithValue("@itemClass", KeyWord ?? "");
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = sqlCommand;
            da.Fill(tempTable);

            string strColumns = "";
            foreach (string strT in columnNames)
            {
                // The code and category captions are skipped because they are filled from the code
                // itself further down, not read from the item table.
                if( (strT!="编号") &&
                    (strT!="项目分类名称") &&
                    (strT!="存货分类名称") &&
                    (strT!="项目分类编号") &&
                    (strT!="存货分类编号") )
                {
                    // An unknown caption throws; each known one adds "field as [caption]" to the
                    // select list and an empty column named after the caption.
                    DataRow[] rows = tempTable.Select("ColumnName='"+strT+"'");
                    if (rows.Length == 0)
                        throw new AppException("项目大类 '"+Name+"' 中项目的栏目名称 '"+strT+"' 不存在!");
                    string fieldT = rows[0]["FieldName"].ToString();
                    strColumns = strColumns + fieldT + " as ["+strT+"],";
                    table.Columns.Add(strT,System.Type.GetType("System.Object"));
                }
            }
            if (strColumns.Length > 0)
            {
                string strTable = "";
                string strItemCode = "" ;
                if (KeyWord == "ch")
                {
                    strTable = "Inventory";
                    strItemCode = "cInvCode" ;
                }
                else
                {
                    strTable = this.GetItemDataTable() ;
                    strItemCode = "citemcode" ;
                }
                // The item code is appended last, giving a list such as "f1 as [A],f2 as
                // [B],citemcode".
                strColumns = strColumns + strItemCode;
                sql = "select " + strColumns + " from " + strTable;
                // Only item rows ('@' in the code) are looked up, with one query per row; category
                // rows keep null in the added columns.
                foreach( DataRow row in table.Rows )
                {
                    string strCode = row["编号"].ToString() ;
                    int p = strCode.IndexOf("@");
                    if (p != -1)
                    {
                        // The text after '@' is the item code, so "01@003" becomes "003".
                        strCode = strCode.Substring(p+1,strCode.Length-p-1) ;

                        string strCmd = sql + " where "+strItemCode+"=@itemCode" ;
                        da.SelectCommand.CommandText = strCmd;
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@itemCode", strCode);
                        DataTable tableT = new DataTable();
                        da.Fill(tableT);
                        // Only the first matching row is used, and when nothing matches the row
                        // keeps nulls.
                        if (tableT.Rows.Count != 0 )
                        {
                            // Every column after 编号 is at this point a requested caption, which
                            // matches an alias in the SELECT, so the values can be copied by name.
                            for (int i=1;i<table.Columns.Count;i++)
                            {
                                string strT = table.Columns[i].ColumnName ;
                                row[strT] = tableT.Rows[0][strT] ;
                            }
                        }
                    }
                }
            }
            // The category code and name columns are appended last, so Count - 2 and Count - 1
            // address them in the loop below.
            if (KeyWord == "ch")
            {
                table.Columns.Add("存货分类编号",System.Type.GetType("System.Object"));
                table.Columns.Add("存货分类名称",System.Type.GetType("System.Object"));
            }
            else
            {
                table.Columns.Add("项目分类编号",System.Type.GetType("System.Object"));
                table.Columns.Add("项目分类名称",System.Type.GetType("System.Object"));
            }
            foreach( DataRow row in table.Rows  )
            {
                string strCode = row["编号"].ToString();
                int p = strCode.IndexOf("@");
                // A category row uses its own code; an item row uses the part before '@', and
                // GetArchiveItemName supplies the name for that code.
                if ( p == -1 )
                {
                    row[table.Columns.Count - 2] = strCode;
                    row[table.Columns.Count - 1] = GetArchiveItemName(strCode);
                }
                else
                {
                    string strCode1 = strCode.Substring(0,p);
                    row[table.Columns.Count - 2] = strCode1;
                    row[table.Columns.Count - 1] = GetArchiveItemName(strCode1);
                }
            }
            // Every requested caption must now be a column; asking for 项目分类名称 when KeyWord is "ch"
            // fails here, because only 存货分类名称 was added.
            for( int i = 0;i < columnNames.Length;i++ )
            {
                if( !table.Columns.Contains(columnNames[i]) ) 
                    throw new AppException("档案 '"+Name+"' 没有名称为 '"+columnNames[i]+"' 的栏目!" );
            }
            // The table still belongs to the DataSet created by GetBasicData, which is what is
            // returned.
            return table.DataSet ;
        }
        catch( SqlException se)
        {
            throw new AppException(se.Message);
        }
        finally
        {
            conn.Close();
        }
    }
    #endregion

    #region GetSortDataTable 获取档案类型所在的数据库表名称
    /// <summary>
    /// 返回档案分类在数据库中的存储表名.
    /// </summary>
    /// <returns>档案分类在数据库中的存储表名.</returns>
    public override string GetSortDataTable()
    {
        // The name is built from KeyWord, so KeyWord "00" gives "fitemss00class" and "ch" gives
        // InventoryClass.
        if (KeyWord=="ch")
            return "InventoryClass";
        return "fitemss" + KeyWord + "class";
    }
    #endregion

    #region GetSortCodeField 获取分类编号栏目 
    /// <summary>
    /// 返回档案类型编号栏目，即分类编号的所属字段,编号在栏目中的位置不固定.
    /// </summary>
    /// <returns>档案栏目编号</returns>
    public override string GetSortCodeField()
    {
        // This getter and the three that follow return the category columns used in GetBasicData,
        // switching to inventory names when KeyWord is "ch".
        if (KeyWord=="ch")
            return "cInvCCode";
        return "cItemCcode";
    }
    #endregion
    #region GetSortNameField 获取分类名栏目 
    /// <summary>
    /// 返回档案类型名称栏目，即分类编号的所属字段,名称在栏目中的位置不固定.
    /// </summary>
    /// <returns>档案栏目编号</returns>
    public override string GetSortNameField()
    {
        if (KeyWord=="ch")
            return "cInvCName";
        return "cItemCname";
    }
    #endregion
 
   
    #region GetSortGradeField 获取分类级次字段 
    /// <summary>
    /// 返回档案类型级次字段,级次得栏目是固定的.
    /// </summary>
    /// <returns>档案级次栏目名称</returns>
    public override string GetSortGradeField()
    {
        if (KeyWord=="ch")
            return "iInvCGrade";
        return "iItemCgrade";
    }
    #endregion
    #region GetSortIsEndField 获取分类是否末级的字段
    /// <summary>
    /// 返回档案类型末级字段,末级字段栏目是固定的.
    /// </summary>
    /// <returns>档案末级字段栏目名称</returns>
    public override string GetSortIsEndField()
    {
        if (KeyWord=="ch")
            return "bInvCEnd";
        return "bItemCend";
    }
    #endregion

    #region GetItemDataTable 获取项目类的项目数据存储的表
    /// <summary>
    /// 获取项目类的项目数据存储的表
    /// </summary>
    /// <returns></returns>
    public string GetItemDataTable()
    {
        // Items live in "fitemss" + KeyWord, for example "fitemss00", or in Inventory for "ch".
        if (KeyWord=="ch")
            return "Inventory";
        return "fitemss" + KeyWord;
    }
    #endregion
    #region GetItemCodeField 获取项目大类中项目的编号栏目
    /// <summary>
    /// 获取项目大类中项目的编号栏目
    /// </summary>
    /// <returns></returns>
    public string GetItemCodeField()
    {
        if (KeyWord=="ch")
            return "cInvCode";
        return "citemcode";
    }
    #endregion
    #region GetItemNameField 获取项目大类中项目的名称栏目
    /// <summary>
    /// 获取项目大类中项目的名称栏目
    /// </summary>
    /// <returns></returns>
    public string GetItemNameField()
    {
        if (KeyWord=="ch")
            return "cInvName";
        return "citemname";
    }
    #endregion
    #region GetMatchItemData 项目类的模糊查询
    /// <summary>
    /// 对项目类数据进行模糊查询，得出项目名称、编号和分类名称与strMatch进行模糊比较后的
    /// 项目数据组成的DataSet.
    /// </summary>
    /// <param name="strMatch">要进行模糊查询的值，如果strMatch为null，给出所有值,模糊查询表达式不进行检查</param>
    /// <returns>项目数据组成的DataSet</returns>
    public DataSet GetMatchItemData(string strMatch)
    {
        SqlConnection conn = new SqlConnection( m_strConn );
        try
        {
            string strItemTable = GetItemDataTable();
            string strItemCode = GetItemCodeField();
            string strItemName = GetItemNameField();

            string strSortTable = GetSortDataTable();
            string strSortCode = GetSortCodeField();
            string strSortName = GetSortNameField();

            // Each row carries item code and name together with the category code and name taken
            // from the joined category table.
            string strSql = "select "+strItemCode+" As code,"+strItemName+" As name,"+strSortTable+"."+strSortCode+" As sortCode,"
                +strSortTable+"."+strSortName+" As sortName " ;
            string strCondition = "";
            if (strMatch != null)
            {
                strCondition = "((" + strItemCode + " like '%'+@match+'%') or ("
                                + strItemName + " like '%'+@match+'%'))";
            }

            // The correlated count covers items in the same category that also pass the search
            // filter; a category with 10 items of which 3 contain "ab" shows count 3 on each of
            // those 3 rows.
            strSql = strSql + "," + strSortTable+"."+strSortCode + " As sortCode,(select count(*) from "
                + strItemTable + " As T1  where T1." + strSortCode + "= T2." + strSortCode;
            if (strCondition != "")
            {
                strSql = strSql + " and ";
            }
            // The inner join drops items whose category code has no row in the category table.
            strSql = strSql + strCondition + ") As count from " + strItemTable + " As T2 inner join " 
                + strSortTable + " on T2." + strSortCode + "=" + strSortTable + "." + strSortCode;
            if (strCondition != "")
            {
                strSql = strSql + " where ";
            }
            strSql = strSql + strCondition;
            // Rows are ordered by item code, not by category.
            strSql = strSql + " order by T2." + strItemCode;

            SqlCommand sqlCommand = GetRightCommand( conn );
            DataSet tempDS = new DataSet();
            sqlCommand.CommandType = CommandType.Text;
            sqlCommand.CommandText = strSql;
            sqlCommand.Parameters.Clear();
            if (strMatch != null)
            {
                sqlCommand.Parameters.AddWithValue("@match", strMatch);
            }
            SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
            da.Fill(tempDS);
            return tempDS;
        }
        catch( SqlException se )
        {
            throw new AppException("模糊匹配项目数据时发生错误:"+se.Message);
        }
        finally
        {
            conn.Close();
        }
    }
    #endregion
    #region GetItemsByXml 以XML格式返回项目类型中所有项目
    /// <summary>
    /// 以XML格式返回项目类型中所有项目,除了栏目中的数据以外,加入分类信息,以便客户端显示所有被分类信息.
    /// </summary>
    /// <param name="strMatch">查询表达式</param>
    /// <returns>以XML格式返回项目类型中所有项目</returns>
    public string GetItemsByXml(string strMatch)
    {
        // The rows are serialized as Individual elements under NonSortArchiveData.
        DataSet ds = GetMatchItemData(strMatch);
        ds.DataSetName = "NonSortArchiveData";
        ds.Tables[0].TableName = "Individual";
        string strForIndividual = ds.GetXml();

        string strForSorts = "";
        System.Xml.XmlDocument xmlDoc2 = new System.Xml.XmlDocument() ;
        // The full category tree is loaded so that a count attribute can be attached to each
        // matching Sort node.
        strForSorts =GetSortsByXml(null,null,null );
        xmlDoc2.LoadXml(strForSorts);

        string strPreSort = "";
        string strSort = "";
        // All rows of one category carry the same count, so it is written only when sortCode
        // changes; a category met again in a later run gets the same value again.
        foreach( DataRow row in ds.Tables[0].Rows )
        {
            strSort = row["sortCode"].ToString();
            if( strSort != strPreSort )
            {
                System.Xml.XmlNode node = xmlDoc2.SelectSingleNode(".//Sort[@code='"+strSort+"']") ;
                System.Xml.XmlAttribute attr = xmlDoc2.CreateAttribute("count");
                attr.Value = row["count"].ToString() ;
                node.Attributes.Append(attr);
                
                strPreSort = strSort;
            }
        }

        // InnerXml drops the tree's own root element, and its children are rewrapped below in a
        // Sort element with empty code and name.
        strForSorts = xmlDoc2.DocumentElement.InnerXml;
        
        // The encoding declaration is only text in the returned string; nothing is encoded here.
        string sResult = "<?xml version='1.0' encoding='gb2312'?><ArchiveData>" + strForIndividual+
            "<SortArchiveData><Sort code='' name=''>" + strForSorts +"</Sort></SortArchiveData></ArchiveData>";
        return sResult;
    }
    #endregion
}

}
