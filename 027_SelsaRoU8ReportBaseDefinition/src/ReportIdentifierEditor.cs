/*
 * Lets a report designer pick a referenced report view for a ReportIdentifier through a
 * property-grid drop-down. ReportIdentifier holds the connection string, the template Guid, the
 * owning report's Guid (MyGuid), the chosen view name (Value) and a report type.
 * ReportIdentifierEditor opens a ReportIdentifierEditControl whose tree is filled from
 * IBaseSerialize.ReportViewSubReport rows, and a double-click on a view writes that view's Guid
 * and name into the same identifier object before closing the drop-down.
 * ReportIdentifierTypeConverter shows the identifier as its view name. It also writes typed text
 * back into the Value of the ReportIdentifier held by the ISubReport being edited.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Data;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// 报表明细标识
	/// </summary>
	[Editor(typeof(ReportIdentifierEditor), typeof(UITypeEditor))]
	[TypeConverter(typeof(ReportIdentifierTypeConverter))]
	public class ReportIdentifier
	{
		#region protected field
		private string _ConnectionString = "";	// 数据库链接字符串
		private Guid _Guid = Guid.Empty;		// 报表模版编码
		private Guid _myguid;					// 所属报表编码
		private string _value = "";				// 引用报表视图名称
		private string _type;					// 报表类型
		#endregion

		#region 构造器
		/// <summary>
		/// 构造器
		/// </summary>
		public ReportIdentifier()
        {
        }
		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="_conn"></param>
		/// <param name="_g"></param>
		public ReportIdentifier(string _conn, Guid _g)
        {
            _ConnectionString = _conn;
            _Guid = _g;
        }
		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="_g"></param>
		public ReportIdentifier(Guid _g)
        {
            _Guid = _g;
        }
		#endregion

		#region event
		public event EventHandler IdentifierChanged;
		#endregion

		#region 公共属性

		/// <summary>
		/// 报表数据库连接
		/// </summary>
		public string ConnectionString
        {
            get
            {
                return _ConnectionString;
            }
            set
            {
                _ConnectionString = value;
            }
        }

		/// <summary>
		/// 报表模版编码
		/// </summary>
        public Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                _Guid = value;
            }
        }

		/// <summary>
		/// 所属报表编码
		/// </summary>
        public Guid MyGuid
        {
            get
            {
                return _myguid;
            }
            set
            {
                _myguid = value;
            }
        }

		/// <summary>
		/// 引用报表视图名称
		/// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                // Raised with null EventArgs on every assignment, even when the name is unchanged.
                if (IdentifierChanged != null)
                    IdentifierChanged(this, null);
            }
        }

		/// <summary>
		/// 报表类型
		/// </summary>
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
		#endregion
    }
	/// <summary>
	/// 报表明细标识 编辑控件
	/// </summary>
	public class ReportIdentifierEditControl : UserControl
	{
		/// <summary>
		/// Supplied by the editor and used to close the drop-down once a view is picked.
		/// </summary>
		private IWindowsFormsEditorService _edSvc;
        private ReportIdentifier _reportIdentifier;
		private TreeView tvwReport;
		private System.ComponentModel.Container components = null;

		#region 构造器
		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="edSvc"></param>
		public ReportIdentifierEditControl(IWindowsFormsEditorService edSvc)
		{
			InitializeComponent();
			this._edSvc = edSvc;
        }
		#endregion

		#region 公共属性

		/// <summary>
		/// ReportIdentifier
		/// </summary>
        public ReportIdentifier ReportIdentifier
        {
            get
            {
                return _reportIdentifier;
            }
            set
            {
                // The value must be non-null, because Init reads its ConnectionString and Type at
                // once. Each assignment rebuilds the whole tree.
                this._reportIdentifier = value;
                Init();
            }
        }
		#endregion

		#region 公共方法

		/// <summary>
		/// 初始化控件
		/// </summary>
        public void Init()
        {
            tvwReport.Nodes.Clear();
            // Only rows whose hasSub column is 0 are listed.
            DataView dv = IBaseSerialize.ReportViewSubReport(_reportIdentifier.ConnectionString, _reportIdentifier.Type).DefaultView;
            dv.RowFilter = "hasSub=0";
            string ReportName = null;
            TreeNode ParentNode = null, NewNode = null, selNode = null;

            // Groups consecutive rows that share a ReportName, so the grouping depends on row
            // order. Example: rows A/v1, A/v2, B/v3, A/v4 produce nodes A(v1, v2), B(v3) and a
            // second A(v4).
            for (int row = 0; row < dv.Count; row++)
            {
                string _ReportName = dv[row]["ReportName"].ToString();
                if (row == 0 || ReportName != _ReportName)
                {
                    //是新参照报表的第一个视图，加入报表节点
                    ReportName = _ReportName;
                    ParentNode = new TreeNode(_ReportName);
                    ParentNode.Tag = null;
                    tvwReport.Nodes.Add(ParentNode);
                    //在这里去掉本报表
                    if ((Guid)dv[row]["Guid"] != this._reportIdentifier.MyGuid)
                    {
                        // A row whose Guid equals MyGuid is skipped, but its report node has
                        // already been added, so a report can appear with fewer or no children.
                        // The Guid column must hold Guid values for the unboxing cast to succeed.
                        NewNode = new TreeNode(dv[row]["ViewName"].ToString());
                        // The Guid is kept in Tag for the double-click handler. Report nodes keep
                        // a null Tag, so they cannot be picked.
                        NewNode.Tag = dv[row]["Guid"];
                        if (dv[row]["ViewName"].ToString() == this._reportIdentifier.Value)
                        {
                            // Matched by view name text. If several views share the current Value,
                            // the last one found is selected.
                            selNode = NewNode;
                        }
                        ParentNode.Nodes.Add(NewNode);
                    }
                }
                else    //是一个报表中的参照视图，加入视图节点
                    if ((Guid)dv[row]["Guid"] != this._reportIdentifier.MyGuid)
                    {
                        //在这里去掉本视图
                        NewNode = new TreeNode(dv[row]["ViewName"].ToString());
                        NewNode.Tag = dv[row]["Guid"];
                        if (dv[row]["ViewName"].ToString() == this._reportIdentifier.Value)
                        {
                            selNode = NewNode;
                        }
                        // Same handling as the first view of a group: skip MyGuid and remember a
                        // view whose name matches Value.
                        ParentNode.Nodes.Add(NewNode);
                    }
            }
            // When no view matches the current Value, the whole tree is expanded so every view is
            // visible.
            if (selNode == null)
                tvwReport.ExpandAll();
            else
                tvwReport.SelectedNode = selNode;
        }
		#endregion

		#region 组件设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The tree fills the whole control, and its double-click is the only way a selection is
		/// committed.
		/// </summary>
		private void InitializeComponent()
		{
			this.tvwReport = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// tvwReport
			// 
			this.tvwReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tvwReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvwReport.ImageIndex = -1;
			this.tvwReport.ItemHeight = 14;
			this.tvwReport.Location = new System.Drawing.Point(0, 0);
			this.tvwReport.Name = "tvwReport";
			this.tvwReport.SelectedImageIndex = -1;
			this.tvwReport.Size = new System.Drawing.Size(248, 280);
			this.tvwReport.TabIndex = 0;
			this.tvwReport.DoubleClick += new System.EventHandler(this.tvwReport_DoubleClick);
			// 
			// ReportIdentifierEditControl
			// 
			this.Controls.Add(this.tvwReport);
			this.Name = "ReportIdentifierEditControl";
			this.Size = new System.Drawing.Size(248, 280);
			this.ResumeLayout(false);

		}
		#endregion

		#region 事件处理

		/// <summary>
		/// 双击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tvwReport_DoubleClick(object sender, EventArgs e)
        {
            // Only view nodes carry a Tag. The Guid is written before Value, so IdentifierChanged
            // handlers triggered by the Value setter already see the new Guid. Closing the
            // drop-down lets EditValue return.
            if (this.tvwReport.SelectedNode != null && this.tvwReport.SelectedNode.Tag != null)
            {
                this._reportIdentifier.Guid = (Guid)this.tvwReport.SelectedNode.Tag;
                this._reportIdentifier.Value = this.tvwReport.SelectedNode.Text;
                this._edSvc.CloseDropDown();
            }
        }
		#endregion
    }
	/// <summary>
	/// 报表明细标识 编辑器
	/// </summary>
	public class ReportIdentifierEditor : UITypeEditor
	{
        /// <summary>
        /// Created on the first edit and reused for later edits of this editor instance.
        /// </summary>
        private ReportIdentifierEditControl dsec;      

        public ReportIdentifierEditor()
        {           
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
           
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            // Without the host's editor service, the value is returned untouched.
            if (edSvc == null)
            {
                return value;
            }

            if (dsec == null)
            {
                dsec = new ReportIdentifierEditControl(edSvc);
            }
            
            // The value must be a ReportIdentifier, because the cast throws otherwise. Assigning
            // it runs Init to rebuild the tree.
            dsec.ReportIdentifier	= (ReportIdentifier)value;
            // Blocks until the drop-down closes, either through a double-click or by being
            // dismissed.
            edSvc.DropDownControl(dsec);
                       
            // Returns the same object, changed in place if a view was double-clicked and unchanged
            // if the drop-down was dismissed.
            return dsec.ReportIdentifier;
        }
	}
	/// <summary>
	/// 报表明细标识 类型变换器
	/// </summary>
	public class ReportIdentifierTypeConverter : TypeConverter {

        #region TypeConverter成员

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof(ReportIdentifier)) 
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context,sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            //Only string converting
            if (destinationType == typeof(string) && value is ReportIdentifier) 
            {
                // The grid shows the chosen view name.
                return ((ReportIdentifier)value).Value;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) 
        {
            if (value is string)
            {
                try
                {
                    // context.Instance must be an ISubReport. The typed text becomes the Value of
                    // its existing identifier, which raises IdentifierChanged and leaves Guid as
                    // it was, and that same object is returned.
                    ISubReport subreport = (ISubReport)context.Instance;
                    subreport.ReportIdentifier.Value = value.ToString();
                    return subreport.ReportIdentifier;
                }
                catch
                {
                    // Any failure, including a null context or an Instance of another type, is
                    // reported as this ArgumentException quoting the text.
                    throw new ArgumentException("无法将“" + (string)value + "”转换为 ReportIdentifier 类型");
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
        #endregion
    }
}
