/*
 * Holds the state of a data-source choice and supplies a drop-down editor for it in a property
 * grid. DataSourceObject only stores values: a value string and a display name, six dictionary
 * collections, an array of tree nodes with a selected one, a parent key and two flags, with no
 * logic in any accessor. The attributes on the type bind it to a type converter and to
 * DataSourceObjectEditor, so a designer grid offers a drop-down for it. The editor hands the
 * current object to a TableViewChooseControl and shows that control through the Windows Forms
 * editor service. It then returns whatever object the control holds once the drop-down closes.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using SelsaRo.U8.Ex.CustomControls;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.Filter
{
    /// <summary>
    /// The editor is named by a string rather than by typeof, so renaming or moving
    /// DataSourceObjectEditor breaks the link between this type and its drop-down.
    /// </summary>
    [TypeConverter(typeof(DataSourceObjectTypeConverter))]
    [Editor("SelsaRo.U8.Ex.Filter.DataSourceObjectEditor", typeof(UITypeEditor))]
    public class DataSourceObject : ICustomObject
    {
        private DictionaryCollection _dcTable;
        private DictionaryCollection _dcView;
        private DictionaryCollection _dcEnum;
        private DictionaryCollection _dcProcedure;
        private DictionaryCollection _dcOther;
        private DictionaryCollection _dcVoucher;
        private bool _bUpStair;
        private bool _returnparentkey;
        private TreeNode[] nodes;
        private TreeNode selectednode;
        private object _parentkey;
        private string _value;
        /// <summary>
        /// _name starts as an empty string while _value starts as null, so code reading Value on a
        /// default-constructed object must handle null.
        /// </summary>
        private string _name = "";

        public DataSourceObject()
        {

        }

        /// <summary>
        /// Only the value is set; the collections, nodes and keys stay null until they are
        /// assigned.
        /// </summary>
        public DataSourceObject(string v)
        {
            _value = v;
        }

        #region IDataSource 成员

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        #endregion

        public DictionaryCollection dcTable
        {
            get
            {
                return _dcTable;
            }
            set { _dcTable = value; }
        }


        public DictionaryCollection dcEnum
        {
            get
            {
                return _dcEnum;
            }
            set
            {
                _dcEnum = value;
            }
        }

        public DictionaryCollection dcView
        {
            get
            {
                return _dcView;
            }
            set { _dcView = value; }
        }

        public DictionaryCollection dcProcedure
        {
            get
            {
                return _dcProcedure;
            }
            set { _dcProcedure = value; }
        }

        public DictionaryCollection dcOther
        {
            get
            {
                return _dcOther;
            }
            set { _dcOther = value; }
        }

        public DictionaryCollection dcVoucher
        {
            get
            {
                return _dcVoucher;
            }
            set { _dcVoucher = value; }
        }

        public bool bUpStair
        {
            get
            {
                return _bUpStair;
            }
            set
            {
                _bUpStair = value;
            }
        }

        /// <summary>
        /// The setter stores the array reference as given, and nothing here keeps SelectedNode
        /// among these nodes.
        /// </summary>
        public TreeNode[] Nodes
        {
            get
            {
                return nodes;
            }
            set
            {
                nodes = value;
            }
        }

        public TreeNode SelectedNode
        {
            get
            {
                return selectednode;
            }
            set
            {
                selectednode = value;
            }
        }

        /// <summary>
        /// ReturnParentKey and ParentKey are stored independently; nothing in this class reads one
        /// to change the other.
        /// </summary>
        public bool ReturnParentKey
        {
            get
            {
                return _returnparentkey;
            }

            set
            {
                _returnparentkey = value;
            }
        }

        public object ParentKey
        {
            get
            {
                return _parentkey;
            }
            set
            {
                _parentkey = value;
            }
        }
    }

    /// <summary>
    /// One chooser control is created lazily and kept for every later edit made through the same
    /// editor instance.
    /// </summary>
    public class DataSourceObjectEditor : UITypeEditor
    {
        private TableViewChooseControl dsec;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            System.Windows.Forms.Design.IWindowsFormsEditorService svc =
               (System.Windows.Forms.Design.IWindowsFormsEditorService)
                 provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));

            // Outside a Windows Forms design context there is no editor service, so the incoming
            // value is returned unchanged.
            if (svc == null)
                return value;

            if (dsec == null)
            {
                // The control is given the editor service and is built only on the first edit.
                dsec = new TableViewChooseControl(svc);
            }

            // A value that is not a DataSourceObject reaches the control as null because of the as
            // cast.
            dsec.Value = value as DataSourceObject;
            // DropDownControl blocks until the drop-down closes, so the next line reads the value
            // left in the control by then.
            svc.DropDownControl(dsec);
            return dsec.Value;
        }
    }
}
