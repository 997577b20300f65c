/*
 * Describes a behaviour object by assembly path and name, class name, full and qualified names,
 * and execution index. It is shown in a property grid where most identity fields are read-only and
 * AssemblyName opens AssemblySelectEditor. The Name setter validates renames and lets
 * BeforeNameChange subscribers veto them. Clone makes a deep copy by an XML round-trip, Reset
 * blanks the type identity, and ComInterfaceInfo overrides the name properties for COM objects.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using UFIDA.U8.UAP.Attributes;
using UFIDA.U8.UAP.Common;
using System.IO;
using System.Xml.Serialization;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 接口对象
    /// </summary>
    [Serializable]
    public class InterfaceInfo : UFIDA.U8.UAP.Attributes.TextCustomTypeDescriptor, ICloneable
    {
        private string _assemblyPath;
        /// <summary>
        /// 包含类型文件的程序集文件路径
        /// </summary>
        [Browsable(false)]
        public string AssemblyPath
        {
            get { return _assemblyPath; }
            set { _assemblyPath = value; }
        }

        private string _assemblyName;
        /// <summary>
        /// 包含类型文件的程序集文件的名称或DLL文件名及后缀。
        /// </summary>
        [DisplayText("程序集")]
        [ReadOnly(true)]
        // 打开程序集选择窗口
        [Editor(typeof(AssemblySelectEditor), typeof(UITypeEditor))]
        [Description("设置行为对象的程序集文件名。")]
        [Category("接口")]
        public virtual string AssemblyName
        {
            set { _assemblyName = value; }
            get { return _assemblyName; }
        }

        private string _className;
        /// <summary>
        /// 类型的名称
        /// </summary>
        [Description("行为对象的类型名称。")]
        [ReadOnly(true)]
        [Category("接口")]
        [DisplayText("类名")]
        public virtual string ClassName
        {
            set { _className = value; }
            get { return _className; }
        }

        private int _index = 0;
        /// <summary>
        /// 类型的调用顺序
        /// </summary>
        [DisplayText("执行顺序")]
        [Category("接口")]
        [Description("行为对象在集合中的执行顺序。")]
        [ReadOnly(true)]
        public int Index
        {
            set { _index = value; }
            get { return _index; }
        }

        private string _assemblyFullName;
        /// <summary>
        /// 包含类型文件的程序集文件的名称或DLL文件名及后缀。
        /// </summary>
        [ReadOnly(true)]
        [DisplayText("名称")]
        [Description("设置行为对象的程序集完整名称。")]
        [Category("接口")]
        public virtual string AssemblyFullName
        {
            set { _assemblyFullName = value; }
            get { return _assemblyFullName; }
        }

        private string _qualifiedName;
        /// <summary>
        /// AssemblyFullName + FullName
        /// </summary>
        [Browsable(false)]
        public string QualifiedName
        {
            set { _qualifiedName = value; }
            get { return _qualifiedName; }
        }

        private string _projectID;
        /// <summary>
        /// 产品Project的标识
        /// </summary>
        [Browsable(false)]
        public string ProjectID
        {
            set { _projectID = value; }
            get { return _projectID; }
        }

        private bool _isLocalObject;
        /// <summary>
        /// 是否本地对象，如事件
        /// </summary>
        [Browsable(false)]
        public bool IsLocalObject
        {
            set { _isLocalObject = value; }
            get { return _isLocalObject; }
        }

        private string _name;

        /// <summary>
        /// 行为对象的名称
        /// </summary>
        [Category("标识")]
        [DisplayText("名称")]
        [Description("行为对象的标识名称。")]
        public string Name
        {
            set
            {
                // The first assignment, made while the name is still null or blank, is taken
                // without validation or event. This lets construction and XML deserialization set
                // any value, even null or an empty string.
                if (_name == null || _name.Trim() == "")
                {
                    this._name = value;
                    return;
                }
                else if (value == null || value.Trim() == "" ||
                        !StringCheck.IsValidName(value))
                {
                    // Once a name exists, a blank or invalid replacement is refused with a message
                    // and the old name is kept; for example, renaming "Act1" to " " leaves "Act1".
                    MsgBox.ShowInfomation("名称无效，请检查是否为空或包含特殊的字符。");
                    return;
                }

                // Subscribers see the old and new values and can set Cancel to keep the current
                // name; with no subscribers the rename goes straight through. Assigning the same
                // value again still runs the validation and the event.
                if (BeforeNameChange != null)
                {
                    ValueChangeEventArgs arg = new ValueChangeEventArgs();
                    arg.OldValue = _name;
                    arg.NewValue = value;
                    BeforeNameChange(this, arg);

                    if (arg.Cancel)
                        return; //如果取消了变动
                }

                this._name = value;         
            }
            get { return _name; }
        }

		/// <summary>
		/// XmlSerializer uses this parameterless constructor when Clone deserializes the copy.
		/// </summary>
		public InterfaceInfo()
        {
        }

        public InterfaceInfo(string assemblyPath, string assemblyName, string className, string fullName, string qualifiedName)
        {
            this._assemblyPath = assemblyPath;
            this._assemblyName = assemblyName;
            _className = className;
            _assemblyFullName = fullName;
            _qualifiedName = qualifiedName;
        }

        //显示的格式
        public override string  ToString()
        {
            // Returns "未定义" when either the class name or the assembly name is null or blank.
            // Otherwise it joins the three parts, reading the full name from the stored field
            // rather than from the property.
            if (ClassName == null || ClassName.Trim() == "" ||
                    AssemblyName == null || AssemblyName.Trim() == "")
            {
                return "未定义";
            }
            else
            {
                return "程序集:" + AssemblyName + ";名称:" + _assemblyFullName + "; 类型:" + ClassName;
            }            
        }  	
	
        /// <summary>
        /// 重设属性
        /// </summary>
        public void Reset()
        {
			// Clears the five type-identity fields to empty strings; Name, Index, ProjectID and
			// IsLocalObject keep their values.
			_assemblyName = "";
            _assemblyPath = "";
            _className = "";
            _assemblyFullName = "";
            _qualifiedName = "";
        }
      
        public event ValueChangeEventHandler BeforeNameChange;

        #region ICloneable 成员

        public object Clone()
        {
            // Serializing with the runtime type means a ComInterfaceInfo clone comes back as a
            // ComInterfaceInfo. Only public read/write state travels, so BeforeNameChange
            // subscribers are not copied, and the property setters run again on the copy while it
            // is rebuilt.
            XmlSerializer xml = new XmlSerializer(this.GetType());
            MemoryStream ms = new MemoryStream();
            xml.Serialize(ms, this);
            ms.Flush();
            // Position is rewound to 0 so Deserialize reads from the start of what was just
            // written.
            ms.Position = 0;
            object o = xml.Deserialize(ms);
            ms.Close();
            ms.Dispose();
            return o;
        }

        #endregion
    }
}
