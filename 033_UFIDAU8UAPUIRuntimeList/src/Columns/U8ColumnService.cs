/*
 * Builds the grid columns and the SQL select, group and order parts for a list from a U8
 * column-set definition. Initialize reads the connection string and user from Login and opens the
 * column-set object. It then parses that object's column info into _cols and writes SQL parts into
 * ListService.Query. SetListGrid then shapes the UltraGrid's first band from _cols. ChangeColumns
 * re-reads the column set, repeats both steps and reloads the data. TotalSummaryCalculator feeds
 * whole-data totals from ListService's statistic result into the grid footer.
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

namespace UFIDA.U8.UAP.UI.Runtime.List.Columns
{
    using System.ComponentModel;
    using U8ColumnSet;
    using System.Data;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using SelsaRo.U8.Framework.Login.UI;

    public partial class U8ColumnService :System.ComponentModel.Component, IColumnService, IDisposable
    {

        #region 字段
		/// <summary>
		/// Whether column widths are locked; it is set by U8ColSetInfoUtil.Parse and copied to the
		/// LockedWidth of every configured column.
		/// </summary>
		private bool _locked = false;
		UFIDA.U8.UAP.UI.Runtime.List.Metas.ColumnMeta _metaInfo;

        UFGeneralListService _listService;

        SelsaRo.U8.Framework.Login.UI.clsLogin _login;
  
        clsColSet _colService;

        UltraGrid _grid;

        /// <summary>
        /// True until SetGridColumns first passes its early-return check, so the selection column
        /// "UFGenerlListSel" is added only once.
        /// </summary>
        bool _beFirst;

        bool _inSumState;

        string _appDBConnStr;

        string _userID;

        string _colSetID;

        /// <summary>
        /// Raw column info text from the column-set object; it stays null when ColumnSetID is
        /// blank, and then SetGridColumns does nothing.
        /// </summary>
        string _colInfo;

        string _listCaption;

        /// <summary>
        /// Parsed columns keyed by column key; it starts empty and is replaced whole on each
        /// successful parse.
        /// </summary>
        Dictionary<string, GridColumnInfo> _cols;
        #endregion

        #region 属性

        public SelsaRo.U8.Framework.Login.UI.clsLogin Login
        {
            set
            {
                _login = value;
            }
            get
            {
                return _login;
            }
        }

        /// <summary>
        /// Resource中Column相关的设置信息
        /// </summary>
        public UFIDA.U8.UAP.UI.Runtime.List.Metas.ColumnMeta MetaInfo
        {
            set
            {
                _metaInfo = value;
            }
            get {
                return _metaInfo;
            }
        }

        public UFGeneralListService ListService
        {
            get
            {
                return _listService;
            }

            set
            {   
                 _listService = value;
            }
        }


        /// <summary>
        /// ChangeVoucherSumState is called only when the value really changes; assigning the
        /// current value again does nothing.
        /// </summary>
        public bool InSumState
        {
            get
            {
                return _inSumState;
            }
            set
            {
                bool change = _inSumState != value;
                _inSumState = value;

                if( change )
                    ChangeVoucherSumState();
            }
        }
        #endregion

        #region 方法
        public U8ColumnService()
            :base()
        {
            _beFirst = true;
            _inSumState = false;
            _cols = new Dictionary<string, GridColumnInfo>();
            _listCaption = "";
        }


        /// <summary>
        /// Must run after Login, MetaInfo and ListService are set; each missing one throws
        /// NullReferenceException. It should also come before SetListGrid, because SetGridColumns
        /// returns early while _colInfo is null.
        /// </summary>
        public void Initialize()
        {
            if( Login == null)
                throw new NullReferenceException("Login is null!");

            if( MetaInfo == null )
                throw new NullReferenceException("MetaInfo is null!");

            if( ListService == null )
                throw new NullReferenceException("ListService is null!");


            _appDBConnStr = Login.GetLoginInfo().ConnString;
            _userID = Login.GetLoginInfo().UserId;
            _colSetID = MetaInfo.ColumnSetID;

            _colService = new clsColSetClass();

            _colService.Init(_appDBConnStr, _userID);

            //设置是否需要显示中文名称
            if (ListService.DataAccessor.BeERQuery)
                _colService.ReturnDAEString = true;
            else
                _colService.ReturnDAEString = false;


            //首先解析出Columns Info
            if (_colSetID.Trim() != "")
            {
                //setColMode方法的第二个参数即模式参数设置为0，则不显示是否显示界面， U8控件中是设为1的
                _colService.setColMode(_colSetID, 0, "");
                _colService.isShowTitle = true;
                _colInfo = _colService.getColInfo();

                // Null or blank info leaves the previous _cols, list caption and lock flag as they
                // were.
                if (_colInfo != null && _colInfo.Trim() != "")
                    _cols = U8ColSetInfoUtil.Parse(_colInfo, out _listCaption, out _locked);

            }

            // The SQL parts are written even when no column set is given, taken from the
            // column-set object as it stands.
            SetSqlScript();
        }

        /// <summary>
        /// Expects an UltraGrid; theme support is turned off and the columns from _cols are then
        /// applied.
        /// </summary>
        public void SetListGrid(object  grid)
        {
            _grid = grid as UltraGrid;
           _grid.SupportThemes = false;
            SetGridColumns();
        }


        /// <summary>
        /// In sum state it writes the sum select plus a group part; otherwise it writes the plain
        /// select with an empty group part. The order part and the statistic query's select are set
        /// in both cases.
        /// </summary>
        private void SetSqlScript()
        {
            //统计状态下：
            if (InSumState)
            {
                // The whole string is upper-cased and its leading "GROUP BY" (8 characters) is cut
                // off, because GroupbyPart holds only the column list; e.g. "group by cCode"
                // becomes " CCODE".
                string groupString = _colService.GetSqlGroupString().Trim().ToUpper();
                if( groupString != null && groupString.StartsWith("GROUP BY"))
                    groupString = groupString.Remove(0, 8);
                ListService.Query.SelectPart = _colService.GetSqlSumString();
                ListService.Query.GroupbyPart = groupString;
            }
            else
            {
                ListService.Query.SelectPart = _colService.GetSqlString();
                ListService.Query.GroupbyPart = "";
            }
            ListService.Query.OrderbyPart = _colService.GetOrderString();

            System.Diagnostics.Debug.WriteLine("排序串为：" + ListService.Query.OrderbyPart);
            //中文字符串提供服务
            ListService.StatisticQuery.SelectPart = _colService.GetSumString();

        }

        /// <summary>
        /// Returns a new list over the parsed column infos, so callers adding or removing entries
        /// do not change _cols.
        /// </summary>
        public List<GridColumnInfo> GetGridColumns()
        {
            return new List<GridColumnInfo>(_cols.Values);
        }

        /// <summary>
        /// When _colService is null, that is before Initialize or after Dispose, it only returns
        /// the current columns. Otherwise it calls setCol, re-reads and re-parses the column info,
        /// reapplies it to the grid, rebuilds the SQL parts and reloads the list data, in that
        /// order, so the query that runs matches the new columns.
        /// </summary>
        public List<GridColumnInfo> ChangeColumns()
        {
            if (_colService != null)
            {
                _colService.setCol();
                _colInfo = _colService.getColInfo();

                if (_colInfo != null && _colInfo.Trim() != "")
                    _cols = U8ColSetInfoUtil.Parse(_colInfo, out _listCaption, out _locked);

                SetGridColumns();

                SetSqlScript();

                //会有连锁反应， 再次刷新
                ListService.ShowListData();
            }
            return GetGridColumns();
        }

        public void RefreshGridColumns()
        {
            
        }

        /// <summary>
        /// Reapplies _cols to the first band. It hides the old columns, adds the selection column
        /// once and unfixes the configured columns. It then sets each configured column's caption,
        /// width, position, alignment, fixing, sorting and summaries.
        /// </summary>
        private void SetGridColumns()
        {

            if (_colInfo == null || _colInfo.Trim() == "" || _grid == null)
                return;
           ClearColumns();
            
                ListService.Title = _listCaption;
                UltraGridBand band = _grid.DisplayLayout.Bands[0];

                // Summaries are rebuilt from scratch each time, so columns no longer marked for
                // statistics lose their footers.
                band.Summaries.Clear();
                band.SummaryFooterCaption = "统计信息：";

                UltraGridColumn col;
                //需要额外处理选择列   

                if (_beFirst)
                {
                    col = band.Columns.Add();
                    col.DataType = typeof(bool);
                    col.Hidden = false;
                    col.Header.Caption = "选择";
                    col.Width = 40;
                    col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    col.Key = "UFGenerlListSel";
                    col.Header.VisiblePosition = 0;
                    col.Header.Fixed = true;
                    col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                _beFirst = false;

                //添加Column的原始列属性等
                string key;
                GridColumnInfo info;

                //先设置所有原始字段的fixed设为false
                foreach (string temp in _cols.Keys)
                {
                    // Every configured column already in the band is unfixed here, before the
                    // second loop sets each one's Fixed from its info.
                    key = temp;
                    info = _cols[key];

                    col = null;

                    if (band.Columns.Exists(key))
                    {
                        col = band.Columns[key];
                        col.Header.Fixed = false;
                    }
                }
                //添加、设置Grid的列属性
                //如果该列已经存在， 则直接设置该列的相关属性
                //如果该列不存在， 则先添加， 并设置相应的属性
                bool beFirstFixed = false;
                foreach (string temp in _cols.Keys)
                {
                    key = temp;
                    info = _cols[key];

                    col = null;

                    if (band.Columns.Exists(key))
                        col = band.Columns[key];
                    else
                    {
                        // A column missing from the band is added under the info's key with no
                        // editor; an existing column keeps its editor and data type.
                        col = band.Columns.Add();
                        col.Key = info.Key;
                        Console.WriteLine(col.Key + " : " + col.DataType.ToString());
                        //需要置为初始状态，没有设置Editor的原因
                        col.Editor = null;
                    }

                    col.Width = info.Width;
                    col.Header.Caption = info.Caption;
                    // Shifted by one because the selection column sits at position 0;
                    // info.Position 0 becomes visible position 1.
                    col.Header.VisiblePosition = info.Position + 1;
                    // Hidden when marked invisible or given width 0; e.g. Visible true with Width
                    // 0 stays hidden.
                    col.Hidden = !info.Visible || info.Width == 0;
                    col.CellAppearance.TextHAlign = ColAlignToHAlign(info.Align);
                    col.Header.Fixed = info.Fixed;
                    col.LockedWidth = _locked;
                    // Configured columns are read-only and a click selects the whole row; the
                    // selection column is the one set to allow editing.
                    col.CellClickAction = CellClickAction.RowSelect;
                    col.CellActivation = Activation.NoEdit;

                    if (info.Order != "") //需要进行排序
                    {
                        // An existing sort entry is removed before it is re-added, so the
                        // direction can change. The second argument of Add is the descending flag:
                        // "ASC" passes false and "DESC" passes true, compared without case. Any
                        // other text leaves the column unsorted.
                        if (_grid.DisplayLayout.Bands[0].SortedColumns.Contains(col.Key))
                        {
                            _grid.DisplayLayout.Bands[0].SortedColumns.Remove(col.Key);
                        }

                        if (info.Order.ToUpper() == "ASC")
                        {
                            _grid.DisplayLayout.Bands[0].SortedColumns.Add(col.Key, false);
                        }
                        else if (info.Order.ToUpper() == "DESC")
                        {
                            _grid.DisplayLayout.Bands[0].SortedColumns.Add(col.Key, true);
                        }

                    }


                    // Each statistic column gets two footers. One is an average over the grid's
                    // rows, labelled as the page statistic. The other is a custom summary whose
                    // value TotalSummaryCalculator reads from the statistic query result.
                    if (info.NeedStatistic)
                    {

                        SummarySettings summary = band.Summaries.Add(SummaryType.Average,
                           col);
                        //要注意这个属性是必须设置的
                        summary.DisplayFormat = "页统计：{0}";

                        summary.SummaryDisplayArea = SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.Bottom;

                        summary = band.Summaries.Add(SummaryType.Custom,
                            new TotalSummaryCalculator(ListService),
                            col,
                            SummaryPosition.Right,
                            col);
                        summary.DisplayFormat = "全部数据统计：{0}";
                        summary.SummaryDisplayArea = SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.Bottom;
                    }

                }

        }



        /// <summary>
        /// Any value other than CENTER, LEFT or RIGHT maps to HAlign.Default.
        /// </summary>
        private HAlign ColAlignToHAlign(GridColumnInfo.ColumnAlignEnum align)
        {
            switch (align)
            {
                case GridColumnInfo.ColumnAlignEnum.CENTER:
                    return HAlign.Center;

                case GridColumnInfo.ColumnAlignEnum.LEFT:
                    return HAlign.Left;

                case GridColumnInfo.ColumnAlignEnum.RIGHT:
                    return HAlign.Right;

                default:
                    return HAlign.Default;
            }
        }
        /// <summary>
        /// Clears sorting and hides every column except the selection column. SetGridColumns then
        /// shows only the configured visible columns, so columns from an earlier layout or data
        /// source stay hidden.
        /// </summary>
        private void ClearColumns()
        {
            UltraGridBand band = _grid.DisplayLayout.Bands[0];

            band.SortedColumns.Clear();
            foreach(UltraGridColumn col in band.Columns)
            {
                if( col.Key == "UFGenerlListSel")
                    continue;
                col.Hidden = true;
            }
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 当Grid中数据源改变后， 需要从新处理数据
        /// 需要用户自行调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _grid_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {
            if (e.ChangeInfo.PropId.ToString() == "DataSource")
                RefreshGridColumns();
        }

        /// <summary>
        /// False for a blank key and true for the selection column. Otherwise it returns the parsed
        /// info's Visible flag, or false when the key is not in _cols or maps to null.
        /// </summary>
        private bool ColVisible(string key)
        {
            if (key == null || key.Trim() == "")
                return false;

            if (key == "UFGenerlListSel")
                return true;

            if (!_cols.ContainsKey(key))
                return false;

            GridColumnInfo info = _cols[key];
            if (info == null)
                return false;

            return info.Visible;
        }

        /// <summary>
        /// 进行资源的释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The column-set object is released only on explicit disposal; nulling _colService
            // makes later ChangeColumns calls skip their work.
            if (disposing)
            {
                //U8核心资源的释放
                ListUtil.ReleaseComObj(_colService);
                _colService = null;
            }
            base.Dispose(disposing);
        }
        #endregion
    }


    #region TotalSummaryCalculator
    /// <summary>
    /// Supplies the "all data" footer value. The begin and aggregate steps do nothing, because the
    /// value is read whole from ListService's statistic result at the end.
    /// </summary>
    public class TotalSummaryCalculator : ICustomSummaryCalculator
    {
        private UFGeneralListService _listService;

        /// <summary>
        /// The last value returned, starting as an empty string; it is returned unchanged whenever
        /// the lookup below cannot run.
        /// </summary>
        object _result;

        public UFGeneralListService ListService
        {
            set
            {
                _listService = value;
            }
            get
            {
                return _listService;
            }
        }
        public TotalSummaryCalculator()
            :this(null)
        {}

        public TotalSummaryCalculator(UFGeneralListService listService)
        {
            ListService = listService;
            _result = "";
        }

        #region ICustomSummaryCalculator Members

        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {
           
        }

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            
        }

        /// <summary>
        /// Finds the source column's position in the main query result table and reads the same
        /// position in the first row of the statistic result, so the two tables are expected to
        /// share column order. E.g. if "iQuantity" is column 3 of the main table, row 0, column 3
        /// of the statistic table is shown.
        /// </summary>
        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            if (ListService ==null|| 
                ListService.StatisticQueryResult == null)
                return _result;

            DataTable t1 = ListService.StatisticQueryResult.ListData as DataTable;
            DataTable t2 = ListService.QueryResult.ListData as DataTable;
            if (t1 == null || t1.Rows.Count == 0 || t2 == null)
                return _result;

            string key = summarySettings.SourceColumn.Key;
            if (!t2.Columns.Contains(key))
                return _result;

            int index = t2.Columns.IndexOf(key);

            _result = t1.Rows[0][index];
            
            return _result;
        }

        #endregion
    }
    #endregion
}
