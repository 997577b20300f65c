/*
 * Looks up the reference value held in a RefU8Object and writes the matching columns back into the
 * DataRow it is bound to. It either queries the database in the background or opens the COM pick
 * list and copies the row the user picks. Both paths build a SELECT over ReferenceSource with a
 * column list from generateSelectString and a WHERE clause that joins a prefix match on the typed
 * value with the object's own Filter. An asynchronous background lookup that matches several rows
 * hands over to ShowDialog. ReturnColumns and WriteBackColumns are paired by position, and the
 * sbColWidth field is filled by InitEnumReferValue or generateSelectString(true) before ShowDialog
 * passes it to the non-common pick list.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Interop.UFReferC;
using SelsaRo.U8.Ex.ResourceServer;
using System.Text;
using System.Collections;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Ex.Filter
{

    /// <summary>
    /// U8适配器客户端
    /// </summary>
    public class RefU8Adapter
    {
        /// <summary>
        /// The COM reference client is created once per adapter and reused by every ShowDialog
        /// call; after Show, the chosen rows are read from its recmx property.
        /// </summary>
        private UFReferClient refer;

        /// <summary>
        /// Value must still be assigned before BackGroundRefer or ShowDialog is called, since both
        /// read _value without a null check.
        /// </summary>
        public RefU8Adapter()
        {
            this.refer = new UFReferClient();
        }

        /// <summary>
        /// This descriptor is read and changed by every method here: InitEnumReferValue and
        /// generateSelectString(true) overwrite its ReturnColumns, ReturnColumn or
        /// ShowColumnHeaders, and those changes stay on the caller's object.
        /// </summary>
        private RefU8Object _value;
        public RefU8Object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 后台自动参照取值
        /// </summary>
        public void BackGroundRefer(bool bSync)
        {
            // Nothing is done without a login, a row or a reference column, or when both the typed
            // Value and the row's reference column are empty; bSync true means a fill that never
            // clears the row and never opens the dialog.
            if (_value.Login == null || _value.Row == null || _value.ReferenceColumn == "" || (_value.Value == ""
                && _value.Row[_value.ReferenceColumn].ToString() == ""))
                return;
            //
            bool bEnum = (IDataDictionary.IsEnum(_value.ReferenceSource) != null);
            // For an enum source, ReturnColumns and ReturnColumn become "caption" before the lists
            // are split below, so the caption is written into the first write-back column.
            if (bEnum)
            {
                InitEnumReferValue();
            }
            // colArr and writeBackColArr are paired by index and the loops run over colArr.Length,
            // so WriteBackColumns needs at least as many entries; for example "cCode,cName" with
            // "code,name" writes cCode into code and cName into name.
            string[] colArr = _value.ReturnColumns.Split(new char[] { ',' });

            // 自动检查清空上下文
            string[] writeBackColArr = _value.WriteBackColumns.Split(new char[] { ',' });
            // In an asynchronous call where the typed text was cleared but the row still holds a
            // reference value, each paired write-back column is set to DBNull and the edit is
            // committed without any query.
            if (!bSync && _value.Value == "" && _value.Row[_value.ReferenceColumn].ToString() != "")
            {
                for (int i = 0; i < colArr.Length; i++)
                {
                    _value.Row[writeBackColArr[i]] = DBNull.Value;
                }
                _value.Row.EndEdit();
                return;
            }

            //
            string colStr = generateSelectString(false);

            //
            System.Text.StringBuilder backgroudCmd = new System.Text.StringBuilder();
            backgroudCmd.Append("select ");
            backgroudCmd.Append(colStr == "" ? "*" : colStr);
            backgroudCmd.Append(" from [");
            backgroudCmd.Append(_value.ReferenceSource);
            // With ReturnColumns "cCode,cName" and ReferenceSource "Customer", the text so far is
            // "select [cCode] as [cCode],[cName] as [cName] from [Customer] ".
            backgroudCmd.Append("] ");
            //添加查询框中的输入过滤条件
            string vFilter = "";
            // The typed value, or the row's reference column value when nothing is typed, is a
            // prefix match on ReturnColumn, for example "C01" becomes [col]
            // like 'C01%'. Single quotes are doubled so the value stays inside the literal.
            string lookupValue = (_value.Value != null && _value.Value != "")
                ? _value.Value : _value.Row[_value.ReferenceColumn].ToString();
            if (lookupValue != "")
            {
                StringBuilder sbLike = new StringBuilder();
                sbLike.Append(" [");
                sbLike.Append(_value.ReturnColumn);
                sbLike.Append("] like '");
                sbLike.Append(EscapeSqlLiteral(lookupValue));
                sbLike.Append("%'");
                vFilter = sbLike.ToString();
            }
            // When both the prefix match and the caller's Filter exist, they become "(like) and
            // (Filter)"; otherwise whichever one is non-empty is used alone.
            if (vFilter != "" && _value.Filter != "")
                vFilter = "(" + vFilter + ") and (" + _value.Filter + ")";
            else
                vFilter += _value.Filter;
            if (vFilter != "")
            {
                backgroudCmd.Append(" Where ");
                backgroudCmd.Append(vFilter);
            }
            //
            DataSet backDS = new DataSet();
            // A new connection is opened for each lookup, and the finally block closes it whether
            // Fill succeeds or throws; a query error goes back to the caller.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
                conn.Open();
            try
            {
                SqlCommand odc = new SqlCommand();
                odc.Connection = conn;
                odc.CommandType = CommandType.Text;
                odc.CommandText = backgroudCmd.ToString();
                SqlDataAdapter da = new SqlDataAdapter(odc);
                // Fill places the single result set in backDS.Tables[0], which the branches below
                // read.
                da.Fill(backDS);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }

            // There are three outcomes. An asynchronous call with several matches opens the
            // dialog. Any match otherwise, including a synchronous call with several, writes back
            // from the first row. No match in an asynchronous call undoes the entry.
            if (!bSync && backDS.Tables[0].Rows.Count > 1) // 非同步如果超过一行，弹出选择界面
            {
                // ShowDialog builds its own query and commits the row itself when the user picks
                // one, so this path returns before the EndEdit at the end.
                ShowDialog();
                return;
            }
            else if (backDS.Tables[0].Rows.Count > 0) // 查询返回值，赋属性回写的各值
            {
                for (int i = 0; i < colArr.Length; i++)
                {
                    // Only the first result row is used; each return column value goes into the
                    // write-back column at the same position.
                    _value.Row[writeBackColArr[i]] = backDS.Tables[0].Rows[0][colArr[i]];
                }
            }
            else if (!bSync) // 非同步如果未查到，清空属性回写的各值
            {
                // A row not yet in a table only has its reference column set to DBNull; a row in a
                // table has its current edit cancelled, which discards the values changed since
                // BeginEdit.
                if (_value.Row.RowState == DataRowState.Detached)
                {
                    _value.Row[_value.ReferenceColumn] = System.DBNull.Value;

                }
                else //cancel自动填充的值
                {
                    _value.Row.CancelEdit();
                }
            }
            // This commits the write-back, the detached-row clearing or a synchronous call that
            // found nothing.
            _value.Row.EndEdit();
        }

        /// <summary>
        /// The parameterless overload runs the asynchronous lookup, which may clear the row or open
        /// the dialog.
        /// </summary>
        public void BackGroundRefer()
        {
            this.BackGroundRefer(false);
        }


        /// <summary>
        /// 获得所有过滤的条件
        /// </summary>
        /// <param name="referenceSource"></param>
        /// <returns></returns>
        private string getFilter(string referenceSource, string returnColumn, string inputValue)
        {
            // The prefix text is always taken from _value.Value. When IDataDictionary lists filter
            // fields for the source, each field gets its own like term and the terms are OR-ed
            // together; otherwise only ReturnColumn is matched. For example, fields cCode and
            // cName with Value "A1" give "( [cCode] like 'A1%' or [cName] like 'A1%')".
            StringBuilder fliter = new StringBuilder();

            Hashtable fieldsList = new Hashtable();
            //
            if (IDataDictionary.IsReferenceTabele(referenceSource.ToLower()))
                fieldsList = IDataDictionary.ReferenceFilterFields(referenceSource);

            //增加查询条件
            if (fieldsList.Count > 0)
            {
                fliter.Append(" (");
                int i = 0;
                // A Hashtable has no fixed key order, so the OR terms may come out in any order;
                // the combined condition is the same either way.
                foreach (string key in fieldsList.Keys)
                {
                    // The counter i puts " or " between terms, so it never appears before the
                    // first one.
                    if (i > 0)
                        fliter.Append(" or ");
                    //
                    fliter.Append(" [");
                    fliter.Append(key);
                    fliter.Append("] like '");
                    fliter.Append(EscapeSqlLiteral(_value.Value));
                    fliter.Append("%'");
                    i++;

                }
                fliter.Append(") ");
            }
            else
            {
                fliter.Append(" [");
                fliter.Append(_value.ReturnColumn);
                fliter.Append("] like '");
                fliter.Append(EscapeSqlLiteral(_value.Value));
                fliter.Append("%'");
            }
            //
            return fliter.ToString();
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(object v)
        {
            // A null value gives an empty string; any other object goes through ToString, so a
            // DBNull cell also becomes '' and cells of any type from ConstructGetArcSql can be
            // quoted.
            if (v == null)
                return "";
            return v.ToString().Replace("'", "''");
        }

        /// <summary>
        /// This switches the lookup to the single caption column, with one header read from
        /// resources and one column width of 1000; these settings stay on the shared RefU8Object.
        /// </summary>
        private void InitEnumReferValue()
        {
            _value.ReturnColumns = "caption";
            _value.ShowColumnHeaders = ResourceHelper.GetString("SelsaRo.U8.EX.Context");
            sbColWidth = new StringBuilder();
            sbColWidth.Append("1000");
            _value.ReturnColumn = "caption";
        }

        // 设置显示列取得的值
        private StringBuilder sbColWidth;

        /// <summary>
        /// 弹出选取框
        /// </summary>
        public void ShowDialog()
        {
            // Without a login the pick list is not opened at all, and the row and Value are left
            // as they are.
            if (_value.Login == null) return;

            // Three query shapes follow. An enum source in voucher mode selects caption from
            // VQD_V_TableColumns. A source for which InCommonTable is true uses the plain return
            // columns and goes through EnumRefInit. Any other source uses
            // generateSelectString(true), which also builds the headers and column widths.
            bool bIsCommonColsRef = IDataDictionary.InCommonTable(_value.ReferenceSource);
            bool bEnum = IDataDictionary.IsEnum(_value.ReferenceSource) != null;
            string colStr = "";
            if (bEnum && _value.VoucherRefer)
            {
                InitEnumReferValue();
            }
            if (bEnum && _value.VoucherRefer)
            {
                // The enum query returns only caption, which matches the "caption" return column
                // set by InitEnumReferValue.
                colStr = " [caption] as [caption] ";
            }
            else if (bIsCommonColsRef)
            {
                colStr = generateSelectString(false);
            }
            else
            {
                colStr = generateSelectString(true);
            }
            System.Text.StringBuilder sbSqlStr = new System.Text.StringBuilder();
            sbSqlStr.Append("select ");
            sbSqlStr.Append(colStr == "" ? "*" : colStr);
            sbSqlStr.Append(" from [");
            if (bEnum && _value.VoucherRefer)
            {
                // One shared view serves all enum sources, so ReferenceSource appears only in the
                // tablename filter below.
                sbSqlStr.Append("VQD_V_TableColumns");
            }
            else
            {
                sbSqlStr.Append(_value.ReferenceSource);
            }
            sbSqlStr.Append("] ");
            string vFilter = "";
            //
            //枚举 是全局的属性，不关联具体的表格
            if (bEnum && _value.VoucherRefer)
            {
                // The enum filter picks the rows of this source's table name, and a typed Value
                // narrows it to an exact caption match rather than a prefix.
                vFilter = " tablename ='" + _value.ReferenceSource + "'";
                if (_value.Value != string.Empty)
                {
                    vFilter += " and [caption] = '" + EscapeSqlLiteral(_value.Value) + "'";
                }
            }
            // For other sources, the typed text filters only when bSelfFilter is on (its default)
            // and Value is non-empty; otherwise only the caller's Filter applies.
            if (!bEnum || !_value.VoucherRefer)
            {
                if (_value.bSelfFilter && _value.Value != null && _value.Value.ToString() != "")
                    vFilter = getFilter(_value.ReferenceSource, _value.ReturnColumn, _value.Value);
            }
            if (vFilter != "" && _value.Filter != "")
                vFilter = "(" + vFilter + ") and (" + _value.Filter + ")";
            else
                vFilter += _value.Filter;
            if (vFilter != "")
            {
                sbSqlStr.Append(" Where ");
                sbSqlStr.Append(vFilter);
            }

            // retCode is passed by ref to the init calls and is not read afterwards here.
            int retCode = 1;
            try
            {
                object objUnk = _value.Login;

                if (bIsCommonColsRef)
                {
                    // For common sources, ReadControlOption's result and AuthType (default "R")
                    // are handed to SetRWAuth before EnumRefInit; this path passes only the filter
                    // text, not the select statement built above.
                    bool bControl = ReadControlOption(_value.ReferenceSource);
                    refer.SetRWAuth(_value.ReferenceSource, _value.AuthType, ref bControl);
                    refer.EnumRefInit(ref objUnk, DisplayMode.eDisplayGrid, false, _value.ReferenceSource, vFilter, false, 1, ref retCode, 1);
                }
                else
                {
                    // Other sources pass the full select text together with the comma-separated
                    // headers and widths, where hidden return columns get width 0.
                    refer.StrRefInit_SetColWidth(ref objUnk, false, "", sbSqlStr.ToString(), _value.ShowColumnHeaders, sbColWidth.ToString(), false, 1, ref retCode, 1);
                }
                refer.Show();

                // A null recmx leaves the row and Value unchanged.
                if (refer.recmx != null)
                {
                    ADODB.Recordset rs = (ADODB.Recordset)refer.recmx;
                    DataTable dt = new DataTable();
                    // The ADO recordset returned by the COM pick list is copied into a DataTable
                    // through ADO's own interface: its fields, then its rows from the current one.
                    foreach (ADODB.Field f in rs.Fields)
                        dt.Columns.Add(f.Name, typeof(object));
                    for (; !rs.EOF; rs.MoveNext())
                    {
                        DataRow r = dt.NewRow();
                        foreach (ADODB.Field f in rs.Fields)
                            r[f.Name] = f.Value;
                        dt.Rows.Add(r);
                    }
                    // GetNeededFields queries the source again when the picked rows lack any
                    // return column; otherwise it returns dt itself.
                    DataTable retDT = GetNeededFields(_value.ReferenceSource, dt, _value.ReturnColumns.Split(new char[] { ',' }));

                    string[] colArr = _value.ReturnColumns.Split(new char[] { ',' });
                    string[] writeBackColArr = _value.WriteBackColumns.Split(new char[] { ',' });
                    // Each return column is matched against retDT's column names trimmed and
                    // without regard to case; a return column with no match leaves its write-back
                    // column untouched, and only row 0 is read.
                    for (int i = 0; i < colArr.Length; i++)
                    {
                        int j = 0;
                        for (j = 0; j < retDT.Columns.Count; j++)
                        {
                            if (retDT.Columns[j].ColumnName.ToLower().Trim() == colArr[i].ToLower().Trim())
                                break;
                        }
                        if (j < retDT.Columns.Count)
                            _value.Row[writeBackColArr[i]] = retDT.Rows[0][j];
                    }
                    // Value is refreshed from the row's reference column, so the editor and later
                    // lookups see the picked code.
                    this._value.Value = _value.Row[_value.ReferenceColumn].ToString();
                    this._value.Row.EndEdit();
                }//if (refer.recmx != null)

            }
            catch (Exception e)
            {
                // Any failure in the COM calls, the copy or the write-back is shown as a message
                // with a resource prefix; writes already made to the row stay.
                UFMessageBox.ShowMessage(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReferenceError") + e.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

        }

        /// <summary>
        /// 判断当前系统是否受到影响。
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        private bool ReadControlOption(string tablename)
        {
            // A source without a control query gets false without touching the database.
            string ctrlSql = GetControlSql(tablename);
            if (ctrlSql == null)
                return false;

            // A new connection is closed in finally, and a query failure also gives false.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
                conn.Open();

            DataSet backDS = new DataSet();
            try
            {
                SqlCommand odc = new SqlCommand();
                odc.Connection = conn;
                odc.CommandType = CommandType.Text;
                odc.CommandText = ctrlSql;
                SqlDataAdapter da = new SqlDataAdapter(odc);
                da.Fill(backDS);
            }
            catch
            {
                return false;
            }
            finally
            {
                conn.Close();
            }
            // The batch returns two result sets; control is on only when the first set's value
            // parses as true and the second set's first value then parses as true.
            if (backDS.Tables[0].Rows.Count == 0)
                return false;

            if (bool.Parse(backDS.Tables[0].Rows[0][0].ToString()))
                return bool.Parse(backDS.Tables[1].Rows[0][0].ToString());
            else
                return false;
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        private string GetControlSql(string tablename)
        {
            // Seven source names are matched without regard to case, each to a two-statement batch
            // that reads the system option and the business-object flag; any other name returns
            // null.
            string sql = null;
            switch (tablename.ToLower())
            {
                case "customer": //客户档案
                    sql = "select isnull(cValue,'False') as bAuthControl from accinformation where cSysID='"
                        + IDataDictionary.SystemID
                        + "' and cName ='bCustomerControl';select isnull(bAuthControl,0) as bAuthControl from aa_busobject where cbusobid ='Customer' and iauthtype=0";
                    break;
                case "inventory":// 存货档案
                    sql = "select isnull(cValue,'False') as bAuthControl from accinformation where cSysID='"
                        + IDataDictionary.SystemID
                        + "' and cName ='bInventoryControl';select isnull(bAuthControl,0) as bAuthControl from aa_busobject where cbusobid ='inventory' and iauthtype=0";
                    break;
                case "person":// 职员档案
                    sql = "select isnull(cValue,'False') as bAuthControl from accinformation where cSysID='"
                        + IDataDictionary.SystemID
                        + "' and cName ='bPersonControl';select isnull(bAuthControl,0) as bAuthControl from aa_busobject where cbusobid ='person' and iauthtype=0";
                    break;
                case "department": // 部门档案
                    sql = "select isnull(cValue,'False') as bAuthControl from accinformation where cSysID='"
                        + IDataDictionary.SystemID
                        + "' and cName ='bDepartmentControl';select isnull(bAuthControl,0) as bAuthControl from aa_busobject where cbusobid ='department' and iauthtype=0";
                    break;
                // The operator source checks the business object 'user' rather than 'operator'.
                case "operator": // 操作员
                    sql = "select isnull(cValue,'False') as bAuthControl from accinformation where cSysID='"
                        + IDataDictionary.SystemID + "' and cName ='bOperatorControl';select isnull(bAuthControl,0) as bAuthControl from aa_busobject where cbusobid ='user' and iauthtype=0";
                    break;
                case "warehouse": // 仓库档案
                    sql = "select isnull(cValue,'False') as bAuthControl from accinformation where cSysID='"
                       + IDataDictionary.SystemID + "' and cName ='bWarehouseControl';select isnull(bAuthControl,0) as bAuthControl from aa_busobject where cbusobid ='warehouse' and iauthtype=0";
                    break;
                case "vendor": // 供应商档案
                    sql = "select isnull(cValue,'False') as bAuthControl from accinformation where cSysID='"
                       + IDataDictionary.SystemID + "' and cName ='bVendorControl';select isnull(bAuthControl,0) as bAuthControl from aa_busobject where cbusobid ='vendor' and iauthtype=0";
                    break;
            }
            return sql;
        }


        /// <summary>
        /// 通过数据字典信息
        /// </summary>
        /// <returns></returns>
        private string generateSelectString(bool bHandlerShowColumns)
        {
            // This returns "[c] as [c]" items joined by commas and skips blank entries. With
            // show-column handling on, show columns come first with width 1000 each, followed by
            // return columns not in ShowColumns with width 0, whose names are also added to
            // ShowColumnHeaders.
            System.Text.StringBuilder retStr = new System.Text.StringBuilder();
            //
            string[] arcols = _value.ReturnColumns.Split(new char[] { ',' });
            if (bHandlerShowColumns)
            {
                // 显示出来的列的宽度要保持在一定范围
                this.sbColWidth = new StringBuilder();
                // 先加入界面显示的字段，从最前面开始
                StringBuilder sbClosAll = new StringBuilder(); //用于计算表格的宽度
                // For example, ShowColumns "cCode,cName", ReturnColumns "cCode,iID" and headers
                // "Code,Name" give the select list "[cCode] as [cCode],[cName] as [cName],[iID] as
                // [iID]", the widths "1000,1000,0" and the headers "Code,Name,iID".
                sbClosAll.Append(_value.ShowColumnHeaders);
                string[] showCols = _value.ShowColumns.Split(new char[] { ',' });
                for (int i = 0; i < showCols.Length; i++)
                {
                    if (showCols[i].Trim().Length == 0)
                        continue;

                    //列宽设为1000
                    if (this.sbColWidth.Length != 0)
                        this.sbColWidth.Append(",");
                    this.sbColWidth.Append("1000");

                    //
                    if (retStr.Length != 0)
                        retStr.Append(",");
                    retStr.Append("[");
                    retStr.Append(showCols[i]);
                    retStr.Append("] as [");
                    retStr.Append(showCols[i]);
                    retStr.Append("]");
                }

                // 显示的字段需要查出来的字段
                for (int i = 0; i < arcols.Length; i++)
                {
                    // InArray compares trimmed but case-sensitive text, so a return column that
                    // differs from a show column only in case is selected again.
                    if (!InArray(showCols, arcols[i]) && arcols[i].Trim().Length != 0)
                    {
                        if (retStr.Length != 0)
                            retStr.Append(",");
                        if (this.sbColWidth.Length != 0)
                            this.sbColWidth.Append(",");
                        if (sbClosAll.Length != 0)
                            sbClosAll.Append(",");
                        retStr.Append("[");
                        retStr.Append(arcols[i]);
                        retStr.Append("] as [");
                        retStr.Append(arcols[i]);
                        retStr.Append("]");
                        this.sbColWidth.Append("0");
                        sbClosAll.Append(arcols[i]);
                    }
                }
                // The extended header list is written back to the shared object so it lines up
                // with sbColWidth in the pick-list call.
                this._value.ShowColumnHeaders = sbClosAll.ToString();
            }
            else
            {
                // 显示的字段需要查出来的字段
                for (int i = 0; i < arcols.Length; i++)
                {
                    if (arcols[i].Trim().Length != 0)
                    {
                        if (retStr.Length != 0)
                            retStr.Append(",");
                        retStr.Append("[");
                        retStr.Append(arcols[i]);
                        retStr.Append("] as [");
                        retStr.Append(arcols[i]);
                        retStr.Append("]");
                    }
                }
            }
            return retStr.ToString();
        }

        /// <summary>
        /// 判断字符串组中是否有某字符串
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        private bool InArray(string[] ar, string s)
        {
            // It returns true at the first entry equal to s once both are trimmed; case is
            // significant.
            for (int i = 0; i < ar.Length; i++)
            {
                if (ar[i].Trim() == s.Trim())
                    return true;
            }
            return false;
        }

        #region ************   获取所需字段  ***********

        /// <summary>
        /// 获取所需的字段
        /// </summary>
        /// <param name="arcName">档案名</param>
        /// <param name="arcTable">档案数据源</param>
        /// <param name="rCols">所需字段</param>
        /// <returns></returns>
        private System.Data.DataTable GetNeededFields(string arcName, System.Data.DataTable arcTable, string[] rCols)
        {
            try
            {
                #region 参数检查
                // The picked table is returned unchanged when it has no rows or there is no name,
                // when every requested column is already present (trimmed, case ignored), or when
                // anything throws, including the unknown-archive exception from GetArcInfo.
                bool bNeedRGet = false;

                if (rCols.Length < 1 || arcTable.Rows.Count < 1
                    || arcName.Trim() == "")
                    return arcTable;

                //检查arcTable是否已包含rCols
                for (int i = 0; i < rCols.Length; i++)
                {
                    int j = 0;
                    for (j = 0; j < arcTable.Columns.Count; j++)
                    {
                        if (arcTable.Columns[j].ColumnName.ToLower().Trim()
                           == rCols[i].ToLower().Trim())
                            break;
                    }
                    // A single missing column is enough to query all requested columns again.
                    if (j >= arcTable.Columns.Count)
                    {
                        bNeedRGet = true;
                        break;
                    }
                }
                #endregion

                if (bNeedRGet)
                {
                    DataTable retTable = new DataTable();
                    //2、构造查询语句
                    string sqlText = ConstructGetArcSql(arcName, arcTable, rCols);
                    // The requeried table has one row for each matching code in the view and
                    // replaces the picked table completely.
                    retTable = GetArcTable(sqlText);

                    return retTable;
                }//if(bNeedRGet)
                else
                {
                    return arcTable;
                }
            }
            catch (Exception)
            {
                // On failure the picked table is kept, so columns it lacks are simply not written
                // back.
                return arcTable;
            }//end try
        }

        /// <summary>
        /// 构造查询语句-档案
        /// </summary>
        /// <param name="arcName">档案名称</param>
        /// <param name="arcTable">主档中的值</param>
        /// <param name="rCols">要获取的列</param>
        /// <returns>查询语句</returns>
        private string ConstructGetArcSql(string arcName, System.Data.DataTable arcTable
                , string[] rCols)
        {
            // GetArcInfo fills these with the key column, view and language column for arcName.
            // For "customer" with columns ccuscode and ccusname and picked codes C01 and C02, the
            // result is, apart from spacing, "Select [ccuscode] as [ccuscode], [ccusname] as
            // [ccusname] from v_refer_customer where ccuscode in ('C01','C02')".
            string strPlatIDField = "";
            string strEXIDField = "";
            string strViewName = "";
            string strEXLanguageField = "";

            //1、档案基本信息(平台id字段、标准版id字段、视图名称)
            GetArcInfo(arcName, ref strPlatIDField, ref strEXIDField
                    , ref strViewName, ref strEXLanguageField);

            //2、构造语句
            string retStr = "";
            //拼字段
            retStr += "Select ";
            for (int i = 0; i < rCols.Length; i++)
            {
                retStr += " [" + rCols[i] + "] ";
                retStr += "as [" + rCols[i] + "] ";
                if (i < rCols.Length - 1)
                    retStr += ",";
            }
            retStr += " from " + strViewName;
            //条件
            retStr += " where ";
            //档案中的编码字段
            retStr += " " + strEXIDField;
            //in
            retStr += " in (";
            for (int i = 0; i < arcTable.Rows.Count; i++)
            {
                // Each picked row's key value is quoted after escaping; a picked table without the
                // key column throws here, and GetNeededFields then keeps the picked table.
                retStr += "'" + EscapeSqlLiteral(arcTable.Rows[i][strPlatIDField]) + "'";
                if (i < arcTable.Rows.Count - 1)
                {
                    retStr += ",";
                }
            }
            // Sources with a language column also keep only the rows matching the session's
            // @@LANGID.
            retStr += "  )";
            //and
            if (strEXLanguageField.Trim() != "")
                retStr += " and " + strEXLanguageField + " = @@langid";

            return retStr.ToString();
        }

        /// <summary>
        /// 获取档案信息
        /// </summary>
        /// <param name="arcName">档案名称</param>
        /// <param name="PlatIDField">平台ID字段</param>
        /// <param name="EXIDField">企业版ID字段</param>
        /// <param name="ViewName">接口视图名</param>
        /// <param name="EXLanguageField">多语言字段</param>
        private void GetArcInfo(string arcName, ref string PlatIDField, ref string EXIDField
            , ref string ViewName, ref string EXLanguageField)
        {
            // The four values are filled from the lowercased name, and in every listed case the
            // platform and EX key column names are the same.
            switch (arcName.ToLower())
            {
                case "inventory":
                    PlatIDField = "cinvcode";
                    EXIDField = "cinvcode";
                    ViewName = "v_refer_inventory";
                    EXLanguageField = "";
                    break;
                case "aa_agreement":
                    PlatIDField = "cCode";
                    EXIDField = "cCode";
                    ViewName = "v_ex_refer_AA_Agreement";
                    EXLanguageField = "";
                    break;
                case "atpproject":
                    PlatIDField = "CPROJECTCODE";
                    EXIDField = "CPROJECTCODE";
                    ViewName = "ATP_ProjectMainB";
                    EXLanguageField = "";
                    break;
                case "bank":
                    PlatIDField = "cBCode";
                    EXIDField = "cBCode";
                    ViewName = "Bank";
                    EXLanguageField = "";
                    break;
                case "computationunit":
                    PlatIDField = "cComunitCode";
                    EXIDField = "cComunitCode";
                    ViewName = "ComputationUnit";
                    EXLanguageField = "";
                    break;
                case "consignmentprice":
                    PlatIDField = "ccode";
                    EXIDField = "ccode";
                    ViewName = "v_ex_consignmentlist";
                    EXLanguageField = "";
                    break;
                case "cusinvcontrapose":
                    PlatIDField = "cCusInvCode";
                    EXIDField = "cCusInvCode";
                    ViewName = "v_refer_CusInvContrapose";
                    EXLanguageField = "";
                    break;
                case "customer":
                    PlatIDField = "ccuscode";
                    EXIDField = "ccuscode";
                    ViewName = "v_refer_customer";
                    EXLanguageField = "";
                    break;
                case "customerclass":
                    PlatIDField = "cCCCode";
                    EXIDField = "cCCCode";
                    ViewName = "CustomerClass";
                    EXLanguageField = "";
                    break;
                case "department":
                    PlatIDField = "cDepCode";
                    EXIDField = "cDepCode";
                    ViewName = "v_refer_department";
                    EXLanguageField = "";
                    break;
                case "districtclass":
                    PlatIDField = "cDCCode";
                    EXIDField = "cDCCode";
                    ViewName = "districtclass";
                    EXLanguageField = "";
                    break;
                case "ex_bas_part":
                    PlatIDField = "partid";
                    EXIDField = "partid";
                    ViewName = "v_ex_bas_part";
                    EXLanguageField = "";
                    break;
                case "ex_batch":
                    PlatIDField = "cBatch";
                    EXIDField = "cBatch";
                    ViewName = "v_ex_refbatch";
                    EXLanguageField = "";
                    break;
                case "ex_incoterms_demo":
                    PlatIDField = "cincotermcode";
                    EXIDField = "cincotermcode";
                    ViewName = "v_refer_incoterms";
                    EXLanguageField = "";
                    break;
                case "ex_nation":
                    PlatIDField = "cnationcode";
                    EXIDField = "cnationcode";
                    ViewName = "v_ex_nation";
                    EXLanguageField = "";
                    break;
                // ex_payday and ex_paystyle are the only entries with a language column.
                case "ex_payday":
                    PlatIDField = "ipayday";
                    EXIDField = "ipayday";
                    ViewName = "ex_payday";
                    EXLanguageField = "langid";
                    break;
                case "ex_paystyle":
                    PlatIDField = "ipaystyle";
                    EXIDField = "ipaystyle";
                    ViewName = "ex_paystyle";
                    EXLanguageField = "langid";
                    break;
                case "ex_port":
                    PlatIDField = "cportcode";
                    EXIDField = "cportcode";
                    ViewName = "v_ex_port";
                    EXLanguageField = "";
                    break;
                case "ex_process":
                    PlatIDField = "cprocesscode";
                    EXIDField = "cprocesscode";
                    ViewName = "v_ex_process";
                    EXLanguageField = "";
                    break;
                case "ex_process_phase":
                    PlatIDField = "cphasecode";
                    EXIDField = "cphasecode";
                    ViewName = "v_ex_process_phase";
                    EXLanguageField = "";
                    break;
                case "ex_rdrecord":
                    PlatIDField = "iinautoid";
                    EXIDField = "iinautoid";
                    ViewName = "v_ex_refrdrecord";
                    EXLanguageField = "";
                    break;
                case "ex_trademode":
                    PlatIDField = "ctmcode";
                    EXIDField = "ctmcode";
                    ViewName = "v_ex_trademode";
                    EXLanguageField = "";
                    break;
                case "exch":
                    PlatIDField = "i_id";
                    EXIDField = "i_id";
                    ViewName = "Exch";
                    EXLanguageField = "";
                    break;
                case "expenseitem":
                    PlatIDField = "cexpcode";
                    EXIDField = "cexpcode";
                    ViewName = "v_refer_expenseitem";
                    EXLanguageField = "";
                    break;
                case "expitemclass":
                    PlatIDField = "cExpCCode";
                    EXIDField = "cExpCCode";
                    ViewName = "expitemclass";
                    EXLanguageField = "";
                    break;
                case "fitem":
                    PlatIDField = "citem_class";
                    EXIDField = "citem_class";
                    ViewName = "fitem";
                    EXLanguageField = "";
                    break;
                case "foreigncurrency":
                    PlatIDField = "cexch_code";
                    EXIDField = "cexch_code";
                    ViewName = "foreigncurrency";
                    EXLanguageField = "";
                    break;
                case "gl_bdigest":
                    PlatIDField = "ccode";
                    EXIDField = "ccode";
                    ViewName = "GL_bdigest";
                    EXLanguageField = "";
                    break;
                case "im_refer_credit":
                    PlatIDField = "ccreditcode";
                    EXIDField = "ccreditcode";
                    ViewName = "v_im_refer_credit";
                    EXLanguageField = "";
                    break;
                case "im_refer_ordertofeeinvoice":
                    PlatIDField = "cgeneralordercode";
                    EXIDField = "cgeneralordercode";
                    ViewName = "v_im_refer_OrderToFeeInvoice";
                    EXLanguageField = "";
                    break;
                case "inventoryclass":
                    PlatIDField = "cInvCCode";
                    EXIDField = "cInvCCode";
                    ViewName = "InventoryClass";
                    EXLanguageField = "";
                    break;
                case "invoiceprice":
                    PlatIDField = "ccode";
                    EXIDField = "ccode";
                    ViewName = "v_ex_invoicelist";
                    EXLanguageField = "";
                    break;
                case "mark":
                    PlatIDField = "cmarkcode";
                    EXIDField = "cmarkcode";
                    ViewName = "ex_cusmarkinfo";
                    EXLanguageField = "";
                    break;
                case "orderprice":
                    PlatIDField = "ccode";
                    EXIDField = "ccode";
                    ViewName = "v_ex_orderlist";
                    EXLanguageField = "";
                    break;
                case "paycondition":
                    PlatIDField = "cPayCode";
                    EXIDField = "cPayCode";
                    ViewName = "paycondition";
                    EXLanguageField = "";
                    break;
                case "person":
                    PlatIDField = "cPersonCode";
                    EXIDField = "cPersonCode";
                    ViewName = "v_refer_person";
                    EXLanguageField = "";
                    break;
                case "purchasetype":
                    PlatIDField = "cPTCode";
                    EXIDField = "cPTCode";
                    ViewName = "PurchaseType";
                    EXLanguageField = "";
                    break;
                case "quotationprice":
                    PlatIDField = "ccode";
                    EXIDField = "ccode";
                    ViewName = "v_ex_quotationlist";
                    EXLanguageField = "";
                    break;
                case "refervenandinv":
                    PlatIDField = "cveninvcode";
                    EXIDField = "cveninvcode";
                    ViewName = "v_venandinv";
                    EXLanguageField = "";
                    break;
                case "saletype":
                    PlatIDField = "cSTCode";
                    EXIDField = "cSTCode";
                    ViewName = "saletype";
                    EXLanguageField = "";
                    break;
                case "settlestyle":
                    PlatIDField = "cSSCode";
                    EXIDField = "cSSCode";
                    ViewName = "settlestyle";
                    EXLanguageField = "";
                    break;
                case "shippingchoice":
                    PlatIDField = "cSCCode";
                    EXIDField = "cSCCode";
                    ViewName = "shippingchoice";
                    EXLanguageField = "";
                    break;
                case "vendor":
                    PlatIDField = "cVenCode";
                    EXIDField = "cVenCode";
                    ViewName = "v_refer_vendor";
                    EXLanguageField = "";
                    break;
                case "vqd_voucherdatasource":
                    PlatIDField = "code";
                    EXIDField = "code";
                    ViewName = "v_refer_vqd_voucherdatasource_";
                    EXLanguageField = "";
                    break;
                case "warehouse":
                    PlatIDField = "cWhCode";
                    EXIDField = "cWhCode";
                    ViewName = "v_refer_warehouse";
                    EXLanguageField = "";
                    break;
                case "wastage":
                    PlatIDField = "CWSTCode";
                    EXIDField = "CWSTCode";
                    ViewName = "Wastage";
                    EXLanguageField = "";
                    break;
            }

            // An unlisted name leaves the empty strings passed in by ConstructGetArcSql, so this
            // throws and GetNeededFields falls back to the picked table.
            if (PlatIDField.Trim() == "" || EXIDField.Trim() == ""
                || ViewName.Trim() == "")
                throw new Exception("No this archive in SelsaRo.U8.Ex.Filter.RefU8Adapter! arcName=" + arcName);
        }

        #endregion

        #region **************执行传入的Sql语句****************
        /// <summary>
        /// 执行传入的Sql语句
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <returns></returns>
        public DataTable GetArcTable(string sqlStr)
        {
            // Any SQL text passed in is run on a new connection that is closed in finally, and
            // exceptions are thrown again to the caller.
            string usedConString = IDataDictionary.ConnString;
            SqlConnection scnn = new SqlConnection(usedConString);

            if (scnn.State != ConnectionState.Open)
                scnn.Open();
            try
            {
                SqlCommand odc = new SqlCommand();
                odc.Connection = scnn;
                odc.CommandType = CommandType.Text;
                odc.CommandText = sqlStr;
                SqlDataAdapter da = new SqlDataAdapter(odc);
                DataSet ds = new DataSet();
                da.Fill(ds);

                // Only the first result set is returned; any further sets in a batch are dropped.
                return ds.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
            finally { scnn.Close(); }

        }//end ExecSql
        #endregion
    }
}
