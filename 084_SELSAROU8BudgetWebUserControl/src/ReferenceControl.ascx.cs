/*
 * Builds the data for a lookup picker and writes the string returned by CellDataShowService (or by
 * a cell operation for forms) into the hidden input cellBase64String for the page to use. Show
 * dispatches on the key: form keys go to the form routines, keys with a code rule are loaded
 * through SortDataTree1, and other archive keys are queried for matched items, with sort-archive
 * tree entries and column data added when the archive has a sort archive. ShowU8Code is a separate
 * path that reads U8 codes straight from a connection string. MultipleSelect, SelectedItems and
 * ShowColumn are read during Show, so they must be set before it is called.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.U8.Budget.Web.Common;
using SELSARO.U8.Budget.Web.Budget;
using SELSARO.U8.Budget.Web.Budget.UserControl;

namespace SELSARO.U8.Budget.Web.UserControl
{
    ///		<summary>
    ///			用于档案/关键字/归并项/代码档案数据参照
    ///		</summary>
    public class ReferenceControl :SELSARO.U8.Budget.Web.Common.UserControlBase
    {		
		/// <summary>
		/// Tree control that each tree-based path fills through Show or ShowSortData; its SortItems
		/// are read back after Show has run.
		/// </summary>
		protected  SortDataTree SortDataTree1;
		/// <summary>
		/// Every display path ends by writing its result into this hidden field's Value.
		/// </summary>
		protected HtmlInputHidden cellBase64String;


		#region 变量定义

		/// <summary>
		/// Stays null until ArchiveFacadeInstance is first read, then is reused for the rest of
		/// this control instance.
		/// </summary>
		private Facade.CaliberArchiveFacade archiveFacadeInstance = null;
			//档案外观实例

		private bool bMultipleSelect = false; 
			//是否多选

		private bool bShowColumn = false;
			//显示档案栏目

		private System.Collections.ArrayList selectedItems = null;
			//预选中的项目

        protected DefaultProfile Profile
        {
            // The cast throws InvalidCastException if the context profile is not a DefaultProfile.
            get { return (DefaultProfile)Context.Profile; }
        }

        protected ASP.global_asax ApplicationInstance
        {
            get { return (ASP.global_asax)Context.ApplicationInstance; }
        }
		#endregion

		#region 事件处理
		//初始化事件
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
				Response.Expires = 0;
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so anything it wires up is in place before
		/// the base Init work.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		#endregion

		#region 可编程属性定义
		//是否多选
		public bool MultipleSelect
		{
			// Passed to converter.BuildDataSet in Show to decide how rows are built for single or
			// multiple selection.
			get { return this.bMultipleSelect; }
			set { this.bMultipleSelect = value; }
		}

		//预选中的项目
		public System.Collections.ArrayList SelectedItems
		{
			// Handed unchanged to cellDataService.SelectedItems; it starts as null when it has not
			// been set.
			get { return this.selectedItems; }
			set { this.selectedItems = value; }
		}

		//显示档案栏目
		public bool ShowColumn 
		{
			// When true, Show adds a second table listing the current archive's columns.
			get { return this.bShowColumn; }
			set { this.bShowColumn = value; }
		}
		#endregion

		#region 外观实例 Getter
		public Facade.CaliberArchiveFacade ArchiveFacadeInstance
		{
			get 
			{
				if ( this.archiveFacadeInstance == null ) 
				{
					// Built from GetLoginData on first use only, so later reads share the same
					// facade.
					this.archiveFacadeInstance = new Facade.CaliberArchiveFacade(this.GetLoginData());
				}
				return this.archiveFacadeInstance;
			}
		}
		#endregion


		//U8 代码档案的显示
		public void ShowU8Code(string connStr,SystemFramework.QueryCondition condition)
		{
			// Uses the given connection string directly instead of the login-based facades; "Code"
			// is the object key for both the items and their code rule.
			SystemFramework.U8ArchiveAdapter.U8ArchiveAccess aU8ArchiveAccess = new SystemFramework.U8ArchiveAdapter.U8ArchiveAccess(connStr);

			System.Collections.ArrayList items = aU8ArchiveAccess.GetMatchedItems("Code", condition);
			string rule = aU8ArchiveAccess.GetCodeRule("Code");
			BO.CodeRule aCodeRule = new SELSARO.U8.Budget.BO.CodeRule();
			aCodeRule.ObjectKey = "Code";
			aCodeRule.ObjectName = "科目";
			aCodeRule.Rule = rule;
			// The code rule is passed along so the tree can arrange the flat item list into
			// levels.
			this.SortDataTree1.ShowSortData(items,aCodeRule);

			DataSet collectionDataSet = new DataSet();
			DataTable collectionDataTable = new DataTable();
			collectionDataSet.Tables.Add(collectionDataTable);
			
			//增加集合可选性标记列
			Web.Common.CellDataColumn idCell = new SELSARO.U8.Budget.Web.Common.CellDataColumn();
			// Column 0 gets no explicit name and is filled by index with the item code.
			collectionDataTable.Columns.Add(idCell);

			//增加档案项编码列
			Web.Common.CellDataColumn collectionCodeCell = new SELSARO.U8.Budget.Web.Common.CellDataColumn();
			collectionCodeCell.ColumnName = "Code_Code";
			collectionCodeCell.ShowName = "科目编码";
			collectionDataTable.Columns.Add(collectionCodeCell);
			
			//增加档案项名称
			Web.Common.CellDataColumn collectionNameCell = new SELSARO.U8.Budget.Web.Common.CellDataColumn();
			collectionNameCell.ColumnName = "Code_Name";
			collectionNameCell.ShowName = "科目名称";
			collectionDataTable.Columns.Add(collectionNameCell);

			// Each matched item is cast to U8CodeItem; one row is added per item, with the code in
			// both column 0 and Code_Code.
			foreach(SystemFramework.U8ArchiveAdapter.U8CodeItem item in items)
			{
				DataRow collectionRow = collectionDataTable.NewRow();
				collectionRow[0] = item.Code;
				collectionRow["Code_Code"] = item.Code;
				collectionRow["Code_Name"] = item.Name;
				collectionDataTable.Rows.Add(collectionRow);
			}
			
			Web.Common.CellDataShowService cellDataService = new SELSARO.U8.Budget.Web.Common.CellDataShowService();
			cellBase64String.Value = cellDataService.Show(collectionDataSet);
		}

		private void ShowFormRef(SystemFramework.QueryCondition condition)
		{
			// The genre tree is always loaded with an empty condition; the caller's condition
			// filters only the forms.
			this.SortDataTree1.Show("Genre", new SystemFramework.QueryCondition(null));
            ArrayList items = new Facade.DataReferenceFacade(GetLoginData()).GetMatchedItems("Form", condition);

            // FormCellOpertator wraps the form list, and Operate produces the string stored in the
            // hidden field.
            SystemFramework.Utility.CellOperation op = new SELSARO.U8.Budget.SystemFramework.Utility.CellOperation(new FormCellOpertator(items));
            this.cellBase64String.Value = op.Operate();
		}

        private void ShowFormRefIncludeSyn(SystemFramework.QueryCondition condition)
        {
            this.SortDataTree1.Show("Genre", new SystemFramework.QueryCondition(null));
            ArrayList items = new Facade.DataReferenceFacade(GetLoginData()).GetMatchedItems("Form", condition);

            // Each synthesis style is added as a Form whose GenreCode is the numeric value of
            // FormType.SynForm as text, so it sits beside real forms under that genre.
            BO.SynStyleCollection synstyles = new Facade.SynFacade(GetLoginData()).SelectAll();
            foreach (BO.SynStyle syn in synstyles)
            {
                BO.Form f = new BO.Form();
                f.Name = syn.SynName;
                f.Code = syn.SynCode;
                f.GenreCode = Convert.ToInt32(BO.BGEnum.FormType.SynForm).ToString();
                items.Add(f);
            }

            SystemFramework.Utility.CellOperation op = new SELSARO.U8.Budget.SystemFramework.Utility.CellOperation(new FormCellOpertator(items));
            this.cellBase64String.Value = op.Operate();
        }

        public void Show(string cKey, SystemFramework.QueryCondition condition)
        {
            // Form keys are matched without regard to case, while the later "Organ" check is an
            // exact match.
            if (cKey.ToLower() == "formincludesyn")
            {
                ShowFormRefIncludeSyn(condition);
                return;
            }
            if (cKey.ToLower() == "form")
            {
                ShowFormRef(condition);
                return;
            }

            Web.Common.CellDataSetConverter converter = null;
            ArrayList dataSource = null;

            BO.Archive currentArchive = null;
            // currentArchive stays null when the key is not a known archive; the ShowColumn block
            // checks for null before using it.
            if (this.ArchiveFacadeInstance.ContainArchive(cKey))
            {
                currentArchive = this.ArchiveFacadeInstance.GetArchiveWithColumn(cKey);
            }

            Facade.CodeRuleFacade rulefacade = new Facade.CodeRuleFacade(GetLoginData());
            // For keys with a code rule, the tree does the loading, and its SortItems become the
            // data source for SortDataConverter.
            if (rulefacade.Contains(cKey))
            {
                // 代码档案
                this.SortDataTree1.Show(cKey, condition);

                converter = new SortDataConverter();
                dataSource = this.SortDataTree1.SortItems;
            }
            else
            {
                ArrayList caliberItems = new ArrayList();
                
                dataSource = new Facade.DataReferenceFacade(GetLoginData()).GetMatchedItems(cKey, condition);

                foreach (BO.ArchiveItem archiveItem in dataSource)
                {
                    // Joins the sort code, item code and organ code with apostrophes; sort "01",
                    // item "A1" and organ "X" give "01'A1'X".
                    string strKey = archiveItem.SortCode + "'" + archiveItem.ItemCode + "'" + archiveItem.OrganCode;
                    caliberItems.Add(new BO.CaliberItem(strKey, archiveItem.ItemName));
                }

                if (currentArchive.HasSortArchive) //可显示分类档案的档案项
                {
                    BO.ArchiveItemCollection archiveItems = new BO.ArchiveItemCollection();
                    archiveItems.ReadFromArrayList(dataSource);

                    BO.ArchiveItemCollection sortItems = new BO.ArchiveItemCollection();
                    BO.CodeRule sortRule = rulefacade.GetCodeRule(currentArchive.SortKey);
                    // Each sort code in use is walked up through GetParentCode until it returns
                    // "", and each code on the way is added once. If the rule makes "01" the
                    // parent of "0102" and "" the parent of "01", both codes are added.
                    foreach (string sortCode in archiveItems.UsedSortCodes)
                    {
                        string usedCode = sortCode;
                        while(usedCode != "")
                        {
                            if(!sortItems.Contains(usedCode))
                            {
                                sortItems.Add(new BO.ArchiveItem(usedCode));
                            }
                            usedCode = sortRule.GetParentCode(usedCode);
                        }
                    }

                    // Full records for the collected sort codes are fetched from the sort archive
                    // and assigned to the tree before it is shown on the sort key.
                    this.SortDataTree1.AddtionalItems = new Facade.CustomArchiveFacade(GetLoginData()).GetArchiveItems(
                        currentArchive.SortKey,sortItems).Values;
                    this.SortDataTree1.Show(currentArchive.SortKey, condition);
                    // Tree entries are added with their plain item code as key, unlike the
                    // apostrophe-joined keys of the archive items, so both kinds share one list.
                    foreach(BO.ArchiveItem treeItem in this.SortDataTree1.SortItems)
                    {
                        caliberItems.Add(new BO.CaliberItem(treeItem.ItemCode, treeItem.ItemName));
                    }

                    //取得档案项栏目值
                    Facade.CustomArchiveFacade archiveFacade = new SELSARO.U8.Budget.Facade.CustomArchiveFacade(GetLoginData());

                    ArrayList requireColumns = new ArrayList();
                    // Only the Preview and ArchiveImage columns are requested; their names come
                    // from the archive's column definitions.
                    requireColumns.Add(currentArchive.Columns.GetColumnByType(BO.BGEnum.ColumnType.Preview).ColumnName);
                    requireColumns.Add(currentArchive.Columns.GetColumnByType(BO.BGEnum.ColumnType.ArchiveImage).ColumnName);

                    // Column data is fetched for the archive items themselves, not for the
                    // sort-tree entries.
                    BO.ArchiveColumnData columnDataCollection = archiveFacade.GetArchiveColumnData(currentArchive.Key, archiveItems, requireColumns);

                    // ArrayList.Sort orders the combined list by CaliberItem's own comparison
                    // before it replaces the raw data source.
                    caliberItems.Sort();
                    dataSource = caliberItems;
                    converter = new SortedNonSortDataConverter(columnDataCollection);
                }
                else
                {
                    // Archives without a sort archive keep the raw matched ArchiveItems as the
                    // data source.
                    converter = new NonSortDataConverter();
                }
            }

            Web.Common.CellDataShowService cellDataService = new SELSARO.U8.Budget.Web.Common.CellDataShowService();

            // The converter chosen above turns the data source into the first table, with the
            // MultipleSelect setting applied.
            DataSet collectionDataSet = converter.BuildDataSet(this.bMultipleSelect, dataSource);
            //参照界面右侧显示栏目
            if (ShowColumn)
            {
                // When ShowColumn is on, this second table lists the current archive's columns; it
                // is left without rows when the key is not an archive.
                DataTable collectionDataTable = new DataTable("栏目");
				
                //增加集合可选性标记列
                Web.Common.CellDataColumn idCell = new SELSARO.U8.Budget.Web.Common.CellDataColumn();
                idCell.ColumnName = "CellNote";
                collectionDataTable.Columns.Add(idCell);
                
                //增加选择列
                Web.Common.CellDataColumn boolCell = new SELSARO.U8.Budget.Web.Common.CellDataColumn();
                boolCell.ColumnName = "选择";
                boolCell.CheckBox = true;
                collectionDataTable.Columns.Add(boolCell);

                //增加档案项名称
                Web.Common.CellDataColumn collectionNameCell = new SELSARO.U8.Budget.Web.Common.CellDataColumn();
                collectionNameCell.ColumnName = "栏目名称";
                collectionDataTable.Columns.Add(collectionNameCell);

                if (currentArchive != null)
                foreach (BO.ArchiveColumn col in currentArchive.Columns)
                {
                    DataRow collectionRow = collectionDataTable.NewRow();
                    // Column 2 shows the column name and column 0 (CellNote) stores the same name;
                    // the checkbox column is left unset.
                    collectionRow[2] = col.ColumnName;
                    collectionRow[0] = col.ColumnName;
                    collectionDataTable.Rows.Add(collectionRow);
                }
                collectionDataSet.Tables.Add(collectionDataTable);
            }

            cellDataService.SelectedItems = SelectedItems;
            cellDataService.Condition = condition;
			cellDataService.Key = cKey;
			// Only the exact key "Organ" also loads the full organ list for the display service.
			if ( cKey == "Organ" )
			{
				cellDataService.Organs = new Facade.OrganFacade(GetLoginData()).GetOrgans();
			}

			// Selected items, condition and key must all be set on the service before Show renders
			// the DataSet.
			this.cellBase64String.Value = cellDataService.Show(collectionDataSet);
		}

	}
}
