using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// The data item an element is bound to: a column (or, for a report, a data source) by
	/// Name, with its Caption and data Type. Nodes is the tree the designer offers to choose from;
	/// a node's Tag is the DataSource it stands for.
	/// </summary>
	[TypeConverter(typeof(DataSourceTypeConverter))]
	[Editor(typeof(DataSourceEditor), typeof(UITypeEditor))]
	public class DataSource : ICloneable
	{
		private string _name = "";
		private string _caption = "";
		private string _type = "";
		private TreeNode[] _nodes;

		/// <summary>
		/// Raised when Name, Caption or Type changes, and once after the editor binds a new item.
		/// </summary>
		public event EventHandler DataSourceChanged;

		public DataSource()
		{
		}

		public DataSource(string name)
		{
			_name = name;
		}

		public DataSource(string name, string caption, string type)
		{
			_name = name;
			_caption = caption;
			_type = type;
		}

		public string Name
		{
			get { return _name; }
			set
			{
				if (_name != value)
				{
					_name = value;
					OnDataSourceChanged();
				}
			}
		}

		public string Caption
		{
			get { return _caption; }
			set
			{
				if (_caption != value)
				{
					_caption = value;
					OnDataSourceChanged();
				}
			}
		}

		public string Type
		{
			get { return _type; }
			set
			{
				if (_type != value)
				{
					_type = value;
					OnDataSourceChanged();
				}
			}
		}

		[Browsable(false)]
		public TreeNode[] Nodes
		{
			get { return _nodes; }
			set { _nodes = value; }
		}

		/// <summary>
		/// Binds to another item: the three values change together and DataSourceChanged is
		/// raised once.
		/// </summary>
		public void Bind(DataSource item)
		{
			_name = item.Name;
			_caption = item.Caption;
			_type = item.Type;
			OnDataSourceChanged();
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// A copy of the binding; the listeners and the choice tree stay with this one.
		/// </summary>
		public DataSource Clone()
		{
			return new DataSource(_name, _caption, _type);
		}

		public override string ToString()
		{
			return _caption == null || _caption == "" ? _name : _caption;
		}

		protected void OnDataSourceChanged()
		{
			if (DataSourceChanged != null)
				DataSourceChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Shows a DataSource in the property grid by its caption; a binding is chosen from the
	/// editor's tree, not typed.
	/// </summary>
	public class DataSourceTypeConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is DataSource)
				return value.ToString();
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Drops down the tree of DataSource.Nodes; double-clicking an item binds the edited
	/// DataSource to it.
	/// </summary>
	public class DataSourceEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			DataSource ds = value as DataSource;
			if (ds == null || ds.Nodes == null || provider == null)
				return value;
			IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (edSvc == null)
				return value;

			TreeView tv = new TreeView();
			tv.BorderStyle = BorderStyle.None;
			tv.Size = new System.Drawing.Size(240, 280);
			TreeNode selected = null;
			foreach (TreeNode node in ds.Nodes)
			{
				TreeNode copy = (TreeNode)node.Clone();
				tv.Nodes.Add(copy);
				TreeNode found = FindNode(copy, ds.Name);
				if (selected == null)
					selected = found;
			}
			if (selected != null)
				tv.SelectedNode = selected;
			else
				tv.ExpandAll();

			DataSource chosen = null;
			tv.DoubleClick += delegate
			{
				if (tv.SelectedNode != null && tv.SelectedNode.Tag is DataSource)
				{
					chosen = (DataSource)tv.SelectedNode.Tag;
					edSvc.CloseDropDown();
				}
			};
			edSvc.DropDownControl(tv);
			if (chosen != null)
				ds.Bind(chosen);
			return ds;
		}

		private static TreeNode FindNode(TreeNode tn, string name)
		{
			if (tn.Tag is DataSource && ((DataSource)tn.Tag).Name == name && name != "")
				return tn;
			foreach (TreeNode child in tn.Nodes)
			{
				TreeNode found = FindNode(child, name);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
