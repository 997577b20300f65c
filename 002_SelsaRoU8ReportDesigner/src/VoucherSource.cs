/*
 * Keeps a voucher data source in memory as a DataSet of sub-source, column and root tables, and
 * writes it to the report database through stored procedures and generated SQL. Save and
 * ImportSave go through the non-List sub-sources, hand each one to SubSource for persistence, and
 * meanwhile build a select list in sbCol and join text in sbTable. CreateView then uses that
 * shared text to drop and rebuild the list view, so it must run on the same object after Save or
 * ImportSave, inside the same transaction. DummySave and DummyDelete run the same procedures on
 * their own connection and then roll back. GetDataSource loads the tables. CopyVoucherSouce and
 * CopyTemplate clone an existing data source and its report templates, and new column and table
 * names get numeric suffixes such as field7 or __body3.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using SelsaRo.U8.Report.BaseDefinition;

using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.Filter;

namespace SelsaRo.U8.Report.Designer
{
    /// <summary>
    /// 单据数据源类,完成服务器端数据源、数据源子集、数据源字段类VoucherSource的对象  <br/>
    /// 及其对应的单据各表在智能报表数据服务器端（保存在系统数据库）创建实体表和动态表各表和视图等的增删改等功能
    /// </summary>
    public class VoucherSource
    {
        #region 字段
        /// <summary>
        /// 数据源guid
        /// </summary>
        protected Guid _guid;
        /// <summary>
        /// 数据源名称
        /// </summary>
        protected string _name;
        /// <summary>
        ///数据源时间戳，用来保证数据源并发时不导致数据混乱         
        /// </summary>

        protected decimal _ts;
        /// <summary>
        /// 数据源操作类型，0：查看，1：增加，2：修改，10000：删除
        /// </summary>
        protected int _op;
        /// <summary>
        /// 数据源是否系统数据源，true系统数据源，false用户数据源
        /// </summary>
        protected bool _bSystem;
        /// <summary>
        /// 数据源子集
        /// </summary>
        protected System.Data.DataTable _subsourcetable;
        /// <summary>
        /// 数据源字段
        /// </summary>
        protected System.Data.DataTable _columntable;
        /// <summary>
        /// 数据源根
        /// </summary>
        protected System.Data.DataTable _roottable;
        /// <summary>
        /// 提供数据源服务的报表guid
        /// </summary>
        protected Guid _rguid;
        /// <summary>
        /// 单据列表名称，单据取得的视图名称
        /// </summary>
        protected string _listname;
        /// <summary>
        /// 单据表头名称
        /// </summary>
        protected string _headername;
        /// <summary>
        /// 数据源表集合，至少包括数据源、数据源子集、数据源字段和数据源根四个表
        /// </summary>
        protected System.Data.DataSet _data;
        /// <summary>
        /// 暂存动态创建的ＳＱＬ中需要的表名
        /// </summary>
        private StringBuilder sbTable;
        /// <summary>
        /// 暂存动态创建的ＳＱＬ中需要的字段名
        /// </summary>
        private StringBuilder sbCol;
        /// <summary>
        /// 暂存数据源的ts
        /// </summary>
        private decimal ots;
        /// <summary>
        /// 暂存数据源的操作类型
        /// </summary>
        private int oop;
        /// <summary>
        /// 显示系统字段，系统字段如时间先后、创建保存过程中创建的一些字段等，默认不可见
        /// </summary>
        protected bool _bShowSysColumn;
        /// <summary>
        /// 单据的名称
        /// </summary>
        protected string _vouchername;
        /// <summary>
        /// 复制的源数据源guid
        /// </summary>
        protected string _sourceguid;
        /// <summary>
        /// Highest N seen so far among column names of the form "fieldN". The value 0 means the
        /// columns have not been scanned yet. GenerateFieldName and NewFieldName reset it to 0
        /// before use, so it carries nothing from one call to the next.
        /// </summary>
        private int _currentmaxfieldindex;
        // 单据编码
        protected string _voucherCode = string.Empty;
        #endregion


        #region 构造
        /// <summary>
        /// 由guid、name、op创建数据源
        /// </summary>
        /// <param name="guid">数据源guid</param>
        /// <param name="name">数据源名称</param>
        /// <param name="op">数据源操作类型，0：查看，1：增加，2：修改，10000：删除</param>
        public VoucherSource(System.Guid guid, string name, int op)
        {
            // The constructor seeds both _op and oop, so oldop reports this value until the Op
            // setter or Save replaces it.
            _guid = guid;
            _op = op;
            oop = op;
            _name = name;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 单据的名称
        /// </summary>
        public string VoucherName
        {

            get
            {
                return _vouchername;
            }
            set
            {
                _vouchername = value;
            }
        }

        /// <summary>
        /// 复制的源数据源guid
        /// </summary>
        public string SourceGuid
        {

            get
            {
                return _sourceguid;
            }
            set
            {
                _sourceguid = value;
            }
        }

        /// <summary>
        /// 获取或设置显示系统字段，系统字段如时间先后、创建保存过程中创建的一些字段等，默认不可见
        /// </summary>
        public bool bShowSysColumn
        {
            get
            {
                return _bShowSysColumn;
            }
            set
            {
                _bShowSysColumn = value;
            }
        }

        /// <summary>
        /// 获取或设置数据源操作类型，0：查看，1：增加，2：修改，10000：删除
        /// </summary>
        public int Op
        {
            get
            {
                return _op;
            }
            set
            {
                _op = value;
                // The setter also overwrites the saved copy in oop, which Save puts back into _op
                // when it fails.
                oop = value;
            }
        }

        /// <summary>
        /// 获取或设置数据源表结构数据集，包括数据源、数据源子集、数据源字段、数据源根
        /// </summary>
        public DataSet Data
        {

            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }


        /// <summary>
        /// 获取或设置数据源时间戳，用来保证数据源并发时不导致数据混乱
        /// </summary>
        public decimal ts
        {
            get
            {
                return _ts;
            }
            set
            {
                _ts = value;
                // Like Op, the setter also overwrites ots, the value Save restores into _ts when a
                // save fails.
                ots = value;
            }
        }

        /// <summary>
        /// 获取数据源原先的时间戳，用于自动调整
        /// </summary>
        public decimal oldts
        {
            get
            {
                return ots;
            }
        }

        /// <summary>
        /// 获取数据源原先的操作类型，用于自动调整
        /// </summary>
        public int oldop
        {
            get
            {
                return oop;
            }
        }

        /// <summary>
        /// 获取或设置数据源所产生的视图的列表名字
        /// </summary>
        public string ListName
        {
            get
            {
                return _listname;
            }
            set
            {
                _listname = value;
            }
        }

        /// <summary>
        /// 获取或设置数据源所产生的视图的列响应的字符串，该项为冗余量，使用时请做干净性计算
        /// </summary>
        public string HeaderName
        {
            get
            {
                return _headername;
            }
            set
            {
                _headername = value;
            }
        }

        /// <summary>
        /// 获取或设置提供数据源服务的报表guid
        /// </summary>
        public Guid rGuid
        {

            get
            {
                return _rguid;
            }
            set
            {
                _rguid = value;
            }
        }


        /// <summary>
        /// 获取或设置数据源名称
        /// </summary>
        public string Name
        {

            get
            {
                return _name;
            }
            set
            {
                // Trim is used only for the checks; the untrimmed value is what gets stored. A
                // null value throws at Trim before either check runs.
                if (value.Trim().Length == 0)
                {
                    throw new System.Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameEmpty"));
                }

                // The limit applies after trimming. A 100-character name is accepted and a
                // 101-character one is rejected.
                if (value.Trim().Length > 100)
                {
                    throw new System.Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameTooLong"));
                }
                _name = value;
            }
        }


        /// <summary>
        /// 获取或设置数据源的guid
        /// </summary>
        public Guid Guid
        {

            get
            {
                return _guid;
            }
            set
            {
                _guid = value;
            }
        }


        /// <summary>
        /// 获取或设置数据源子集
        /// </summary>
        public DataTable SubSourceTable
        {
            get
            {
                return _subsourcetable;
            }
            set
            {
                _subsourcetable = value;
            }
        }

        /// <summary>
        /// 获取数据源子集视图，这里过滤掉List类型的数据源子集，因为List类型的数据源子集不能被用户创建和修改
        /// </summary>
        protected DataView _subsourceview
        {

            get
            {
                // Every read reassigns the filter on the table's single DefaultView, replacing any
                // filter set there before, and every caller gets that same view object. Loops that
                // read Count on each pass also see rows added to the table during the loop when
                // those rows pass the filter, such as the Header row DummySave and Save may add.
                _subsourcetable.DefaultView.RowFilter = "Type<>'List'";
                return _subsourcetable.DefaultView;
            }
        }

        /// <summary>
        /// 获取或设置数据源字段
        /// </summary>
        public DataTable ColumnTable
        {
            get
            {
                return _columntable;
            }
            set
            {
                _columntable = value;
            }
        }
        // 单据编码
        public string VoucherCode
        {
            get { return _voucherCode; }
            set { _voucherCode = value; }
        }

        /// <summary>
        /// 获取或设置数据源根
        /// </summary>
        public DataTable RootTable
        {

            get
            {
                return _roottable;
            }
            set
            {
                _roottable = value;
            }
        }
        #endregion

        #region	成员函数
        /// <summary>
        /// 判断是否复制新单据
        /// </summary>
        /// <returns>是否复制新单据</returns>
        public bool IsCopy()
        {
            // Reads the first table of Data, which GetDataSource names SubSource.
            DataTable tb = Data.Tables[0];
            // Matches rows whose CopySourceGuid is set, non-empty and different from
            // System.Guid.Empty as text; CopyVoucherSouce fills this column on every copied
            // sub-source.
            string strFilter = "isnull(CopySourceGuid,'')<>'' and isnull(CopySourceGuid,'') <> '";
            Guid guid = System.Guid.Empty;

            if (tb.Select
                (strFilter + guid.ToString() + "'", "", DataViewRowState.CurrentRows).Length > 0)
            {
                return true;
            }
            return false;


        }

        /// <summary>
        /// 用虚体表数据配置数据源
        /// </summary>
        public void DummySave()
        {

            SubSource subsource = null;
            // Unlike Save, this method opens and closes its own connection from
            // IDataDictionary.ConnString and takes no caller transaction.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            // All work runs in one Serializable transaction. The transaction is rolled back at the
            // end even when every step succeeds, so the stored procedure and the
            // SubSource.DummySave calls only check the configuration; problems come back as
            // exceptions and the database keeps no changes.
            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);
            // Holds the Header row that may be added below, so the finally block can take it out of
            // the sub-source table again. The field names GenerateFieldName writes into the column
            // table are kept.
            DataRow addedheader = null;
            try
            {
                // Gives each column row with an empty ColName a fieldN name. The rollback does not
                // touch these in-memory names, so they are still there after the method returns.
                GenerateFieldName(_op);
                // Sub-source rows the user deleted are sent to SubSource.Delete. Their Guid is
                // read from the Original version because a deleted row has no current version.
                DataTable todel = _subsourcetable.GetChanges(DataRowState.Deleted);
                if (todel != null)
                {
                    subsource = new SubSource();
                    for (int i = 0; i < todel.Rows.Count; i++)
                    {
                        subsource.Delete(conn, tran, ((System.Guid)todel.Rows[i]["Guid", DataRowVersion.Original]));
                    }
                }

                SqlCommand MyCommand = new SqlCommand();
                MyCommand.Connection = conn;
                MyCommand.Transaction = tran;
                MyCommand.CommandType = CommandType.StoredProcedure;
                // The procedure returns @nts, @msg and @success as output parameters. Here @nts is
                // not read back, so _ts and _op keep their values.
                MyCommand.CommandText = "VQD_SaveVoucherDataSource";

                SqlParameter spara = new SqlParameter("@op", _op);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@Name", _name);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@Guid", _guid);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@ts", _ts);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@ListName", _listname == null ? "" : _listname);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@nts", SqlDbType.Money);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);

                spara = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@success", SqlDbType.Int);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);
                MyCommand.ExecuteNonQuery();

                // Only @success equal to 1 counts as success. Any other value turns the
                // procedure's @msg text into an exception, which the catch block rolls back and
                // rethrows.
                if (Convert.ToInt32(MyCommand.Parameters["@success"].Value) != 1)
                {
                    throw new System.Exception(MyCommand.Parameters["@msg"].Value.ToString());
                }

                // With no header known yet, a header name is made from "Header" plus a random
                // non-negative int, for example Header12345 with list name v_List_Header12345. A
                // matching Header row is added so the loop below processes it, and the finally
                // block removes that row again. _headername and _listname stay set afterwards, so
                // a later call skips this branch.
                if (_headername == null)
                {
                    Random rdm = new Random((int)DateTime.Now.Ticks);
                    _headername = "Header" + rdm.Next().ToString();
                    _listname = "v_List_" + _headername;
                    DataRow newrow = _subsourcetable.NewRow();
                    newrow["Guid"] = System.Guid.NewGuid();
                    newrow["Type"] = "Header";
                    newrow["Source"] = _headername;
                    newrow["SourceCaption"] = _headername;
                    _subsourcetable.Rows.Add(newrow);
                    addedheader = newrow;

                }
                if (_listname == null)
                {
                    _listname = "v_List_" + _headername;
                }

                // capcols maps each lowercased caption to the caption of the sub-source that used
                // it first. A second use of the same caption anywhere in the data source is
                // reported as a duplicate.
                Hashtable capcols = new Hashtable();
                ArrayList cols = new ArrayList();
                ArrayList capname = new ArrayList();

                // Columns in this list are hidden body columns. They are left out of the
                // duplicate-caption check along with the fixed system names below.
                ArrayList unvisible = IDataDictionary.BodyUnvisibleColumn;


                // _subsourceview leaves out List sub-sources, so only the header and body tables
                // are checked here.
                for (int i = 0; i < _subsourceview.Count; i++)
                {
                    subsource = new SubSource(_subsourceview[i].Row);
                    subsource.SourceID = _guid;
                    subsource.ListName = _listname;

                    // Deleted column rows go to DeleteColumn only on the sub-source whose Original
                    // Source matches. A column removed from body B is therefore handled while B is
                    // being processed.
                    todel = _columntable.GetChanges(DataRowState.Deleted);
                    if (todel != null)
                    {
                        for (int j = 0; j < todel.Rows.Count; j++)
                        {
                            if (todel.Rows[j]["Source", DataRowVersion.Original].ToString() == subsource.Source)
                            {
                                subsource.DeleteColumn(todel.Rows[j], conn, tran);
                            }
                        }
                    }

                    if (_columntable != null)
                    {
                        DataView vcol = _columntable.DefaultView;

                        // The same DefaultView object is filtered to this sub-source and handed
                        // over. Its filter is overwritten on the next pass, so SubSource.DummySave
                        // must use it before the loop moves on.
                        vcol.RowFilter = "Source='" + subsource.Source + "'";
                        subsource.ColumnView = vcol;
                        // Rows whose ColName is still empty are collected here and deleted only
                        // after the scan. Deleting them while walking the view by index would
                        // shift the positions of the rows not yet visited.
                        ArrayList tmpColl = new ArrayList();
                        for (int j = 0; j < vcol.Count; j++)
                        {
                            string vcolname = vcol[j]["ColName"].ToString().ToLower();
                            string vcolcaption = vcol[j]["Caption"].ToString().ToLower();
                            //如果字段名为空，表示是临时添加的，不用保存
                            if (vcolname == "")
                            {
                                tmpColl.Add(vcol[j]);
                                continue;
                            }
                            // The names userid, guid, cordercode, iorderrowno and cvouchercode,
                            // plus the hidden body columns, are never checked for duplicate
                            // captions. Names are lowercased first, so a column named "UserID" is
                            // also skipped.
                            if (vcolname != "userid" && vcolname != "guid" && vcolname != "cordercode" && vcolname != "iorderrowno" && vcolname != "cvouchercode" && !unvisible.Contains(vcolname))
                            {
                                // Captions are compared lowercased. For example, "Amount" in the
                                // header and "amount" in a body throw with both the caption and
                                // the header's sub-source caption in the message.
                                if (capcols.Contains(vcolcaption))
                                {
                                    throw new System.Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DoubleColumnCaptionArgs",
                                                                                         vcolcaption, capcols[vcolcaption].ToString()));
                                }
                                else
                                {
                                    cols.Add(vcolname);
                                    capname.Add(vcolcaption);
                                    capcols.Add(vcolcaption, subsource.SourceCaption);
                                }
                            }
                        }
                        //删除临时的
                        for (int j = 0; j < tmpColl.Count; j++)
                        {
                            (tmpColl[j] as System.Data.DataRowView).Delete();
                        }
                    }
                    if (_roottable != null)
                    {
                        DataView vRoots = _roottable.DefaultView;
                        // Root rows are matched to the sub-source through SourceID, the sub-source
                        // Guid, not through its table name.
                        vRoots.RowFilter = "SourceID='" + subsource.GUID + "'";
                        subsource.RootView = vRoots;
                    }
                    subsource.DummySave(conn, tran);
                }

                // This rollback is on the success path and is intended: it discards everything
                // this check wrote.
                tran.Rollback();
            }
            catch (System.Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                if (addedheader != null)
                {
                    // Takes the temporary Header row back out so the sub-source table looks as it
                    // did before the check, apart from the generated field names.
                    _subsourcetable.Rows.Remove(addedheader);
                }
                conn.Close();
            }


        }

        /// <summary>
        /// 导入的用虚体表数据配置数据源
        /// </summary>
        public void ImportSave(SqlConnection conn, SqlTransaction tran)
        {

            // ImportSave expects at least one current Header row. With none, rlist[0] throws. The
            // header table name comes from that row's Source, and the view name is derived from
            // it.
            DataRow[] rlist = _subsourcetable.Select("Type = 'Header'", "", DataViewRowState.CurrentRows);
            _headername = rlist[0]["Source"].ToString();
            _listname = "v_List_" + _headername;

            // New builders reset the select-list and join fragments. The CreateView call at the
            // end of this method reads them through the shared fields.
            sbCol = new StringBuilder();
            sbTable = new StringBuilder();

            Hashtable capcols = new Hashtable();
            ArrayList cols = new ArrayList();
            ArrayList capname = new ArrayList();

            bool bHasOrderRow = false;

            SubSource subsource = null;
            ArrayList unvisible = IDataDictionary.BodyUnvisibleColumn;

            for (int i = 0; i < _subsourceview.Count; i++)
            {
                if (_subsourceview[i]["Type"].ToString() != "List")
                {
                    // The physical table named by Source is created before SubSource.ImportSave
                    // writes its definition. The Type check is always true here because
                    // _subsourceview already filters out List rows.
                    Serialize.CreateTable(_subsourceview[i]["Source"].ToString(), conn, tran);
                }
                subsource = new SubSource(_subsourceview[i].Row);
                // Marks the sub-source as new for SubSource.ImportSave; Save never sets this flag.
                subsource.bNew = true;
                subsource.SourceID = _guid;
                subsource.ListName = _listname;

                if (_columntable != null)
                {
                    DataView vcol = _columntable.DefaultView;
                    vcol.RowFilter = "Source='" + subsource.Source + "'";
                    subsource.ColumnView = vcol;
                    // Each body adds its Guid aliased with an ID suffix, for example "[B1].Guid as
                    // [B1ID],". Only the first body processed also supplies iorderrowno. Every
                    // fragment ends in a comma, and CreateView cuts off the last character.
                    if (subsource.Type != "Header")
                    {
                        sbCol.Append("[");
                        sbCol.Append(subsource.Source);
                        sbCol.Append("].Guid");
                        sbCol.Append(" as [");
                        sbCol.Append(subsource.Source);
                        sbCol.Append("ID],");

                        if (!bHasOrderRow)
                        {
                            bHasOrderRow = true;
                            sbCol.Append("[");
                            sbCol.Append(subsource.Source);
                            sbCol.Append("].iorderrowno");
                            sbCol.Append(" as [iorderrowno],");
                        }
                    }
                    else
                    {
                        // The header adds its Guid as [Guid], cvouchercode, and every hidden body
                        // column except csourcedata, all read from the header table.
                        sbCol.Append("[");
                        sbCol.Append(subsource.Source);
                        sbCol.Append("].Guid");
                        sbCol.Append(" as [Guid],");

                        sbCol.Append("[");
                        sbCol.Append(subsource.Source);
                        sbCol.Append("].cvouchercode");
                        sbCol.Append(" as [cvouchercode],");

                        for (int j = 0; j < unvisible.Count; j++)
                        {
                            if (unvisible[j].ToString() == "csourcedata")
                                continue;
                            sbCol.Append("[");
                            sbCol.Append(subsource.Source);
                            sbCol.Append("].[");
                            sbCol.Append(unvisible[j].ToString());
                            sbCol.Append("] as [");
                            sbCol.Append(unvisible[j].ToString());
                            sbCol.Append("],");
                        }
                    }
                    for (int j = 0; j < vcol.Count; j++)
                    {
                        string vcolname = vcol[j]["ColName"].ToString().ToLower();
                        string vcolcaption = vcol[j]["Caption"].ToString().ToLower();
                        // On import, a caption taken from another voucher gets its source table
                        // appended. For example, "qty" from table X becomes "qty(X)", so equal
                        // captions from different origins do not collide.
                        if (vcol[j]["ComeFromSource"].ToString() != string.Empty)
                        {
                            vcolcaption = vcolcaption + "(" + vcol[j]["ComeFromSource"].ToString() + ")";
                        }
                        if (vcolname != "userid" && vcolname != "guid" && vcolname != "cordercode" && vcolname != "iorderrowno" && vcolname != "cvouchercode" && !unvisible.Contains(vcolname))
                        {
                            // Column names must be unique across all sub-sources because the view
                            // exposes them without a table prefix. For example, field3 in both the
                            // header and a body would give two [field3] columns.
                            if (cols.Contains(vcolname))
                            {
                                throw new System.Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DoubleColumnName") + vcolname);
                            }
                            if (capcols.Contains(vcolcaption))
                            {
                                throw new System.Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DoubleColumnCaptionArgs",
                                                                                     vcolcaption, capcols[vcolcaption].ToString()));
                            }
                            cols.Add(vcolname);
                            capname.Add(vcolcaption);
                            capcols.Add(vcolcaption, subsource.SourceCaption);

                            // Adds "[Source].[col] as [col]," to the view's select list, using the
                            // lowercased name.
                            sbCol.Append("[");
                            sbCol.Append(subsource.Source);
                            sbCol.Append("].[");
                            sbCol.Append(vcolname);
                            sbCol.Append("] as [");
                            sbCol.Append(vcolname);
                            sbCol.Append("],");
                        }
                    }
                }
                if (_roottable != null)
                {
                    DataView vRoots = _roottable.DefaultView;
                    vRoots.RowFilter = "SourceID='" + subsource.GUID + "'";
                    subsource.RootView = vRoots;
                }
                subsource.ListName = _listname;

                subsource.ImportSave(conn, tran);
                // Every table other than the header is left-joined on its HeaderGuid to the
                // header's Guid. A header row therefore still appears in the view when a body has
                // no matching lines.
                if (subsource.Source != _headername)
                {
                    sbTable.Append(" Left Outer Join [");
                    sbTable.Append(subsource.Source);
                    sbTable.Append("] On [");
                    sbTable.Append(subsource.Source);
                    sbTable.Append("].HeaderGuid=[");
                    sbTable.Append(_headername);
                    sbTable.Append("].Guid ");
                }

            }
            // When there is no body at all, iorderrowno is taken from the header table so the view
            // still has that column.
            if (!bHasOrderRow)
            {
                sbCol.Append("[");
                sbCol.Append(_headername);
                sbCol.Append("].iorderrowno");
                sbCol.Append(" as [iorderrowno],");
            }
            // The cordercode expression is added last, after every sub-source has been processed,
            // because GetOrderCodeColumnString needs _headername and the complete column table.
            sbCol.Append(GetOrderCodeColumnString());
            // With false, CreateView only drops and recreates the view; no List sub-source row is
            // written.
            CreateView(conn, tran, false);
        }

        #region 单据编号
        // 单据编码
        private string GetOrderCodeColumnString()
        {
            // Chooses which body table supplies cordercode in the view. First choice is a
            // cordercode column shown in the template whose Source is neither the header nor the
            // list. Second is the first shown Body sub-source. Last is the body with the most
            // column rows, and on a tie the first one found is kept. With no body found, the
            // header's cordercode is used alone.
            string ret = string.Empty;
            // isnull treats a missing bShowInTemplate as 0, so only rows explicitly set to 1
            // match.
            DataRow[] rows = _columntable.Select("ColName='cordercode' and isnull(bShowInTemplate,0) = 1 ", "", DataViewRowState.CurrentRows);
            foreach (DataRow row in rows)
            {
                if (row["Source"].ToString() != _headername && row["Source"].ToString() != _listname)
                {
                    ret = row["Source"].ToString();
                    break;
                }
            }
            if (ret == string.Empty)
            {
                // The first matching Body row wins, in the table's current order.
                rows = _subsourcetable.Select("Type = 'Body' and isnull(bShow,0)=1", "", DataViewRowState.CurrentRows);
                if (rows.Length > 0)
                {
                    ret = rows[0]["Source"].ToString();
                }
            }
            if (ret == string.Empty)
            {
                // Counts column rows per body. For example, bodies with 4 and 9 columns give the
                // one with 9; bodies with 5 and 5 keep the first.
                int maxcols = 0;
                foreach (DataRowView drv in _subsourceview)
                {
                    if (drv["Type"].ToString() != "List" && drv["Type"].ToString() != "Header")
                    {
                        rows = _columntable.Select("Source ='" + drv["Source"].ToString() + "'", "", DataViewRowState.CurrentRows);
                        if (rows.Length > maxcols)
                        {
                            maxcols = rows.Length;
                            ret = drv["Source"].ToString();
                        }
                    }
                }
            }
            // The result ends in a comma like every other sbCol fragment. With a body chosen, the
            // body's cordercode is used and the header's value fills in where the body row is
            // missing or null.
            if (ret == string.Empty)
            {
                return "[" + _headername + "].cordercode as [cordercode],";
            }
            else
            {
                return 
                    "isnull([" + ret + "].cordercode,[" + _headername + "].cordercode) as [cordercode],";
            }
        }
        #endregion

        #region 参照单据字段的处理
        /// <summary>
        /// For each foreign table a column comes from (ComeFromSource) that is one of the default
        /// voucher header or body tables, adds a link column to the same sub-source unless a column
        /// from that table already has a ComeFromColumn starting with guid. For example, columns
        /// from header table X get one hidden Text column XGuid with ComeFromColumn "guid"; a body
        /// table would get "guids".
        /// </summary>
        public void CheckSourceVoucherGuidField()
        {
            // The caller's filter on the column view is saved here and put back in the finally
            // block. Errors during the scan are caught and ignored, so this method never throws to
            // Save.
            string strcurrentfilter = _columntable.DefaultView.RowFilter;
            try
            {
                foreach (DataRowView drv in _subsourceview)
                {
                    if (drv["Type"].ToString() != "List")
                    {
                        Hashtable htTable = new Hashtable();
                        string srctablename = drv["Source"].ToString();
                        // Select returns an array, so rows added to the column table during the
                        // inner loop are not visited again.
                        DataRow[] rows = _columntable.Select("Source = '" + srctablename + "' and isnull(ComeFromSource,'') <> ''", "", DataViewRowState.CurrentRows);
                        foreach (DataRow row in rows)
                        {
                            string sourcename = row["ComeFromSource"].ToString();
                            string captionname = row["ComeFromSourceCaption"].ToString();
                            if (!htTable.Contains(sourcename))
                                if (IDataDictionary.DefaultVoucherHeaderTables.Contains(sourcename)
                                    || IDataDictionary.DefaultVoucherBodyTables.Contains(sourcename))
                                {
                                    // The added row itself has a ComeFromColumn starting with
                                    // guid, so a second column from the same origin finds it and
                                    // adds nothing. Each origin table therefore gets at most one
                                    // link column per sub-source.
                                    if (_columntable.Select("Source = '" + srctablename + "' and isnull(ComeFromSource,'') =  '" + sourcename + "' and isnull(comefromcolumn,'') like 'guid%'", "", DataViewRowState.CurrentRows).Length == 0)
                                    {
                                        // Save leaves columns whose name ends in guid out of the
                                        // view's select list, so this link column is stored but
                                        // never appears in the list view.
                                        string newColumnName = sourcename + "Guid";
                                        DataRow newRow = _columntable.NewRow();
                                        // Copying ItemArray keeps Source, ComeFromSource and the
                                        // other values of the model row. The assignments below
                                        // then override what must differ.
                                        newRow.ItemArray = row.ItemArray;
                                        newRow["ColName"] = newColumnName;
                                        newRow["Caption"] = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Guid") + captionname;
                                        newRow["DataType"] = "Text";
                                        newRow["bSystem"] = false;
                                        newRow["bFilter"] = false;
                                        newRow["AuthObject"] = "";
                                        newRow["bCodePrefix"] = false;
                                        newRow["bRootKey"] = true;
                                        newRow["bVoucherRefItem"] = false;
                                        newRow["ReferenceSource"] = "";
                                        newRow["VoucherRefShowColumns"] = "";
                                        newRow["ChnName"] = "";
                                        // The default header tables get ComeFromColumn "guid"; the
                                        // default body tables get "guids".
                                        newRow["ComeFromColumn"] = IDataDictionary.DefaultVoucherHeaderTables.Contains(sourcename) ? "guid" : "guids";
                                        newRow["bShowInTemplate"] = false;
                                        newRow["ReferenceBizClass"] = "";
                                        _columntable.Rows.Add(newRow);
                                    }
                                }

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Restores the filter even after an exception; other code keeps using this same
                // DefaultView.
                _columntable.DefaultView.RowFilter = strcurrentfilter;
            }
        }
        #endregion

        /// <summary>
        /// 配置数据源
        /// </summary>
        /// <param name="conn">事务数据库连接</param>
        /// <param name="tran">事务</param>
        public void Save(SqlConnection conn, SqlTransaction tran)
        {
            // Takes snapshots of ts and op so the catch block can return the object to its state
            // before the save.
            ots = _ts;
            oop = _op;

            // Each Save starts fresh SQL fragments. CreateView must be called after this method on
            // the same object to use them.
            sbCol = new StringBuilder();
            sbTable = new StringBuilder();

            SubSource subsource = null;
            ArrayList unvisible = IDataDictionary.BodyUnvisibleColumn;
            try
            {
                // Throws when VoucherCode is empty. Otherwise it renames Added header and body
                // sub-sources to code-based table names, and the columns and roots move with them.
                // It runs before column handling because the loop below matches columns to tables
                // by Source.
                GenerateTableName(false);
                // Must run before the duplicate checks so that new columns already carry their
                // final fieldN names.
                GenerateFieldName(_op);

                // Throws ApplicationException when any sub-source has an empty or missing caption,
                // before anything is written.
                CheckTableName();
                // Deleted sub-sources are removed from the server first, using the Original Guid
                // of each deleted row.
                DataTable todel = _subsourcetable.GetChanges(DataRowState.Deleted);
                if (todel != null)
                {
                    subsource = new SubSource();
                    for (int i = 0; i < todel.Rows.Count; i++)
                    {
                        subsource.Delete(conn, tran, ((System.Guid)todel.Rows[i]["Guid", DataRowVersion.Original]));
                    }
                }

                SqlCommand MyCommand = new SqlCommand();
                MyCommand.Connection = conn;
                MyCommand.Transaction = tran;
                MyCommand.CommandType = CommandType.StoredProcedure;
                MyCommand.CommandText = "VQD_SaveVoucherDataSource";

                SqlParameter spara = new SqlParameter("@op", _op);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@Name", _name);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@Guid", _guid);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@ts", _ts);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@ListName", _listname == null ? "" : _listname);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@nts", SqlDbType.Money);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);

                spara = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@success", SqlDbType.Int);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);
                MyCommand.ExecuteNonQuery();

                if (Convert.ToInt32(MyCommand.Parameters["@success"].Value) != 1)
                {
                    throw new System.Exception(MyCommand.Parameters["@msg"].Value.ToString());
                }
                // On success, _ts takes the new value returned in @nts, so the next save passes
                // that stamp.
                _ts = (decimal)MyCommand.Parameters["@nts"].Value;
                // If a later step throws, the catch block puts the ts and op values from before
                // the save back.
                _op = 1; //保存成功后变成了修改

                // This branch runs only when no Header row was Added (GenerateTableName sets
                // _headername for those) and no header name is known yet. The generated Header row
                // stays in the table and is saved with the rest.
                if (_headername == null)
                {
                    Random rdm = new Random((int)DateTime.Now.Ticks);
                    _headername = "Header" + rdm.Next().ToString();
                    _listname = "v_List_" + _headername;
                    DataRow newrow = _subsourcetable.NewRow();
                    newrow["Guid"] = System.Guid.NewGuid();
                    newrow["Type"] = "Header";
                    newrow["Source"] = _headername;
                    newrow["SourceCaption"] = _headername;
                    _subsourcetable.Rows.Add(newrow);

                }
                if (_listname == null)
                {
                    _listname = "v_List_" + _headername;
                }

                // cols catches duplicate column names and capcols catches duplicate captions
                // across all sub-sources. Unlike ImportSave, captions get no origin suffix here.
                Hashtable capcols = new Hashtable();
                ArrayList cols = new ArrayList();
                ArrayList capname = new ArrayList();

                bool bHasOrderRow = false;

                // Runs before the loop so the link columns it adds are saved by SubSource.Save
                // with the other columns.
                CheckSourceVoucherGuidField();

                for (int i = 0; i < _subsourceview.Count; i++)
                {
                    subsource = new SubSource(_subsourceview[i].Row);
                    subsource.SourceID = _guid;
                    subsource.ListName = _listname;
                    // SubSource also gets the full filtered sub-source view, not just its own row.
                    subsource.SourceView = _subsourceview;
                    todel = _columntable.GetChanges(DataRowState.Deleted);
                    if (todel != null)
                    {
                        for (int j = 0; j < todel.Rows.Count; j++)
                        {
                            if (todel.Rows[j]["Source", DataRowVersion.Original].ToString() == subsource.Source)
                            {
                                subsource.DeleteColumn(todel.Rows[j], conn, tran);
                            }
                        }
                    }

                    if (_columntable != null)
                    {
                        // The shared column view is narrowed to this table. Its filter is replaced
                        // on the next pass, so SubSource.Save must use it inside this pass.
                        DataView vcol = _columntable.DefaultView;
                        vcol.RowFilter = "Source='" + subsource.Source + "'";
                        subsource.ColumnView = vcol;
                        if (subsource.Type != "Header")
                        {
                            sbCol.Append("[");
                            sbCol.Append(subsource.Source);
                            sbCol.Append("].Guid");
                            sbCol.Append(" as [");
                            sbCol.Append(subsource.Source);
                            sbCol.Append("ID],");

                            if (!bHasOrderRow)
                            {
                                bHasOrderRow = true;
                                sbCol.Append("[");
                                sbCol.Append(subsource.Source);
                                sbCol.Append("].iorderrowno");
                                sbCol.Append(" as [iorderrowno],");
                            }
                        }
                        else
                        {
                            sbCol.Append("[");
                            sbCol.Append(subsource.Source);
                            sbCol.Append("].Guid");
                            sbCol.Append(" as [Guid],");
                            sbCol.Append("[");
                            sbCol.Append(subsource.Source);
                            sbCol.Append("].cvouchercode");
                            sbCol.Append(" as [cvouchercode],");

                            for (int j = 0; j < unvisible.Count; j++)
                            {
                                if (unvisible[j].ToString() == "csourcedata")
                                    continue;
                                sbCol.Append("[");
                                sbCol.Append(subsource.Source);
                                sbCol.Append("].[");
                                sbCol.Append(unvisible[j].ToString());
                                sbCol.Append("] as [");
                                sbCol.Append(unvisible[j].ToString());
                                sbCol.Append("],");
                            }
                        }
                        for (int j = 0; j < vcol.Count; j++)
                        {
                            string vcolname = vcol[j]["ColName"].ToString().ToLower();
                            string vcolcaption = vcol[j]["Caption"].ToString().ToLower();

                            // Besides the fixed names and hidden body columns, any name ending in
                            // guid is skipped. Such columns, for example the XGuid link columns,
                            // are neither checked for duplicates nor put in the view.
                            if (vcolname != "userid" && vcolname != "guid" && vcolname != "cordercode" && vcolname != "iorderrowno" && vcolname != "cvouchercode" && !unvisible.Contains(vcolname) && !vcolname.ToLower().EndsWith("guid"))
                            {
                                // Both checks run on lowercased values, so Field3 and field3 count
                                // as the same column name.
                                if (cols.Contains(vcolname))
                                {
                                    throw new System.Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DoubleColumnName") + vcolname);
                                }
                                else if (capcols.Contains(vcolcaption))
                                {
                                    throw new System.Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DoubleColumnCaptionArgs",
                                                                                         vcolcaption, capcols[vcolcaption].ToString()));
                                }
                                cols.Add(vcolname);
                                capname.Add(vcolcaption);
                                capcols.Add(vcolcaption, subsource.SourceCaption);

                                sbCol.Append("[");
                                sbCol.Append(subsource.Source);
                                sbCol.Append("].[");
                                sbCol.Append(vcolname);
                                sbCol.Append("] as [");
                                sbCol.Append(vcolname);
                                sbCol.Append("],");
                            }
                        }
                    }
                    if (_roottable != null)
                    {
                        DataView vRoots = _roottable.DefaultView;
                        vRoots.RowFilter = "SourceID='" + subsource.GUID + "'";
                        subsource.RootView = vRoots;
                    }

                    subsource.ListName = _listname;
                    // Saves this sub-source's columns and roots within the caller's transaction. A
                    // failure here still reaches the catch below after the data-source row has
                    // been saved.
                    subsource.Save(conn, tran);
                    // Join text is built for every table except the header, in view order.
                    if (subsource.Source != _headername)
                    {
                        sbTable.Append(" Left Outer Join [");
                        sbTable.Append(subsource.Source);
                        sbTable.Append("] On [");
                        sbTable.Append(subsource.Source);
                        sbTable.Append("].HeaderGuid=[");
                        sbTable.Append(_headername);
                        sbTable.Append("].Guid ");
                    }
                }
                // Without any body, iorderrowno comes from the header table.
                if (!bHasOrderRow)
                {
                    sbCol.Append("[");
                    sbCol.Append(_headername);
                    sbCol.Append("].iorderrowno");
                    sbCol.Append(" as [iorderrowno],");
                }
                // Save ends with the view text complete in sbCol and sbTable; it does not create
                // the view itself.
                sbCol.Append(GetOrderCodeColumnString());
            }
            catch (System.Exception ex)
            {
                // Rolls _ts and _op back to the snapshot. The caller is expected to roll back the
                // transaction, which this method does not do.
                _ts = ots;
                _op = oop;
                //修改子源的ts为原值，避免下次保存出现并发错误
                if (_columntable != null)
                {
                    // Column rows go back to their ts from before the save: modified rows take
                    // their Original ts and added rows take 0. Deleted and unchanged rows are left
                    // as they are.
                    for (int k = 0; k < _columntable.Rows.Count; k++)
                    {
                        if (_columntable.Rows[k].RowState == DataRowState.Modified)
                        {
                            _columntable.Rows[k]["ts"] = _columntable.Rows[k]["ts", DataRowVersion.Original];
                        }
                        else if (_columntable.Rows[k].RowState == DataRowState.Added)
                        {
                            _columntable.Rows[k]["ts"] = 0;
                        }

                    }
                }
                // The exception is rethrown after the in-memory state has been restored.
                throw ex;
            }
        }

        /// <summary>
        /// 生成单据查询视图
        /// </summary>
        /// <param name="conn">事务数据库连接</param>
        /// <param name="tran">事务</param>
        /// <param name="bSaveSubSource">是否保存子源</param>
        public void CreateView(SqlConnection conn, SqlTransaction tran, bool bSaveSubSource)
        {
            try
            {
                SubSource subsource = null;
                StringBuilder sb = new StringBuilder();
                try
                {
                    // Drops the dbo view named by _listname when it exists, checking both that the
                    // name exists and that it is a view.
                    sb.Append("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
                    sb.Append(_listname);
                    sb.Append("]') and OBJECTPROPERTY(id, N'IsView') = 1)");
                    sb.Append(" drop view [dbo].[");
                    sb.Append(_listname);
                    sb.Append("]");
                    SqlCommand MyCommand = new SqlCommand();
                    MyCommand.Connection = conn;
                    MyCommand.Transaction = tran;
                    MyCommand.CommandType = CommandType.Text;
                    MyCommand.CommandText = sb.ToString();
                    MyCommand.ExecuteNonQuery();
                    // With true, the list view is also registered as a List sub-source: the
                    // existing List row in Data.Tables[0] is reused, or a new one is added with
                    // caption Name plus the localized List suffix.
                    if (bSaveSubSource)
                    {
                        DataRow newrow;
                        // Only the first current List row is used; any further List rows are left
                        // alone.
                        if (Data.Tables[0].Select("Type ='List'", "", DataViewRowState.CurrentRows).Length > 0)
                        {
                            newrow = Data.Tables[0].Select("Type ='List'", "", DataViewRowState.CurrentRows)[0];
                        }
                        //添加列表视图
                        else
                        {
                            newrow = _subsourcetable.NewRow();
                            newrow["Guid"] = System.Guid.NewGuid();
                            newrow["Type"] = "List";
                            newrow["Source"] = _listname;
                            newrow["SourceCaption"] = _name + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.List");
                            _subsourcetable.Rows.Add(newrow);
                        }

                        subsource = new SubSource(newrow);
                        subsource.SourceID = _guid;
                        subsource.ListName = _listname;
                        // bList tells SubSource this row is the list view rather than a physical
                        // table.
                        subsource.bList = true;

                        // The column view is passed with whatever RowFilter was last set on it,
                        // for example the last sub-source filter from Save.
                        DataView view = _columntable.DefaultView;
                        subsource.ColumnView = view;
                        subsource.SourceView = _subsourceview;
                        subsource.Save(conn, tran);
                    }
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
                sb = new StringBuilder();
                sb.Append(" CREATE VIEW dbo.[");
                sb.Append(_listname);
                sb.Append("] As");
                sb.Append(" select ");
                // When neither Save nor ImportSave has run on this object, sbCol is null, no
                // CREATE VIEW is issued, and the view stays dropped. sbTable is always set
                // together with sbCol.
                string strOrderFields = sbCol == null ? "" : sbCol.ToString();
                if (strOrderFields.Length > 0)
                {
                    // Removes the trailing comma. For example, "[H].Guid as [Guid],[B].Guid as
                    // [BID]," becomes "CREATE VIEW dbo.[v_List_H] As select [H].Guid as
                    // [Guid],[B].Guid as [BID] from [H]  Left Outer Join [B] On
                    // [B].HeaderGuid=[H].Guid".
                    sb.Append(strOrderFields.Substring(0, strOrderFields.Length - 1));
                    sb.Append(" from [");
                    sb.Append(_headername);
                    sb.Append("] ");
                    sb.Append(sbTable.ToString());
                    SqlCommand MyCommand = new SqlCommand();
                    MyCommand.Connection = conn;
                    MyCommand.Transaction = tran;
                    MyCommand.CommandType = CommandType.Text;
                    MyCommand.CommandText = sb.ToString();
                    MyCommand.ExecuteNonQuery();
                }
                // Runs only when a List sub-source was saved above.
                if (subsource != null)
                {
                    subsource.ClearRedundanceDictionary(conn, tran);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 由guid删除数据源
        /// </summary>
        public void DummyDelete()
        {
            // Calls the same procedure as Delete but on a private connection. The work is rolled
            // back on success too, so it only reports through an exception whether the delete
            // would succeed.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                SqlCommand MyCommand = new SqlCommand();
                MyCommand.Connection = conn;
                MyCommand.Transaction = tran;
                MyCommand.CommandType = CommandType.StoredProcedure;
                MyCommand.CommandText = "VQD_DelVoucherDataSource";

                SqlParameter spara = new SqlParameter("@Guid", this._guid.ToString());
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@rGuid", this._rguid);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@success", SqlDbType.Int);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);
                MyCommand.ExecuteNonQuery();

                if (Convert.ToInt32(MyCommand.Parameters["@success"].Value) != 1)
                {
                    throw new System.Exception(MyCommand.Parameters["@msg"].Value.ToString());
                }
                // The rollback on the success path is what keeps this a check without effect.
                tran.Rollback();
            }
            catch (System.Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 由guid删除数据源，用于单据设计时使用
        /// </summary>
        /// <param name="conn">事务数据库连接</param>
        /// <param name="tran">事务</param>
        public void Delete(SqlConnection conn, SqlTransaction tran)
        {
            // Runs inside the caller's transaction and does not commit; a failed @success surfaces
            // as an exception.
            try
            {
                SqlCommand MyCommand = new SqlCommand();
                MyCommand.Connection = conn;
                MyCommand.Transaction = tran;
                MyCommand.CommandType = CommandType.StoredProcedure;
                MyCommand.CommandText = "VQD_DelVoucherDataSource";

                SqlParameter spara = new SqlParameter("@Guid", this._guid.ToString());
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@rGuid", this._rguid);
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);
                spara = new SqlParameter("@success", SqlDbType.Int);
                spara.Direction = ParameterDirection.Output;
                MyCommand.Parameters.Add(spara);
                MyCommand.ExecuteNonQuery();

                if (Convert.ToInt32(MyCommand.Parameters["@success"].Value) != 1)
                {
                    throw new System.Exception(MyCommand.Parameters["@msg"].Value.ToString());
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过guid付给外围存储过程得到数据源对象
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="tran">事务</param>
        public void GetDataSource(SqlConnection conn, SqlTransaction tran)
        {
            // When conn is null, a private connection is opened here and closed in the finally
            // block. A connection passed in by the caller is left open.
            SqlConnection conned;
            if (conn == null)
            {
                conned = new SqlConnection(IDataDictionary.ConnString);
                if (conned.State != ConnectionState.Open)
                {
                    conned.Open();
                }
            }
            else
            {
                conned = conn;
            }
            try
            {
                SqlCommand MyCommand = new SqlCommand();
                MyCommand.Connection = conned;

                MyCommand.CommandType = CommandType.StoredProcedure;
                MyCommand.CommandText = "VQD_getVoucherDataSource";
                // The transaction is attached only when one is given, so a null tran reads outside
                // any transaction.
                if (tran != null)
                {
                    MyCommand.Transaction = tran;
                }

                SqlParameter spara = new SqlParameter("@Guid", this.Guid);
                MyCommand.Parameters.Add(spara);

                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(MyCommand);
                // SqlDataAdapter names the result sets DataSources, DataSources1, DataSources2 and
                // so on. The procedure must return at least five sets, or the renaming below
                // throws.
                da.Fill(ds, "DataSources");

                Data = ds;
                // Tables 0, 1, 3 and 4 are renamed. Table 2 keeps the adapter's name. Other
                // methods reach tables 0, 1 and 3 by index, so the order of the result sets must
                // stay fixed.
                Data.Tables[0].TableName = "SubSource";
                Data.Tables[1].TableName = "SubColumn";
                Data.Tables[3].TableName = "SubRoot";
                Data.Tables[4].TableName = "SourceVoucher";
                SubSourceTable = Data.Tables["SubSource"];
                ColumnTable = Data.Tables["SubColumn"];
                RootTable = Data.Tables["SubRoot"];
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes only the connection this method opened itself.
                if (conn == null)
                    conned.Close();
            }
        }

        /// <summary>
        /// Maps a column to the content type code for bill code rules. DateTime gives 2 regardless
        /// of reference. Otherwise no reference source gives 5, "userreference" in any case gives
        /// 6, and any other reference gives 1. For example, a Text column referencing X gives 1.
        /// </summary>
        private int contenttype(string datatype, string referencesource)
        {
            if (datatype == "DateTime")
                return 2;
            if (referencesource == "")
                return 5;
            if (referencesource.ToLower() == "userreference")
                return 6;
            return 1;
        }

        #region 编码方案
        //复制单据构件第三方参照关系时使用
        public void CopyVoucherInfo(SqlConnection conn, SqlTransaction tran, ref string listquery, ref string category)
        {
            // Sends the copy source guid, this data source's report guid and the system id to the
            // procedure. It reads back the new list query id and category id through the ref
            // parameters, as text.
            SqlCommand MyCommand = new SqlCommand();
            MyCommand.Connection = conn;
            MyCommand.Transaction = tran;
            MyCommand.CommandType = CommandType.StoredProcedure;
            MyCommand.CommandText = "VQD_CopyVoucherInfo";
            SqlParameter spara = new SqlParameter("@sourceguid", _sourceguid);
            MyCommand.Parameters.Add(spara);
            spara = new SqlParameter("@guid", this._rguid.ToString());
            MyCommand.Parameters.Add(spara);
            spara = new SqlParameter("@csystemid", IDataDictionary.SystemID);
            MyCommand.Parameters.Add(spara);
            spara = new SqlParameter("@listqueryid", SqlDbType.VarChar, 100);
            spara.Direction = ParameterDirection.Output;
            MyCommand.Parameters.Add(spara);
            spara = new SqlParameter("@categoryid", SqlDbType.VarChar, 100);
            spara.Direction = ParameterDirection.Output;
            MyCommand.Parameters.Add(spara);
            MyCommand.ExecuteNonQuery();
            // The output values are converted with ToString, so a DBNull result comes back as an
            // empty string.
            listquery = MyCommand.Parameters["@listqueryid"].Value.ToString();
            category = MyCommand.Parameters["@categoryid"].Value.ToString();
        }

        //生成默认自定义查询方案、单据类别，及对应的多版本、报警等
        public void GenerateDefaultFilter(string code, SqlConnection conn, SqlTransaction tran, ref string listquery, ref string category)
        {
            // Uses ListName and Name, so it must be called after the list view name has been set,
            // for example after Save.
            SqlCommand MyCommand = new SqlCommand();
            MyCommand.Connection = conn;
            MyCommand.Transaction = tran;
            MyCommand.CommandType = CommandType.StoredProcedure;
            MyCommand.CommandText = "VQD_GenerateDefaultFilter";
            SqlParameter spara = new SqlParameter("@code", code);
            MyCommand.Parameters.Add(spara);
            // Passes the list view name through the ListName property.
            spara = new SqlParameter("@list", ListName);
            MyCommand.Parameters.Add(spara);
            spara = new SqlParameter("@name", Name);
            MyCommand.Parameters.Add(spara);
            spara = new SqlParameter("@csystemid", IDataDictionary.SystemID);
            MyCommand.Parameters.Add(spara);
            spara = new SqlParameter("@listqueryid", SqlDbType.VarChar, 100);
            spara.Direction = ParameterDirection.Output;
            MyCommand.Parameters.Add(spara);
            spara = new SqlParameter("@categoryid", SqlDbType.VarChar, 100);
            spara.Direction = ParameterDirection.Output;
            MyCommand.Parameters.Add(spara);
            MyCommand.ExecuteNonQuery();
            listquery = MyCommand.Parameters["@listqueryid"].Value.ToString();
            category = MyCommand.Parameters["@categoryid"].Value.ToString();
        }

        public void SaveCodePrefix(string code, string name, SqlConnection conn, SqlTransaction tran)
        {

            // Deletes every bill code definition for this voucher type first. It then adds one
            // definition for each header column marked bCodePrefix, or a single definition with an
            // empty field when none is marked.
            try
            {

                SqlCommand MyCommand = new SqlCommand();
                MyCommand.Connection = conn;
                MyCommand.Transaction = tran;
                MyCommand.CommandType = CommandType.StoredProcedure;
                // The delete runs before the loop, so a failure partway through the loop leaves
                // fewer definitions than before; the catch below turns it into one message.
                MyCommand.CommandText = "VQD_EX_DeleteAllBillCode";

                SqlParameter spara = new SqlParameter("@vouchertype", code);
                MyCommand.Parameters.Add(spara);

                MyCommand.ExecuteNonQuery();

                // Only header columns can be code prefixes. This replaces any filter left on the
                // shared column view.
                DataView vcol = _columntable.DefaultView;
                vcol.RowFilter = "Source='" + _headername + "'";

                bool bSaved = false;
                for (int i = 0; i < vcol.Count; i++)
                {
                    // DBNull is checked before conversion because Convert.ToBoolean cannot convert
                    // DBNull.
                    if (vcol[i]["bCodePrefix"] != System.DBNull.Value && Convert.ToBoolean(vcol[i]["bCodePrefix"]))
                    {
                        MyCommand.CommandText = "VQD_EX_AlterBillCode";
                        // The same command object is reused, so its parameters are cleared and
                        // built again for every call.
                        MyCommand.Parameters.Clear();

                        spara = new SqlParameter("@vouchertype", code);
                        MyCommand.Parameters.Add(spara);
                        spara = new SqlParameter("@vouchname", name);
                        MyCommand.Parameters.Add(spara);
                        // The code length is fixed at 50 for every definition written here.
                        spara = new SqlParameter("@codelength", 50);
                        MyCommand.Parameters.Add(spara);
                        spara = new SqlParameter("@tablename", _headername);
                        MyCommand.Parameters.Add(spara);
                        spara = new SqlParameter("@fieldname", vcol[i]["ColName"].ToString());
                        MyCommand.Parameters.Add(spara);
                        spara = new SqlParameter("@fieldcaption", vcol[i]["Caption"].ToString());
                        MyCommand.Parameters.Add(spara);
                        spara = new SqlParameter("@icontenttype", contenttype(vcol[i]["DataType"].ToString(), vcol[i]["ReferenceSource"].ToString()));
                        MyCommand.Parameters.Add(spara);
                        spara = new SqlParameter("@archname", vcol[i]["ReferenceSource"].ToString());
                        MyCommand.Parameters.Add(spara);
                        spara = new SqlParameter("@archfieldname", vcol[i]["ReturnColumn"].ToString());
                        MyCommand.Parameters.Add(spara);
                        // Both archive field parameters take the column's ReturnColumn value.
                        spara = new SqlParameter("@cArchclsFieldName", vcol[i]["ReturnColumn"].ToString());
                        MyCommand.Parameters.Add(spara);
                        spara = new SqlParameter("@csystemid", IDataDictionary.SystemID);
                        MyCommand.Parameters.Add(spara);
                        MyCommand.ExecuteNonQuery();

                        bSaved = true;
                    }
                }
                // With no prefix column, one definition still goes in with an empty field and
                // caption, an empty archive and content type 1.
                if (!bSaved)
                {
                    MyCommand.CommandText = "VQD_EX_AlterBillCode";
                    MyCommand.Parameters.Clear();

                    spara = new SqlParameter("@vouchertype", code);
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@vouchname", name);
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@codelength", 50);
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@tablename", _headername);
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@fieldname", "");
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@fieldcaption", "");
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@icontenttype", 1);
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@archname", "");
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@archfieldname", "");
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@cArchclsFieldName", "");
                    MyCommand.Parameters.Add(spara);
                    spara = new SqlParameter("@csystemid", IDataDictionary.SystemID);
                    MyCommand.Parameters.Add(spara);
                    MyCommand.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                // Any failure is replaced by a localized message ending in the voucher code and a
                // full stop; the inner exception is not kept.
                throw new System.Exception(ResourceHelper.GetString("SelsaRo.U8.Resource.VoucherNumber.Corrupt") + code + ResourceHelper.GetString("SelsaRo.U8.Resource.FullStop"));
            }
        }
        #endregion
        /// <summary>
        /// 为数据源字段自动分配服务端字段名
        /// </summary>
        /// <param name="op">数据源操作类型，0：查看，1：增加，2：修改，10000：删除</param>
        public void GenerateFieldName(int op)
        {
            // Matches rows whose ColName is exactly the empty string; DBNull names do not match.
            // The op argument plays no part in the result.
            DataRow[] rows = _columntable.Select("ColName = ''", "", DataViewRowState.CurrentRows);
            _currentmaxfieldindex = 0;
            foreach (DataRow row in rows)
            {
                // The table is scanned only for the first unnamed row, and the names handed out
                // after it are counted on from there.
                if (_currentmaxfieldindex == 0)
                {
                    GetFieldMaxIndex(_columntable);
                }
                // Pre-increment gives each row the next number. For example, existing field3 and
                // field7 and a deleted field9 give field10 and field11 to two new rows. With no
                // fieldN names anywhere, the first is field1.
                row["ColName"] = "field" + (++_currentmaxfieldindex).ToString();
            }
        }

        /// <summary>
        /// 得到服务器端字段中最大的序号,这样创建新的字段时，最大序号＋1则为新字段名
        /// </summary>
        /// <param name="columns">数据源字段</param>
        private void GetFieldMaxIndex(DataTable columns)
        {
            // The guard skips the scan when a maximum is already known, so callers reset the index
            // to 0 when they need a fresh count.
            if (_currentmaxfieldindex == 0)
            {
                string name = string.Empty;
                int maxindex = 0;
                // Deleted rows that are not yet accepted are included, so a freshly removed fieldN
                // is not handed out again while the server may still hold that column.
                DataTable deldata = columns.GetChanges(DataRowState.Deleted);
                if (deldata != null && deldata.Rows.Count > 0)
                {
                    // Only a view filtered to Deleted rows can read their values; the DataRowView
                    // then returns the Original ColName.
                    deldata.DefaultView.RowStateFilter = DataViewRowState.Deleted;
                    foreach (DataRowView drv in deldata.DefaultView)
                    {
                        name = drv["ColName"].ToString();
                        maxindex = GetMaxIndex(_currentmaxfieldindex, name, "field");
                        if (maxindex > _currentmaxfieldindex)
                        {
                            _currentmaxfieldindex = maxindex;
                        }
                    }
                }
                // Current rows of every sub-source are scanned, so field numbers are unique across
                // the whole data source, not per table.
                DataRow[] rows = columns.Select("", "", DataViewRowState.CurrentRows);
                foreach (DataRow row in rows)
                {
                    name = row["ColName"].ToString();
                    maxindex = GetMaxIndex(_currentmaxfieldindex, name, "field");
                    if (maxindex > _currentmaxfieldindex)
                    {
                        _currentmaxfieldindex = maxindex;
                    }
                }
            }
        }

        /// <summary>
        /// 得到一个新的字段名
        /// </summary>
        /// <param name="columns">数据源字段</param>
        /// <returns>字段名</returns>
        public string NewFieldName(DataTable columns) //用于产生新服务器字段名
        {
            // Resets and rescans on every call. It does not add the name to the table, so two
            // calls in a row without adding a row return the same name.
            _currentmaxfieldindex = 0;
            GetFieldMaxIndex(columns);
            return "field" + (++_currentmaxfieldindex).ToString();
        }

        /// <summary>
        /// 得到指定名称最大的数据
        /// </summary>
        /// <param name="currentmaxindex">目前该名称最大的索引</param>
        /// <param name="name">名称</param>
        /// <param name="prefix">前缀</param>
        /// <returns>名称后续的数字，若无法解析或为0则返回currentmaxindex，否则返回该数字</returns>
        private int GetMaxIndex(int currentmaxindex, string name, string prefix)
        {
            // The prefix check is case-sensitive. For example, "field12" gives 12, while
            // "Field12", "fieldx" and "field0" give back currentmaxindex. A negative suffix such
            // as "field-2" returns -2, which the callers ignore because they keep only larger
            // values.
            int k = 0;
            if (name.StartsWith(prefix))
            {
                try
                {
                    // int.Parse failures, including numbers that overflow int, are caught and
                    // leave k at 0.
                    k = int.Parse(name.Substring(prefix.Length, name.Length - prefix.Length));
                }
                catch (System.Exception)
                {
                }
            }
            // A zero result means no usable number. The result is not compared with
            // currentmaxindex; callers do that.
            if (k == 0)
            {
                return currentmaxindex;
            }
            else
            {
                return k;
            }
        }

        /// <summary>
        /// With dummy false and no VoucherCode, it throws before renaming anything. Only Added
        /// header and body rows are renamed: the header to &lt;system id&gt;_&lt;code&gt;__header,
        /// and each new body to &lt;system id&gt;_&lt;code&gt;__bodyN. Columns and roots are then
        /// moved to the new names.
        /// </summary>
        private void GenerateTableName(bool dummy)
        {
            //设计器第一次保存时，单据编码是不存在的。编码方案设计器调用相关存储过程会建立好物理表。
            if (!dummy && VoucherCode == string.Empty)
            {
                throw new System.Exception("Voucher code is needed.");
            }

            // k is the highest body number in use. It is computed once, when the first new body is
            // met.
            int k = 0;

            // The DefaultView may carry the Type<>'List' filter set through _subsourceview; List
            // rows are skipped anyway by the type check below.
            foreach (DataRowView drv in _subsourcetable.DefaultView)
            {
                // Rows already saved keep their table names, since only Added rows are renamed.
                if (drv.Row.RowState == DataRowState.Added)
                {
                    string tp = drv["Type"].ToString();
                    if (tp.ToLower() != "list")
                    {
                        string src = string.Empty;
                        string destsrc = string.Empty;
                        if (tp == "Body")
                        {
                            // Scans all Body rows, new ones included, for names with this
                            // voucher's prefix. For example, existing __body1 and __body2 plus two
                            // new bodies give __body3 and __body4.
                            if (k == 0)
                            {
                                foreach (DataRowView itr in _subsourcetable.DefaultView)
                                {
                                    if (itr["Type"].ToString() == "Body")
                                    {
                                        // The system id is lowercased to match the names built
                                        // below. A body whose Source lacks this exact prefix
                                        // counts as 0.
                                        int m = GetMaxIndex(k, itr["Source"].ToString(), IDataDictionary.SystemID.ToLower() + "_" + VoucherCode + "__body");
                                        if (m > k)
                                        {
                                            k = m;
                                        }
                                    }
                                }
                            }
                            src = drv["Source"].ToString();
                            // Pre-increment gives each new body the next free number.
                            destsrc = IDataDictionary.SystemID.ToLower() + "_" + VoucherCode + "__body" + (++k).ToString();
                        }
                        else if (tp == "Header")
                        {
                            src = drv["Source"].ToString();
                            // The header's new name also becomes _headername and sets _listname,
                            // which Save and CreateView rely on.
                            destsrc = IDataDictionary.SystemID.ToLower() + "_" + VoucherCode + "__header";
                            _headername = destsrc;
                            _listname = "v_List_" + _headername;
                        }
                        drv["Source"] = destsrc;
                        // Columns and roots follow only when the name really changed.
                        if (destsrc != src)
                        {
                            DataRow[] rs = _columntable.Select("Source ='" + src + "'", "", DataViewRowState.CurrentRows);
                            foreach (DataRow row in rs)
                            {
                                row["Source"] = destsrc;
                            }
                            // Data.Tables[3] is the root table named SubRoot by GetDataSource.
                            // Roots that point at the old table get the new name, this report's
                            // guid and a title of the table name plus Guid.
                            rs = Data.Tables[3].Select("rootName='" + src + "'", "", DataViewRowState.CurrentRows);
                            foreach (DataRow row in rs)
                            {
                                row["rootName"] = destsrc;
                                row["rootGuid"] = rGuid;
                                row["localTitle"] = destsrc + "Guid";
                            }

                        }


                    }

                }
            }
            // The first current List row takes the list name that goes with the possibly new
            // header name.
            DataRow[] list = _subsourcetable.Select("Type = 'List'", "", DataViewRowState.CurrentRows);
            if (list.Length > 0)
            {
                list[0]["Source"] = _listname;
            }
        }

        /// <summary>
        /// Returns "Header_" plus a new Guid whose hyphens become underscores. Guid.ToString()
        /// gives 32 hex digits in groups of 8, 4, 4, 4 and 12 separated by hyphens, so the result
        /// is a usable table name.
        /// </summary>
        public string NewDummyHeaderTableName()
        {
            string guid = System.Guid.NewGuid().ToString().Replace("{", "").Replace("}", "").Replace("-", "_");
            return "Header_" + guid;
        }
        /// <summary>
        /// Same scheme as the header name, with the prefix "Body_".
        /// </summary>
        public string NewDummyBodyTableName()
        {
            string guid = System.Guid.NewGuid().ToString().Replace("{", "").Replace("}", "").Replace("-", "_");
            return "Body_" + guid;
        }
        /// <summary>
        /// 复制单据方式下改变单据名称，目前只支持单据复制情况下改变单据名称
        /// </summary>
        /// <param name="name">名称</param>
        public void ChangeVoucherName(string name)
        {
            // An empty name or a data source that is not a copy leaves everything unchanged. For a
            // copy, the method throws when there is no List row.
            if (name != string.Empty && IsCopy())
            {
                DataRow[] oldList = Data.Tables[0].Select("Type ='List'", "", DataViewRowState.CurrentRows);
                // The list caption becomes the new name plus a fixed Chinese "list" suffix, not
                // the localized one CreateView uses.
                oldList[0]["SourceCaption"] = name + "列表";
                Name = name;
            }
        }

        /// <summary>
        /// Returns true or throws; it never returns false.
        /// </summary>
        private bool CheckTableName()
        {
            // A caption of DBNull or the empty string both count as missing.
            if (Data.Tables[0].Select("Isnull(SourceCaption,'') =''", "", DataViewRowState.CurrentRows).Length > 0)
            {
                throw new System.ApplicationException(ResourceHelper.GetString("SelsaRo.U8.Resource.VoucherStructure.CaptionEmpty"));
            }
            return true;
        }
        #endregion

        #region 复制单据
        /// <summary>
        /// 复制单据
        /// </summary>
        /// <param name="tmpvs">源数据源对象</param>
        /// <param name="reportguid">报表Guid</param>
        public void CopyVoucherSouce(VoucherSource tmpvs, string reportguid)
        {
            // The copy suffix is an underscore plus the localized copy word. It is appended to
            // every sub-source caption and to the data source name.
            string copyflag = ("_" + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Copy"));
            //产生新数据源表集
            for (int i = 0; i < tmpvs.Data.Tables.Count; i++)
            {
                // This object's Data must already hold at least as many tables as tmpvs.Data, with
                // matching columns, because rows are copied position by position through
                // ItemArray. Rows are appended, not replacing what is there. Copies are in the
                // Added state, so a later Save renames the copied header and body tables through
                // GenerateTableName.
                DataTable desttable = Data.Tables[i];
                DataTable srctable = tmpvs.Data.Tables[i];
                foreach (DataRow srcrow in srctable.Rows)
                {
                    DataRow destrow = desttable.NewRow();
                    destrow.ItemArray = srcrow.ItemArray;
                    desttable.Rows.Add(destrow);
                }
            }
            //源和新的子源Guid对照
            Hashtable sourcedesthash = new Hashtable();

            DataRow[] rows;
            Hashtable newsubsource = new Hashtable();
            {
                //复制数据源表头
                string newid, destsrc;
                {
                    // Every copied sub-source gets a new Guid. sourcedesthash maps old Guid text
                    // to new Guid text, and newsubsource maps old table names to new ones; both
                    // are used below to relink columns and roots.
                    Guid dest = System.Guid.NewGuid();
                    newid = dest.ToString();
                    destsrc = NewDummyHeaderTableName();
                    {
                        // Exactly one Header row is expected; without one, rows[0] throws.
                        rows = Data.Tables[0].Select("Type = 'Header'", "", DataViewRowState.CurrentRows);
                        sourcedesthash.Add(rows[0]["Guid"].ToString(), newid);
                        newsubsource.Add(rows[0]["Source"].ToString(), destsrc);
                        rows[0]["CopySourceGuid"] = rows[0]["Guid"];
                        rows[0]["Guid"] = newid;
                        rows[0]["Source"] = destsrc;
                        rows[0]["SourceCaption"] += copyflag;
                        _headername = rows[0]["Source"].ToString();
                        _listname = "v_List_" + _headername;


                        // Bodies get new Body_ names and the List row takes the new list name.
                        rows = Data.Tables[0].Select("Type <> 'Header'", "", DataViewRowState.CurrentRows);
                        foreach (DataRow row in rows)
                        {
                            dest = System.Guid.NewGuid();
                            newid = dest.ToString();
                            // Row order here does not matter because the list name was fixed from
                            // the header above.
                            if (row["Type"].ToString() == "List")
                            {
                                destsrc = _listname;
                            }
                            else
                            {
                                destsrc = NewDummyBodyTableName();
                            }
                            // Contains checks keep a repeated Guid or Source from making
                            // Hashtable.Add throw; the first mapping wins.
                            if (!sourcedesthash.Contains(row["Guid"].ToString()))
                            {
                                sourcedesthash.Add(row["Guid"].ToString(), newid);
                            }
                            if (!newsubsource.Contains(row["Source"].ToString()))
                            {
                                newsubsource.Add(row["Source"].ToString(), destsrc);
                            }
                            row["CopySourceGuid"] = row["Guid"];
                            row["Guid"] = newid;
                            row["Source"] = destsrc;
                            row["SourceCaption"] += copyflag;
                        }

                        #region 已完成操作都发生改变，修改其对应的字段
                        // Columns in table 1 and roots in table 3 that point at an old table name
                        // are moved to the new name. Roots whose rootName is an old table also get
                        // this report's guid, and their title becomes the new table name.
                        foreach (string s in newsubsource.Keys)
                        {
                            rows = Data.Tables[1].Select("Source = '" + s + "'", "", DataViewRowState.CurrentRows);
                            foreach (DataRow row in rows)
                            {
                                row["Source"] = newsubsource[s].ToString();
                            }
                            rows = Data.Tables[3].Select("Source = '" + s + "'", "", DataViewRowState.CurrentRows);
                            foreach (DataRow row in rows)
                            {
                                row["Source"] = newsubsource[s].ToString();
                            }
                            // Here localTitle is the table name alone, while GenerateTableName
                            // sets it to the name plus Guid.
                            rows = Data.Tables[3].Select("rootName='" + s + "'", "", DataViewRowState.CurrentRows);
                            foreach (DataRow row in rows)
                            {
                                row["rootName"] = newsubsource[s].ToString();
                                row["rootGuid"] = rGuid;
                                row["localTitle"] = newsubsource[s].ToString();
                            }
                        }

                        //	上面的代码是更改子源名称的对应
                        //  下面这段代码是更改子源Guid的对应


                        foreach (string s in sourcedesthash.Keys)
                        {
                            // Root rows are linked by sub-source Guid as well, so SourceID is
                            // remapped after the name mapping.
                            rows = Data.Tables[3].Select("SourceID = '" + s + "'", "", DataViewRowState.CurrentRows);
                            foreach (DataRow row in rows)
                            {
                                row["SourceID"] = sourcedesthash[s].ToString();
                            }

                        }
                        #endregion



                    }
                }

                // The system-column and system flags are copied directly; the name goes through
                // the Name setter.
                this._bShowSysColumn = tmpvs._bShowSysColumn;
                this._bSystem = tmpvs._bSystem;


                // The Name setter checks the new name, so a source name near 100 characters can
                // throw once the suffix is added.
                this.Name = tmpvs.Name + copyflag;
            }
        }

        #endregion

        #region 获取子源映射关系
        /// <summary>
        /// Maps each original sub-source Guid (CopySourceGuid) to the table name of its copy under
        /// the given data source. datasource must parse as a Guid, and a repeated CopySourceGuid
        /// makes Hashtable.Add throw.
        /// </summary>
        private Hashtable GetSubSourceMapping(string datasource)
        {
            SubSource subsource = new SubSource();
            subsource.SourceID = new Guid(datasource);
            DataTable tableMapping = subsource.GetVousherSubSource();

            Hashtable subsourceMapping = new Hashtable();
            // Keys and values are stored as text, which is how CopyTemplate looks them up.
            foreach (DataRow row in tableMapping.Rows)
            {
                subsourceMapping.Add(row["CopySourceGuid"].ToString(), row["source"].ToString());
            }
            return subsourceMapping;
        }
        #endregion

        #region 复制单据报表
        /// <summary>
        /// Does nothing when SourceGuid is empty. Otherwise it copies each template view of the
        /// source report into this data source: print views become new reports under CategoryID,
        /// while other views are attached to this rGuid.
        /// </summary>
        public void CopyTemplate(SqlConnection conn, SqlTransaction tran, string datasource, Guid CategoryID)
        {
            if (string.IsNullOrEmpty(this.SourceGuid))
            {
                return;
            }

            // Templates are read through IDataDictionary rather than through the conn and tran
            // passed in.
            DataSet dsReport = IDataDictionary.getTemplateByReportGuid(new Guid(this.SourceGuid));

            if (dsReport != null && dsReport.Tables.Count > 0 && dsReport.Tables[0].Rows.Count > 0)
            {
                // Sorting by hassub ascending copies views without sub-reports first. Their new
                // guids are then already in viewMapping when views with hassub set are processed.
                DataRow[] rows = dsReport.Tables[0].Select("", "hassub asc");
                Hashtable subSourcemapping = GetSubSourceMapping(datasource);
                //保存视图Guid的映射关系
                Hashtable viewMapping = new Hashtable();
                foreach (DataRow r in rows)
                {
                    Guid originalviewguid = (Guid)r["viewguid"];
                    //复制方式的单据至少有一个打印模版
                    bool bPrint = Convert.ToBoolean(r["bprint"]);
                    Guid newreportguid = Guid.Empty;
                    // Each print template is saved as a new report whose data source is the copied
                    // sub-source. The template's own guid is set before SaveReportAs, and
                    // newreport.Guid is read again afterwards.
                    if (bPrint)
                    {
                        ReportModel newreport = new ReportModel(IDataDictionary.ConnString, IDataDictionary.SystemID);
                        newreport.Guid = (Guid)r["guid"];
                        newreport.UserID = IDataDictionary.UserID;
                        newreport.CreateDate = IDataDictionary.LoginTime;
                        // A template whose data source has no copy in the mapping makes the
                        // indexer return null, and ToString then throws.
                        newreport.DataSource = subSourcemapping[r["datasource"].ToString()].ToString();
                        newreport.CategoryID = CategoryID;
                        newreport.SaveReportAs(conn, tran);
                        newreportguid = newreport.Guid;
                    }
                    else //查看方式
                    {
                        // Non-print views are hung on this data source's own report guid instead
                        // of a new report.
                        newreportguid = this.rGuid;
                    }
                    //产生报表视图
                    ReportViewModel rvmSource = new ReportViewModel();
                    rvmSource.ConvertFromDataRow(r, newreportguid);

                    ReportViewModel rvmNew = new ReportViewModel();
                    // The view record is new: op 0, ts 0 and a new Guid, with default, system and
                    // caption flags copied from the source view.
                    rvmNew.op = 0;
                    rvmNew.bDefault = rvmSource.bDefault;
                    rvmNew.bSystem = rvmSource.bSystem;
                    rvmNew.Caption = rvmSource.Caption;
                    rvmNew.Guid = Guid.NewGuid();
                    rvmNew.ReportID = newreportguid;
                    rvmNew.ts = 0;
                    rvmNew.Save(conn, tran);

                    //获取视图的模型,复制
                    ISerializeServer srcserail = IBaseSerialize.LoadFromDatabaseByGuid(IDataDictionary.ConnString, originalviewguid);
                    // The serialized layout of the original view is copied and pointed at the new
                    // view guid. This guid is then stored in viewMapping.
                    ISerializeServer destserail = new ISerializeServer();
                    destserail.ConvertFromISerializeServer(srcserail);
                    destserail.IReport.Guid = rvmNew.Guid;
                    // A DBNull hassub counts as false.
                    destserail.HasSub = r["hassub"] is DBNull ? false : Convert.ToBoolean(r["hassub"]);

                    destserail.headerName = this._headername;
                    // Non-print views are treated as IVoucher layouts and also get the new header
                    // table as their header source.
                    if (!bPrint)
                    {
                        (destserail.IReport as IVoucher).HeaderSource = this._headername;
                    }
                    //保存视图guid映射关系
                    viewMapping.Add(originalviewguid, destserail.IReport.Guid);

                    //目录名称
                    destserail.IReport.Text = this.Name;

                    //替换子源
                    destserail.ReferehDataSubSource(subSourcemapping, r["datasource"].ToString(), viewMapping);

                    // The layout takes the ts that rvmNew holds after its Save above.
                    destserail.IReport.ts = rvmNew.ts;
                    //保存报表视图内容
                    destserail.Save(conn, tran);
                }
            }
        }
        #endregion
    }
}
