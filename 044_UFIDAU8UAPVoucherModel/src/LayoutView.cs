/*
 * Models one named layout view of a business entity for the property grid. It holds identity and
 * layout XML strings, per-entity layout entries, published, default and in-use flags, and
 * formatting that is forwarded to a WinForms control. Renames are validated and then announced
 * through NameChanged, and BackColor and Padding only take effect once Control is assigned. InUse
 * refuses to switch off a default view, so IsDefault must be cleared first.
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.UAP.Attributes;
using System.ComponentModel;
using System.Windows.Forms;
using UFIDA.U8.UAP.Common;
using System.Drawing;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 业务实体布局视图
    /// </summary>
    public class LayoutView: TextCustomTypeDescriptor
    {
        /// <summary>
        /// With a null Name the result is just the suffix text.
        /// </summary>
        public override string ToString()
        {
            return this.Name + "  布局视图";
        }
        
        private string _name;
        
        /// <summary>
        /// 布局视图
        /// </summary>
        [Category("标识")]
        [Description("布局视图的名称。")]
        [DisplayText("名称")]
        public string Name
        {
            set
            {
                // Setting the current name again returns before any check or event, so NameChanged
                // fires only on an actual change.
                if (value == this._name)
                    return;
                // Blank or invalid names show a message and leave the old name in place. Unlike
                // InterfaceInfo.Name, even the first name must pass these checks.
                if (value == null || value.Trim() == "")
                {
                    MsgBox.ShowInfomation("请设置有效的名称。");
                    return;
                }
                if (!StringCheck.IsValidName(value))
                {
                    MsgBox.ShowInfomation("名称不能包含\"" + StringCheck.DefaultKeyChars + "\"等特殊字符，并且只能以字母或汉字开头。");
                    return;
                }
                this._name = value;
                // The event fires after the field is updated, so handlers that read Name see the
                // new value.
                OnNameChanged(EventArgs.Empty);
            }
            get { return _name; }
        }

        private string _layoutID;
        /// <summary>
        /// 布局ID
        /// </summary>
        [ReadOnly(true)]
        [Category("标识")]
        [DisplayText("编号")]
        [Description("布局视图的编号。")]
        public string LayoutID
        {
            set { _layoutID = value; }
            get { return _layoutID; }
        }
   	
    	private string _layoutXml;
        /// <summary>
        /// 布局XML
        /// </summary>
        [Browsable(false)]
        public string LayoutXml
        {
            set { _layoutXml = value; }
            get { return _layoutXml; }
        }

        private string _newLayoutXml;
        #region 布局视图界面自定义
        /// <summary>
        /// 用户自定义布局XML
        /// </summary>
        [Browsable(false)]
        public string NewLayoutXml
        {   
            get { return _newLayoutXml; }
            set { _newLayoutXml = value; }
        }

        private bool _isDefault;

        /// <summary>
        /// 是否默认布局
        /// </summary>
        [Browsable(false)]
        [Category("高级")]
        [DisplayText("默认视图")]
        [TypeConverter(typeof(BoolTypeConverter))]
        [Description("布局视图是否是表单的默认视图。")]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        /// <summary>
        /// Starts as an empty SortedList, but the setter accepts any replacement, including null.
        /// </summary>
        private System.Collections.SortedList _entityLayouts = new System.Collections.SortedList();
        /// <summary>
        /// 与业务实体对应的布局信息
        /// </summary>
        [Browsable(false)]
        public System.Collections.SortedList EntityLayouts
        {
            get { return _entityLayouts; }
            set { _entityLayouts = value; }
        }


        private bool _isPublished;
        /// <summary>
        /// 是否已发布并可以使用
        /// </summary>
        [Browsable(false)]
        public bool IsPublished
        {
            get { return _isPublished; }
            set { _isPublished = value; }
        }

        /// <summary>
        /// 布局视图对应容器
        /// </summary>
        private System.Windows.Forms.Control _control;
        /// <summary>
        /// 布局视图对应容器
        /// </summary>
        [Browsable(false)]
        public System.Windows.Forms.Control Control
        {
            get { return _control; }
            set { _control = value; }
        }


        /// <summary>
        /// 布局视图背景色
        /// </summary>
        [Category("格式")]
        [DisplayText("背景色")]
        [Description("设置表单视图窗口的背景色。")]
        public Color BackColor
        {
            // Without a Control, the getter reports Color.Empty and the setter drops the value. A
            // colour set before Control is assigned is lost rather than stored here.
            get
            {
                if (Control != null)
                    return Control.BackColor;
                return System.Drawing.Color.Empty;
            }
            set
            {
                if (Control != null)
                    Control.BackColor = value;
            }
        }

        /// <summary>
        /// 布局视图边距
        /// </summary>
        [Category("格式")]
        [DisplayText("边距")]
        [Description("设置表单视图窗口的页面边距。")]
        public Padding Padding
        {
            // Follows the same pattern as BackColor: Padding.Empty when there is no Control, and
            // sets are ignored until one exists.
            get
            {
                if (Control != null)
                    return Control.Padding;
                return System.Windows.Forms.Padding.Empty;
            }
            set
            {
                if (Control != null)
                    Control.Padding = value;
            }
        }

        #endregion

        #region 布局视图自定义功能
        /// <summary>
        /// CustomXml and NewCustomXml are plain stored strings with no link to LayoutXml or
        /// NewLayoutXml in this class.
        /// </summary>
        private string _customXml;
        /// <summary>
        /// 自定义布局XML
        /// </summary>
        [Browsable(false)]
        public string CustomXml
        {
            set
            {
                _customXml = value;
            }
            get { return _customXml; }
        }

        private string _newCustomXml;
        /// <summary>
        ///新的自定义布局XML
        /// </summary>
        [Browsable(false)]
        public string NewCustomXml
        {
            set { _newCustomXml = value; }
            get { return _newCustomXml; }
        }
        #endregion

        #region bool InUse

        private bool _inUse = true;
        /// 停用:是否启用或停用该布局配置
        [Description("在运行时是否可选择使用该布局视图。")]
        [DisplayText("启用")]
        [Category("高级")]
        [TypeConverter(typeof(BoolTypeConverter))]
        public bool InUse
        {
            get { return _inUse; }
            set 
            {
                // Only deactivation is guarded: turning a default view off is refused with a
                // message. Turning any view on, or turning off a view that is not the default,
                // goes through. IsDefault itself does no matching check.
                if(!value && this._isDefault)
                {
                    MsgBox.ShowInfomation("无法停用默认视图。请先增加并设置其他视图为默认视图，然后再停用该视图。");
                    return;
                }
                _inUse = value;
            }
        }
        #endregion
 
        #region 事件

        ///<summary>
        /// 名称改变事件
        ///</summary>
        public event EventHandler NameChanged;

        /// <summary>
        /// Raises NameChanged only when there are subscribers; the Name setter is its only caller
        /// here.
        /// </summary>
        private void OnNameChanged(EventArgs e)
        {
            if (NameChanged != null)
                NameChanged(this, e);
        }

        /// <summary>
        /// 释放事件
        /// </summary>
        public void ResetEvent()
        {
            // Drops every NameChanged subscriber at once, so later renames raise nothing until
            // handlers are added again.
            this.NameChanged = null;
        }

        #endregion
    }
}
