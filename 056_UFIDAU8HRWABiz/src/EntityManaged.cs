/*
 * Loads rows of a configured HR view into entity collections, validates edited values field by
 * field, and writes changes back as SQL. A view definition is loaded once per code and cached.
 * GetEntities turns the view's field list into a select with left joins for reference fields, runs
 * it either plainly or through a paging procedure, and maps each row to an entity whose element
 * keys match the selected column aliases. Save turns each changed entity into an insert, update or
 * delete and queues the statements in a shared text buffer that is sent in chunks. It then sends
 * whatever remains and accepts the collection's changes. Check reports the first problem it finds
 * through the inherited error message.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using UFIDA.U8.HR.WA.Model;
using UFIDA.U8.HR.WA.Model.EM;
using UFIDA.U8.HR.WA.Model.HRSysDict;

namespace UFIDA.U8.HR.WA.Biz
{
    /// <summary>
    /// 实体管理器
    /// </summary>
    public class EntityManaged : BizBase
    {
        /// <summary>
        /// Joins a reference table name and a field code into the alias of the joined table and of
        /// its display column, e.g. "department" and "cdept" give "department·cdept". GetLoadSql
        /// and FillEntity must build this alias the same way or the row lookup fails.
        /// </summary>
        private const string _splitstr = "·";

        /// <summary>
        /// 构造器
        /// </summary>
        public EntityManaged( Session session )
            : base( session )
        {
            // One cache per manager, keyed by lower-cased view id. Entries are only ever added, so
            // a definition changed in the database after loading is not seen by this instance.
            _viewcache = new Hashtable();

            // The reference helper is built from the session's login; Check uses it to validate
            // reference values.
            _hrref = new UFIDA.U8.HR.COMMON.Ref.HRRef( session.GetLogin() );
        }

        /// <summary>
        /// 获取视图对象
        /// </summary>
        /// <param name="code">视图编码</param>
        /// <returns>视图对象</returns>
        public View GetView( string code )
        {
            View view;
            // Lookups lower-case the code, so codes differing only in letter case share one entry.
            // On a miss the definition is loaded and stored under its own lower-cased Id.
            if ( _viewcache[code.ToLower()] == null )
            {
                
                HRInfoStructure hrinfo = new HRInfoStructure( MySession );
                // An empty element list loads every field of the view.
                view = hrinfo.LoadView( code, "" );
                _viewcache.Add( view.Id.ToLower(), view);
            }
            else
            {
                view = (View)_viewcache[code.ToLower()];
            }
            return view;
        }

        /// <summary>
        /// 视图集实体加载
        /// </summary>
        /// <param name="code">视图编码</param>
        /// <param name="where">条件（Sqlwhere）</param>
        /// <param name="order">排序（SqlOrder）</param>
        /// <param name="pagesize">分页大小（小于1则不使用分页）</param>
        /// <param name="pageindex">页码（小于1的不使用分页）</param>
        /// <returns>实体集</returns>
        public Entities GetEntities( string code , string where , string order , int pagesize , int pageindex )
        {
            View view = GetView( code );
            string sqlStr = "";
            string field = "";
            string table = "";
            
            //构造显示字段与引用关系
            sqlStr = "select ";
            // Fills the select list and the FROM text. It also rewrites order in place, qualifying
            // sort columns with the view id and falling back to the key column when order is
            // blank.
            GetLoadSql( view , out field , out table , ref order );
            // An empty where becomes an always-true condition, so the concatenated "where" clause
            // stays valid SQL.
            if ( where.Length == 0 )
                where = " 1=1 ";
            // Paging needs both values to be at least 1. For example, pagesize 20 with pageindex 0
            // returns the whole filtered list in one plain select.
            if ( pagesize < 1 || pageindex < 1 )
            {
                //不进行分页处理，返回列表
                sqlStr = "select " + field + " from " + table + " where " + where + " order by " + order + " ";
            }
            else
            {
                // Each text argument is sent as a quoted literal with single quotes doubled, so a
                // where containing 'abc' arrives intact. The key is passed as viewid.keycode, and
                // the final argument is the literal 0.
                sqlStr = "exec hr_sp_GetPageRecords " +
                             "'" + table.Replace( "'" , "''" ) + "', " +
                             "'" + order.Replace( "'" , "''" ) + "', " +
                             "'" + field.Replace( "'" , "''" ) + "', " +
                             "'" + where.Replace( "'" , "''" ) + "', " +
                             "'" + view.Id + "." + view.KeyCode.Replace( "'" , "''" ) + "', " +
                             pagesize.ToString() + ", " + pageindex.ToString() + ",0 ";
            }
            //执行
            
            DataTable dt = MySession.GetSimpleDbSession().GetDataTable( sqlStr );
            //填入集合
            return FillEntities( dt , view );
        }

        /// <summary>
        /// 获取要视图中包含的列的字段
        /// </summary>
        /// <param name="view">视图对象</param>
        /// <param name="strField">字段串</param>
        /// <param name="fromStr">FROM后面部分</param>
        /// <param name="sqlOrder">视图排序</param>
        private void GetLoadSql( View view , out string strField , out string fromStr , ref string sqlOrder )
        {
            strField = "";
            fromStr = "";
            string strRefField = "";
            string refkey = "";
            strField = "";
            fromStr = "";
            // Each field adds one select column, or two columns plus a left join when it is a
            // reference. Column aliases are the bare field codes, which FillEntity relies on when
            // reading the row.
            foreach ( Field item in view )
            {
                switch ( item.DataType )
                {
                    // Numeric-like types, timestamp included, read 0 instead of NULL.
                    case FieldDataType.Int:
                    case FieldDataType.Numeric:
                    case FieldDataType.Bit:
                    case FieldDataType.Timestamp:
                        //构造查询字段
                        strField += " isnull(" + view.Id + "." + item.ItemCode + ",0) as " + item.ItemCode + ",";
                        break;
                    case FieldDataType.UFreference:
                        // Reads the referenced table's key column into strRefField and its display
                        // column into refkey from the dictionary.
                        strRefField = "";
                        refkey = "";
                        //取得引用到的码值
                        GetRefObjectKeyCode( item.ReferenceObj , out strRefField , out refkey );
                        
                        //构造查询字段
                        strField += " isnull(" + view.Id + "." + item.ItemCode + ",'') as " + item.ItemCode + ",";
                        // The second column reads the display value through the join alias. The
                        // join added next matches the stored code against the referenced key cast
                        // to nvarchar(40). Because it is a left join, rows without a match are
                        // kept and get '' as their display.
                        strField += " isnull(" + item.ReferenceObj + _splitstr + item.ItemCode + "." + refkey + ",'') as " + item.ReferenceObj + _splitstr + item.ItemCode + ",";

                        //构造关联关系
                        fromStr = fromStr + " left join " + item.ReferenceObj.ToLower() + " as " + item.ReferenceObj.ToLower() + _splitstr + item.ItemCode +
                            " on " + view.Id + "." + item.ItemCode + " = "+ "cast("+item.ReferenceObj + _splitstr + item.ItemCode + "." + strRefField + " as nvarchar(40))" + " ";
                        break;
                    // Text, dates and every other type read '' in place of NULL.
                    default:
                        //构造查询字段
                        strField += " isnull(" + view.Id + "." + item.ItemCode + ",'') as " + item.ItemCode + ",";
                        break;
                }
                // Sort terms written with an explicit asc or desc are qualified with the view id,
                // and the whole order string is lower-cased on each pass. Example: order "cCode
                // desc" with field cCode in view "v" becomes "v.cCode desc", and the next pass
                // lower-cases it to "v.ccode desc".
                sqlOrder = sqlOrder.ToLower().Replace( item.ItemCode.ToLower() + " desc" , view.Id + "." + item.ItemCode + " desc" );
                sqlOrder = sqlOrder.ToLower().Replace( item.ItemCode.ToLower() + " asc" , view.Id + "." + item.ItemCode + " asc" );
            }
            //去掉结尾的 ,号
            strField = strField.Substring( 0 , strField.Length - 1 );
            //构造FROM部分
            fromStr = view.Id + " WITH (NOLOCK) " + fromStr;

            // A blank order falls back to the key column, so both the order by clause and the
            // paging call always get a column.
            if ( sqlOrder.Trim().Length == 0 )
                sqlOrder = view.Id + "." + view.KeyCode;
        }

        /// <summary>
        /// 将DataTable填入实体集合
        /// </summary>
        /// <param name="dt">数据表对象</param>
        /// <param name="view">视图对象</param>
        /// <returns>实体集对象</returns>
        private Entities FillEntities( DataTable dt , View view )
        {
            Entities entities = new Entities( view );
            foreach ( DataRow dr in dt.Rows )
            {
                entities.Add( FillEntity( dr , view ) );
            }
            // Cleared after filling so that a freshly loaded set starts out unchanged, whatever
            // the Add calls did to the flag.
            entities.HasChanged = false;
            return entities;
        }

        /// <summary>
        /// 将DataRow填入实体对象
        /// </summary>
        /// <param name="dr">数据行</param>
        /// <param name="view">视图对象</param>
        /// <returns>实体对象</returns>
        private Entity FillEntity( DataRow dr , View view )
        {
            Entity entity = new Entity( view.KeyCode );
            EntityElement ee;
            foreach ( Field item in view )
            {
                if ( item.DataType == FieldDataType.UFreference )
                {
                    // A reference element takes both the code column and the display column, read
                    // by the aliases GetLoadSql produced.
                    ee = new EntityElement( item.ItemCode , dr[item.ItemCode] , dr[item.ReferenceObj + _splitstr + item.ItemCode] );
                }
                else
                {
                    ee = new EntityElement( item.ItemCode , dr[item.ItemCode] );
                }
                entity.Add( ee );
            }
            return entity;
        }

        /// <summary>
        /// 根据视图定义取得与视图对应的上下文无关数据
        /// </summary>
        /// <returns>实体</returns>
        public Entity GetEmptyEntity( View view )
        {
            Entity entity = new Entity( view.KeyCode );
            EntityElement ee;
            foreach ( Field item in view )
            {
                // Defaults per type: references get "" for both code and display, bit gets false,
                // numeric and int get 0, and everything else gets "". Timestamp falls into the
                // last group here, unlike GetLoadSql, which reads it as 0.
                switch ( item.DataType )
                {
                    case FieldDataType.UFreference:
                        ee = new EntityElement( item.ItemCode , "" , "" );
                        break;
                    case FieldDataType.Bit:
                        ee = new EntityElement( item.ItemCode , false );
                        break;
                    case FieldDataType.Numeric:
                    case FieldDataType.Int:
                        ee = new EntityElement( item.ItemCode , 0 );
                        break;
                    default:
                        ee = new EntityElement( item.ItemCode , "" );
                        break;
                }

                entity.Add( ee );
            }
            return entity;
        }

        /// <summary>
        /// 获取引用对象的码值
        /// </summary>
        /// <param name="refObject">引用对象</param>
        /// <param name="strCode">码值</param>
        /// <param name="strName">名称值</param>
        public void GetRefObjectKeyCode( string refObject , out string strCode , out string strName )
        {
            string sql = "";
            strCode = "";
            strName = "";
            // An empty reference name, or one without a dictionary row, leaves both outputs empty.
            // When several rows match, only the first is used.
            if ( refObject.Length > 0 )
            {
                sql = "select vMainKey,vDisplayItem from hr_sys_setdict where ctablecode ='" + refObject.Replace( "'" , "''" ) + "'";
                DataTable dt = MySession.GetSimpleDbSession().GetDataTable( sql );
                if ( dt.Rows.Count > 0 )
                {
                    DataRow dr = dt.Rows[0];
                    // strCode receives the key column and strName the display column. GetLoadSql
                    // joins on the first and selects the second.
                    strCode = dr["vmainkey"].ToString();

                    strName = dr["vDisplayItem"].ToString();
                }
            }
        }

        /// <summary>
        /// 保存实体集
        /// </summary>
        /// <param name="entities">实体集对象</param>
        /// <returns>保存成功返回true</returns>
        public bool Save( ref Entities entities )
        {
            // Sends any statements still buffered from earlier calls first, so they run ahead of
            // this save's statements.
            BatchExec();
            foreach ( Entity entity in entities )
            {
                // Unchanged entities produce no SQL, and states other than the three handled below
                // are ignored.
                if ( !entity.HasChanged )
                    continue;
                switch ( entity.State )
                {
                    case EntityState.Added:
                        //保存新增
                        SaveAdd( entities.View , entity );
                        break;
                    case EntityState.Modified:
                        //保存修改
                        SaveModify( entities.View , entity );
                        break;
                    case EntityState.Deleted:
                        //保存删除
                        SaveDel( entities.View , entity );
                        break;
                    default:
                        break;
                }
            }
            // Sends whatever the size threshold left in the buffer.
            BatchExec();
            //保存完后置状态
            entities.Accept();
            // The method never returns false.
            return true;
        }

        /// <summary>
        /// 检查实体对象合法性
        /// </summary>
        /// <param name="view">实体视图</param>
        /// <param name="entity">实体对象</param>
        /// <returns></returns>
        public bool Check( View view , Entity entity )
        {
            _errMsg = "";
            bool flag = true;
            // Entities that are neither added nor modified pass without any check.
            if ( entity.State == EntityState.Added || entity.State == EntityState.Modified )
            {
                foreach ( EntityElement item in entity )
                {
                    // Only edited elements are checked. The loop stops at the first failure,
                    // leaving that element's message in ErrMsg and the flag false.
                    if ( item.HasChanged )
                    {
                        object o = item.Value;
                        flag = Check( view[item.Key] , o );
                        item.Value = o;
                        if ( !flag )
                            break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// 检查数据合法性
        /// </summary>
        /// <param name="item">字段描述对象</param>
        /// <param name="newvalue">新数据</param>
        /// <returns>返回合法性提示</returns>
        public bool Check( Field item , object newvalue )
        {
            object o;
            // Wraps the full check with an empty limit and discards the display output. Since
            // newvalue here is this method's own parameter, a normalized reference value is not
            // passed back to the caller.
            return Check( item , ref newvalue , out o , "" );
        }

        /// <summary>
        /// 检查数据合法性
        /// </summary>
        /// <param name="item">字段描述对象</param>
        /// <param name="newvalue">新数据</param>
        /// <param name="refdisplay">参照名称</param>
        /// <returns>返回合法性提示</returns>
        public bool Check( Field item , ref object newvalue , out object refdisplay , string strlimit )
        {
            bool result = true;
            _errMsg = "";
            refdisplay = null;
            #region 含特殊字符时的限制提示
            // The character class matches an apostrophe, a vertical bar or an ampersand. A hit
            // sets the message and result false, but the type checks below still run, and a later
            // type failure replaces the message.
            Regex reg = new Regex( "['|&]" , RegexOptions.IgnoreCase );
            Match match = reg.Match( DataChecker.ToStr( newvalue ) );
            if ( match.Success == true )
            {
                _errMsg = global::EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadID( "U8.HR.HM.HMSQL.mdlpublicfunction.00130" ) + " “'” “&”";
                result = false;
            }
            #endregion
            // Each failing type rule overwrites ErrMsg, so the last failing rule's message is the
            // one reported.
            switch ( item.DataType )
            {
                case FieldDataType.Numeric:
                    // ItemLen is the total length with ItemDec decimals, and the integer part may
                    // have at most ItemLen - ItemDec - 1 digits, minus signs not counted. With
                    // ItemLen 10 and ItemDec 2, "-1234567.5" passes (7 digits), "12345678" fails
                    // on length, and "1.234" fails on 3 decimals.
                    if ( DataChecker.IsNum( newvalue ) == true )
                    {
                        if ( System.Text.RegularExpressions.Regex.Match( DataChecker.ToStr( newvalue ) , "[\\.]" ).Length > 0 )
                        {
                            if ( DataChecker.ToStr( newvalue ).Substring( 0 , Regex.Match( DataChecker.ToStr( newvalue ) , "[\\.]" ).Index ).Replace( "-" , "" ).Length > ( item.ItemLen - item.ItemDec - 1 ) )
                            {
                                _errMsg = global::EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat( "U8.HR.WA.Bll.setprbaseclass.00026" , item.ItemName , DataChecker.ToStr( item.ItemLen - item.ItemDec - 1 ) );
                                result = false;
                            }
                            // If both limits are broken, this decimal message replaces the integer
                            // one.
                            if ( DataChecker.ToStr( newvalue ).Substring( Regex.Match( DataChecker.ToStr( newvalue ) , "[\\.]" ).Index + 1 ).Length > item.ItemDec )
                            {
                                _errMsg = global::EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat( "U8.HR.WA.Bll.setprbaseclass.00028" , item.ItemName , DataChecker.ToStr( item.ItemDec ) );
                                result = false;
                            }
                        }
                        else
                        {
                            if ( DataChecker.ToStr( newvalue ).Replace( "-" , "" ).Length > ( item.ItemLen - item.ItemDec - 1 ) )
                            {
                                _errMsg = global::EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat( "U8.HR.WA.Bll.setprbaseclass.00026" , item.ItemName , DataChecker.ToStr( item.ItemLen - item.ItemDec - 1 ) );
                                result = false;
                            }
                        }
                    }
                    else
                    {
                        _errMsg = global::EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadID( "U8.HR.CM.HRFormula.parserconsts.00027" );
                        result = false;
                    }
                    break;
                case FieldDataType.Char:
                    if ( DataChecker.ToStr( newvalue ).Length > item.ItemLen )
                    {
                        _errMsg = global::EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat( "U8.HR.WA.Bll.setprbaseclass.00021" , item.ItemName , item.ItemLen.ToString() );
                        result = false;
                    }
                    break;
                case FieldDataType.Int:
                    if ( DataChecker.IsInt( newvalue ) )
                    {
                        // A field with no length gets 9, and the value is written onto the field
                        // object itself, so it stays for later checks of that field. Example:
                        // "-1234567890" has 10 digits and fails.
                        if ( item.ItemLen == 0 )
                            item.ItemLen = 9;
                        if ( DataChecker.ToStr( newvalue ).Replace( "-" , "" ).Length > item.ItemLen )
                        {
                            _errMsg = global::EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat( "U8.HR.WA.Bll.setprbaseclass.00021" , item.ItemName , item.ItemLen.ToString() );
                            result = false;
                        }
                    }
                    else
                    {
                        _errMsg = global::EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadID( "U8.HR.CM.HRFormula.parserconsts.00028" );
                        result = false;
                    }
                    break;
                // Dates only need to pass DataChecker.IsDate. Unlike the other messages, this one
                // is fixed text rather than a resource lookup.
                case FieldDataType.UFDate:
                    if ( DataChecker.IsDate( newvalue ) == false )
                    {
                        _errMsg = item.ItemName + "必须是日期型";
                        result = false;
                    }
                    else
                        return true;
                    break;
                case FieldDataType.Bit:
                    if ( !DataChecker.IsBool( newvalue ) )
                    {
                        _errMsg = global::EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadID( "U8.HR.CM.HRFormula.parserconsts.00026" );
                        result = false;
                    }
                    else
                        return true;
                    break;
                case FieldDataType.UFreference:
                    // CheckRefContent validates the entered text for ReferenceObj, with strlimit
                    // passed along. On success, newvalue receives disstr and refdisplay receives
                    // newid. On failure, the helper's own message is returned at once.
                    string newid = DataChecker.ToStr( newvalue );
                    string disstr = null;
                    if ( _hrref.CheckRefContent( item.ReferenceObj , ref newid , ref disstr , strlimit , false ) )
                    {
                        newvalue = disstr;
                        refdisplay = newid;
                    }
                    else
                    {
                        _errMsg = _hrref.ErrDesc;
                        return false;
                    }
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 保存新增对象
        /// </summary>
        /// <param name="view">实体视图对象</param>
        /// <param name="entity">实体对象</param>
        private void SaveAdd( View view , Entity entity )
        {
            string strField = "" , strValue = "";
            // The column list and value list are built in the same field order, so their positions
            // match.
            foreach ( Field item in view )
            {
                // SQL Server sets timestamp columns itself, so they get neither a name nor a value.
                if ( item.DataType == FieldDataType.Timestamp )
                    continue;
                strField = strField + item.ItemCode + ",";
                switch ( item.DataType )
                {
                    // Numbers go unquoted in their string form and bits become 1 or 0. Every other
                    // type is quoted with single quotes doubled, e.g. O'Neil becomes 'O''Neil'.
                    case FieldDataType.Int:
                    case FieldDataType.Numeric:
                        strValue = strValue + DataChecker.ToStr( entity[item.ItemCode].Value ) + ",";
                        break;
                    case FieldDataType.Bit:
                        if ( DataChecker.ToBool( entity[item.ItemCode].Value ) )
                            strValue = strValue + "1,";
                        else
                            strValue = strValue + "0,";
                        break;
                    default:
                        strValue = strValue + "'" + DataChecker.ToStr( entity[item.ItemCode].Value ).Replace( "'" , "''" ) + "',";
                        break;
                }
            }

            // Drops the trailing comma from each list.
            strField = strField.Substring( 0 , strField.Length - 1 );
            strValue = strValue.Substring( 0 , strValue.Length - 1 );
            //构造SQL执行字符串
            string strsql = "insert into " + view.Id + "(" + strField + ") values(" + strValue + ")";
            // The statement is queued, not run here. It executes when the buffer passes its
            // threshold or when Save sends the rest.
            BatchExec( strsql );
        }

        /// <summary>
        /// 保存修改对象
        /// </summary>
        /// <param name="view">实体视图对象</param>
        /// <param name="entity">实体对象</param>
        private void SaveModify( View view , Entity entity )
        {
            string strsql = "update " + view.Id + " set ";
            int fcount = 0;
            foreach ( Field item in view )
            {
                // Only changed elements become assignments, so untouched columns keep their stored
                // values.
                if ( entity[item.ItemCode].HasChanged )
                {
                    switch ( item.DataType )
                    {
                        case FieldDataType.Int:
                        case FieldDataType.Numeric:
                            strsql += item.ItemCode + "=" + DataChecker.ToStr( entity[item.ItemCode].Value ) + ",";
                            break;
                        case FieldDataType.Bit:
                            if ( DataChecker.ToBool( entity[item.ItemCode].Value ) )
                                strsql += item.ItemCode + "=1,";
                            else
                                strsql += item.ItemCode + "=0,";
                            break;
                        case FieldDataType.Timestamp:
                            break;
                        default:
                            strsql += item.ItemCode + "='" + DataChecker.ToStr( entity[item.ItemCode].Value ).Replace( "'" , "''" ) + "',";
                            break;
                    }
                    fcount++;
                }
            }
            // When no field changed, no statement is queued.
            if ( fcount > 0 )
            {
                strsql = strsql.Substring( 0 , strsql.Length - 1 );
                // The row is located by the view's key column compared, as quoted text, with the
                // key element's current value.
                strsql += " where " + view.KeyCode + "='" + DataChecker.ToStr( entity[view.KeyCode].Value ).Replace( "'" , "''" ) + "'";
                BatchExec( strsql );
            }
        }

        /// <summary>
        /// 保存删除对象
        /// </summary>
        /// <param name="view">实体视图对象</param>
        /// <param name="entity">实体对象</param>
        private void SaveDel( View view , Entity entity )
        {
            string strsql = "";
            strsql = "delete " + view.Id + " where " + view.KeyCode + " = ";
            // The row is chosen by entity.Key, compared as a quoted string with the key column.
            strsql = strsql + "'" + DataChecker.ToStr( entity.Key ).Replace( "'" , "''" ) + "'";
            // Adds its own line-break pair; BatchExec appends another one.
            strsql = strsql + (char)'\n' + (char)'\r';
            BatchExec( strsql );
        }

        /// <summary>
        /// Holds the statements queued by SaveAdd, SaveModify and SaveDel, separated by "\n\r",
        /// until they are sent as one batch. It is shared by all Save calls on this instance.
        /// </summary>
        private string _sqlbatchstr = "";

        /// <summary>
        /// 批量执行
        /// </summary>
        /// <param name="sqlstr">SQL字符串</param>
        private void BatchExec( string sqlstr )
        {
            // Statements run in the order they were queued. At about 60 characters per statement
            // plus the two separator characters, the buffer passes 10000 around the 162nd
            // statement and is sent.
            _sqlbatchstr = _sqlbatchstr + sqlstr + (char)'\n' + (char)'\r';
            //以一定量为界限执行批处理
            if ( _sqlbatchstr.Length > 10000 )
            {
                this.MySession.GetSimpleDbSession().Exec( _sqlbatchstr );
                _sqlbatchstr = "";
            }
        }

        //执行剩余的SQL语句
        private void BatchExec()
        {
            // Any remaining text is sent, and the buffer is cleared even when it was already
            // empty.
            if ( _sqlbatchstr.Length > 0 )
            {
                this.MySession.GetSimpleDbSession().Exec( _sqlbatchstr );
            }
            _sqlbatchstr = "";
        }

        //批量视图存储结构
        private Hashtable _viewcache;

        //引用管理
        private UFIDA.U8.HR.COMMON.Ref.HRRef _hrref;
    }
}
