/*
 * A string entity attribute tied to one returned field of a reference object, which it reaches
 * through a BaseInfo attribute of the same entity. The constructor sets every screen state to
 * read-only and hides the default-value and uniqueness settings in the property grid. RefProperty
 * holds the chosen reference, which the RefPropertyStr grid entry edits through RefFieldUIEditor
 * and RefPropertyForm. ToXmlString writes that reference and the four Pre* strings as attributes
 * of the item element, after the base attributes.
 */
using System;
using System.Xml;
using System.ComponentModel;
using UFIDA.U8.UAP.Attributes;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 描述：基础资料属性类型的实体属性类。
    /// </summary>
    public class AttributeBaseInfoProperty : AttributeString
    {

        #region Constructor
        /// <summary>
        /// 构造函数，初始化AttributeBaseInfoProperty类实例。
        /// </summary>
        public AttributeBaseInfoProperty()
            : base()
        {
            this.EndInit();
            // 是否使用默认值
            this.UseDefaultValue = false;
            // 隐藏默认值相关的属性
            base.PropertyCommands["UseDefaultValue"].Visible = false;
            base.PropertyCommands["UniqueSetting"].Visible = false;
            base.PropertyCommands["DefaultValue"].Visible = false;
            // 属性在审核界面的状态
            this.States.ApprovekState = AttributeState.ReadOnly;
            // 属性在浏览界面的状态
            this.States.NavigateState = AttributeState.ReadOnly;
            // 属性在新增界面的状态
            this.States.NewState = AttributeState.ReadOnly;
            // 属性在修改界面的状态
            this.States.ModifyState = AttributeState.ReadOnly;

        }
        #endregion

        #region 方法


        #region 序列化反序列化

        /// <summary>
        /// 描述：序列化方法，生成数据表达字符串。
        /// </summary>
        /// <param name="itemElement">实体属性元素。</param>
        /// <returns>无</returns>
        public override void ToXmlString(System.Xml.XmlElement itemElement)
        {
            // RefInfo is null in a new RefInfoProperty until RefPropertyForm assigns it; the
            // reference ids are then written as empty.
            base.ToXmlString(itemElement);   
            // Only refobject and entityid go through RefInfo; the other reference attributes are
            // read straight from the RefInfoProperty strings. Both refobjectname and referitem
            // carry RefAttribute, the ID of the source attribute.
            itemElement.SetAttribute("refobject", this._refProperty.RefInfo == null ? "" : this._refProperty.RefInfo.RefID);    
            itemElement.SetAttribute("refobjectname", this._refProperty.RefAttribute);
            itemElement.SetAttribute("referreturnfieldname", this._refProperty.RefRetFieldName);
            itemElement.SetAttribute("referitem", this._refProperty.RefAttribute);
            itemElement.SetAttribute("referreturnfield", this._refProperty.RefRetField);
            itemElement.SetAttribute("entityid", this._refProperty.RefInfo == null ? "" : this._refProperty.RefInfo.RefEntityID);
            // The four pre* values are written from fields that change only through the Pre*
            // property setters, so they hold whatever a caller last assigned there.
            itemElement.SetAttribute("preentityid", this._preentityID);
            itemElement.SetAttribute("prerefobject", this._prerefObject);
            itemElement.SetAttribute("prereferreturnfieldname", this._prereferReturnFieldName);
            itemElement.SetAttribute("prereferitem", this._prereferItem);

        }
        #endregion



        #endregion


        #region 属性
        // 参照属性
        RefInfoProperty _refProperty = new RefInfoProperty();
        /// <summary>
        /// 参照属性信息
        /// </summary>
        [Browsable(false)]
        public RefInfoProperty RefProperty
        {
            // The setter replaces the whole reference object, while RefPropertyForm edits the
            // existing instance in place.
            get { return _refProperty; }
            set { _refProperty = value; }
        }
        // 参照属性
        [Description("实体属性的参照属性信息。")]
        [Category("高级")]
        [DisplayText("参照属性")]
        [System.ComponentModel.Editor(typeof(RefFieldUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RefPropertyStr
        {
            // Builds text of the form RefName.RetFieldName[SourceName]. For a reference named A,
            // returned field B and source attribute named C, it yields "A.B[C]". There is no
            // setter; the value changes only when the editor updates RefProperty.
            get
            {
                try
                {
                    if (this._refProperty.RefAttribute == null || this._refProperty.RefAttribute.Trim() == "")
                        return "";
                    // The source attribute's display name is found by looking up the owning
                    // voucher's entity by EntityID, then looking up RefAttribute among that
                    // entity's attributes.
                    string str = ((AttributeBaseInfo)((Entity)this.Voucher.Entitys[this.EntityID]).Attributes[this.RefProperty.RefAttribute]).Name;
                    return this._refProperty.RefInfo.RefName + "." + this._refProperty.RefRetFieldName + "[" + str + "]";
                }
                catch
                {
                    // Any failure in the chain is turned into an empty string instead of an error
                    // in the grid: a missing entity or attribute, a failed cast or a null RefInfo.
                    return "";
                }
            }
        }

        // 预制的类型信息
        private string _preentityID;
        /// <summary>
        /// Hidden from the property grid, like the other Pre* values; ToXmlString writes it as
        /// preentityid.
        /// </summary>
        [Browsable(false)]
        public string PreentityID
        {
            get { return _preentityID; }
            set { _preentityID = value; }
        }
        // 预制的参照对象信息
        private string _prerefObject;
        [Browsable(false)]
        public string PrerefObject
        {
            get { return _prerefObject; }
            set { _prerefObject = value; }
        }
        //预制的参照对象返回的属性信息
        private string _prereferReturnFieldName;
        [Browsable(false)]
        public string PrereferReturnFieldName
        {
            get { return _prereferReturnFieldName; }
            set { _prereferReturnFieldName = value; }
        }
        // 预制的对应参照对象属性的实体属性
        private string _prereferItem;
        [Browsable(false)]
        public string PrereferItem
        {
            get { return _prereferItem; }
            set { _prereferItem = value; }
        }
        #endregion
    }
}
