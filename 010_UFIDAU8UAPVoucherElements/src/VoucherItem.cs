/*
 * Describes one field of a voucher card, built either from its XML definition node or from
 * explicit arguments. The XML constructor reads the node's attributes through AttributeHelper and
 * XmlHelper. It fixes the display and access settings to shown and read-write, and gathers
 * per-language captions and two lists of script text from child nodes. The getters return the
 * stored values, except that NumPoint and MaxLength substitute 2 and 100 when the stored value is
 * zero. The three language getters look captions up by an exact language code.
 */
using System;
using System.Xml;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using System.Collections;
using UFIDA.U8.UAP.Voucher.Elements.Comm;

namespace UFIDA.U8.UAP.Voucher.Elements
{
    /// <summary>
    /// Because the class derives from MarshalByRefObject, callers across an application domain
    /// boundary get a proxy to one instance rather than a copy.
    /// </summary>
    public class VoucherItem : MarshalByRefObject
    {

        #region --- private field
        private string fieldName;
        private string fieldDisplayName;
        private bool isPublish;
        /// <summary>
        /// These two fields are protected, so derived classes can read or change the item and data
        /// types directly.
        /// </summary>
        protected VoucherItemTypeEnum voucherItemType;
        protected DataTypeEnum itemType;
        private string itemID;
        private string tableName;
        private string columnName;
        private string projectNo;
        private string rowauthboid, rowauthcontrol;
        /// <summary>
        /// Holds the language ids in the order of the node's texts/text children, while languages
        /// maps each id to its caption.
        /// </summary>
        private System.Collections.ArrayList languageID;
        private System.Collections.Hashtable languages;
        private System.Collections.ArrayList valueChangeScriptsList;
        private System.Collections.ArrayList loadChangeScriptsList;
        private int numpoint;
        private string name;
        private string dataType;
        private string enumType;
        private bool isNecessary;
        private bool isPersistent;
        private bool isShow_Browser;
        private bool isShow_New;
        private bool isShow_Modify;
        private bool isShow_Change;
        private bool canForList;
        private bool canForFilter;
        private string archiveSource;
        private string enumValue;
        private AccessModeEnum access_New;
        private AccessModeEnum access_Modify;
        private AccessModeEnum access_Change;
        private int maxLength;
        private int bitNumber;
        private int ctrlType;
        private string defaultValue;
        private string initMethodName;
        private string changeMethodName;
        private string validateMethodName;
        private int _MaxShowLen;
        /// <summary>
        /// The min and max bounds are kept as raw strings, and no parsing or comparison of them
        /// happens in this class.
        /// </summary>
        private string _MinValue;
        private string _MaxValue;
        private string _Format;
        private bool _CanBeZero;
        private UniqueType unique;
        #endregion

        #region --- public property
        public string FieldName
        {
            get
            {
                return fieldName;
            }
        }
        public string FieldDisplayName
        {
            get
            {
                return fieldDisplayName;
            }
        }
        public bool IsPublish
        {
            get
            {
                return isPublish;
            }
            set
            {
                isPublish = value;
            }
        }
        public VoucherItemTypeEnum VoucherItemType
        {
            get
            {
                return voucherItemType;
            }
        }
        public DataTypeEnum ItemType
        {
            get
            {
                return itemType;
            }
        }
        public string ItemID
        {
            get
            {
                return itemID;
            }
        }
        public string TableName
        {
            get
            {
                return tableName;
            }
        }
        public string ColumnName
        {
            get
            {
                return columnName;
            }
            set
            {
                columnName = value;
            }
        }
        public string ProjectNo
        {
            get
            {
                return projectNo;
            }
        }
        public string RowAuthBoID
        {
            get
            {
                return rowauthboid;
            }
        }
        public string RowAuthControl
        {
            get
            {
                return rowauthcontrol;
            }
        }
        /// <summary>
        /// This starts true for every new item, and nothing in this class resets it, so it changes
        /// only through the setter.
        /// </summary>
        private bool _hasValueChanged = true;
        public bool HasValueChanged
        {
            get
            {
                return _hasValueChanged;
            }
            set
            {
                _hasValueChanged = value;
            }
        }
        public System.Collections.ArrayList LanguageID
        {
            get
            {
                return languageID;
            }
        }
        public System.Collections.Hashtable Languages
        {
            get
            {
                return languages;
            }
        }
        public System.Collections.ArrayList ValueChangeScriptsList
        {
            get
            {
                return valueChangeScriptsList;
            }
        }
        public System.Collections.ArrayList LoadChangeScriptsList
        {
            get
            {
                return loadChangeScriptsList;
            }
        }
        /// <summary>
        /// A stored 0 is reported as 2 decimal places; the second constructor, for instance, never
        /// sets numpoint, so it stays 0. Any other stored value, including a negative one, is
        /// returned unchanged.
        /// </summary>
        public int NumPoint
        {
            get
            {
                if (numpoint == 0)
                    return 2;
                else
                    return numpoint;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
        }
        public string DataType
        {
            get
            {
                return dataType;
            }
        }
        public string EnumType
        {
            get
            {
                return enumType;
            }
        }
        public bool IsNecessary
        {
            get
            {
                return isNecessary;
            }
        }
        public bool IsPersistent
        {
            get
            {
                return isPersistent;
            }
        }
        public bool IsShow_Browser
        {
            get
            {
                return isShow_Browser;
            }
        }
        public bool IsShow_New
        {
            get
            {
                return isShow_New;
            }
        }
        public bool IsShow_Modify
        {
            get
            {
                return isShow_Modify;
            }
        }
        public bool IsShow_Change
        {
            get
            {
                return isShow_Change;
            }
        }
        public bool CanForList
        {
            get
            {
                return canForList;
            }
        }
        public bool CanForFilter
        {
            get
            {
                return canForFilter;
            }
        }
        public string ArchiveSource
        {
            get
            {
                return archiveSource;
            }
        }
        public string EnumValue
        {
            get
            {
                return enumValue;
            }
        }
        public AccessModeEnum Access_New
        {
            get
            {
                return access_New;
            }
        }
        public AccessModeEnum Access_Modify
        {
            get
            {
                return access_Modify;
            }
        }
        public AccessModeEnum Access_Change
        {
            get
            {
                return access_Change;
            }
        }
        /// <summary>
        /// A stored 0 reads back as 100, so setting MaxLength to 0 makes the getter return 100
        /// rather than 0.
        /// </summary>
        public int MaxLength
        {
            get
            {
                if (maxLength == 0)
                    return 100;
                else
                    return maxLength;
            }
            set
            {
                maxLength = value;
            }
        }
        public int BitNumber
        {
            get
            {
                return bitNumber;
            }
        }
        public int CtrlType
        {
            get
            {
                return ctrlType;
            }
        }
        public string DefaultValue
        {
            get
            {
                return defaultValue;
            }
        }
        public string InitMethodName
        {
            get
            {
                return initMethodName;
            }
        }
        public string ChangeMethodName
        {
            get
            {
                return changeMethodName;
            }
        }
        public string ValidateMethodName
        {
            get
            {
                return validateMethodName;
            }
        }
        public int MaxShowLen
        {
            get
            {
                return _MaxShowLen;
            }
        }
        public string MinValue
        {
            get
            {
                return _MinValue;
            }
        }
        public string MaxValue
        {
            get
            {
                return _MaxValue;
            }
        }
        public string Format
        {
            get
            {
                return _Format;
            }
        }
        public bool CanBeZero
        {
            get
            {
                return _CanBeZero;
            }
        }
        /// <summary>
        /// This is true whenever DefaultValue is not exactly string.Empty, so a null value, as the
        /// second constructor leaves it, also counts as having a default.
        /// </summary>
        public bool HasDefaultValue
        {
            get
            {
                return DefaultValue != string.Empty;
            }
        }
        /// <summary>
        /// Gives true only for UniqueInTable; every other UniqueType value, including any undefined
        /// number cast from the unique attribute, gives false.
        /// </summary>
        public bool Unique
        {
            get
            {
                if (unique == UniqueType.UniqueInTable)
                    return true;
                else
                    return false;
            }
        }
        public UniqueType UniqueType
        {
            get
            {
                return unique;
            }
        }
        #endregion

        /// <summary>
        /// Fills every field from the node except the display and access settings, which are fixed
        /// to shown and read-write, and the three method names, which are set to empty strings
        /// regardless of the node.
        /// </summary>
        public VoucherItem(System.Xml.XmlNode node)
        {
            fieldName = AttributeHelper.GetStrAttrValue(node, "fieldname");
            fieldDisplayName = XmlHelper.GetXmlNodeAttribute(node, "carditemname");
            isPublish = XmlHelper.IsPublish(node);
            itemID = XmlHelper.GetXmlNodeAttribute(node, "attributeid");
            voucherItemType = AttributeHelper.GetVoucherItemType(node);
            itemType = XmlHelper.GetPhicTableFieldType(node);
            tableName = XmlHelper.GetXmlNodeAttribute(node, "tablename");
            // ColumnName starts equal to fieldname and stays that way unless the public setter
            // later changes it.
            columnName = fieldName;
            projectNo = AttributeHelper.GetStrAttrValue(node, "projectid");
            rowauthboid = AttributeHelper.GetStrAttrValue(node, "rowauthboid");
            rowauthcontrol = AttributeHelper.GetStrAttrValue(node, "rowauthcontrol");
            name = AttributeHelper.GetStrAttrValue(node, "cardformula1");
            dataType = AttributeHelper.GetStrAttrValue(node, "voucheritemtype");
            isNecessary = AttributeHelper.GetBoolAttrValue(node, "isnull", false);
            // The voucheritemtype attribute is read here as an int, while dataType keeps its raw
            // string. The item is persistent unless that int is 2 or 18.
            isPersistent = !(AttributeHelper.GetIntAttrValue(node, "voucheritemtype") == 2
                || AttributeHelper.GetIntAttrValue(node, "voucheritemtype") == 18);
            // List and filter use are always enabled for items built from XML.
            canForFilter = true;
            canForList = true;
            maxLength = AttributeHelper.GetIntAttrValue(node, "maxlength");
            _MaxShowLen = AttributeHelper.GetIntAttrValue(node, "maxshowlen");
            numpoint = AttributeHelper.GetIntAttrValue(node, "numpoint");
            bitNumber = AttributeHelper.GetIntAttrValue(node, "bitnumber");
            ctrlType = AttributeHelper.GetIntAttrValue(node, "refertype");
            // The value is cast without a range check, so any integer in the attribute becomes a
            // UniqueType value.
            unique = (UniqueType)AttributeHelper.GetIntAttrValue(node, "unique");

            // The vdefaultvalue attribute is used only when usedefaultvalue is set. Otherwise
            // DefaultValue is string.Empty, and HasDefaultValue reports false.
            bool bb = AttributeHelper.GetBoolAttrValue(node, "usedefaultvalue");
            if (bb)
            {
                defaultValue = AttributeHelper.GetStrAttrValue(node, "vdefaultvalue");
            }
            else
            {
                defaultValue = string.Empty;
            }
            enumValue = AttributeHelper.GetStrAttrValue(node, "enumtypestring");
            enumType = AttributeHelper.GetStrAttrValue(node, "enumtype");
            archiveSource = AttributeHelper.GetStrAttrValue(node, "archivesource");
            _Format = AttributeHelper.GetStrAttrValue(node, "formatdata");
            access_Change = AccessModeEnum.ReadWrite;
            access_New = AccessModeEnum.ReadWrite;
            access_Modify = AccessModeEnum.ReadWrite;
            isShow_New = true;
            isShow_Browser = true;
            isShow_Modify = true;
            isShow_Change = true;
            initMethodName = string.Empty;
            changeMethodName = string.Empty;
            validateMethodName = string.Empty;
            _MinValue = AttributeHelper.GetStrAttrValue(node, "minvalue");
            _MaxValue = AttributeHelper.GetStrAttrValue(node, "maxvalue");
            // Zero is allowed unless the attribute text is exactly "0", so any other text gives
            // true.
            _CanBeZero = AttributeHelper.GetStrAttrValue(node, "bzeroallowable") == "0" ? false : true;

            // 多语言消息.
            languageID = new System.Collections.ArrayList();
            languages = new System.Collections.Hashtable();

            // Each texts/text child adds its languageid to LanguageID and its id-to-value pair to
            // Languages. Hashtable.Add throws ArgumentException if two children share a
            // languageid, which aborts construction.
            XmlNodeList nodelist = node.SelectNodes("texts/text");
            foreach (XmlNode n in nodelist)
            {
                string id = XmlHelper.GetXmlNodeAttribute(n, "languageid");
                string text = XmlHelper.GetXmlNodeAttribute(n, "value");
                languageID.Add(id);
                languages.Add(id, text);
            }
            valueChangeScriptsList = new ArrayList();

            // Script content attributes are collected in document order. SelectNodes returns an
            // empty list when nothing matches, so a node without scripts yields empty lists rather
            // than null.
            XmlNodeList valuechangenodelist = node.SelectNodes("scripts/valuechangescripts/script");
            foreach (XmlNode n in valuechangenodelist)
            {
                valueChangeScriptsList.Add(XmlHelper.GetXmlNodeAttribute(n, "content"));
            }
            loadChangeScriptsList = new ArrayList();
            XmlNodeList loadchangenodelist = node.SelectNodes("scripts/loadchangescripts/script");
            foreach (XmlNode n in loadchangenodelist)
            {
                loadChangeScriptsList.Add(XmlHelper.GetXmlNodeAttribute(n, "content"));
            }
        }

        /// <summary>
        /// Builds an item without XML. ItemID is a fresh GUID on each call, and dataType is the
        /// enum's integer as text. Everything else stays at its default: ints read 0, bools false,
        /// and strings and the language and script collections null.
        /// </summary>
        public VoucherItem(string columnName, string fieldName, string feildDisplayName,
            bool ispublish, DataTypeEnum itemType, VoucherItemTypeEnum voucheritemType,
            string tableName, string projectNo)
        {
            this.fieldName = fieldName; fieldDisplayName = feildDisplayName;
            isPublish = ispublish; itemID = Guid.NewGuid().ToString();
            this.itemType = itemType;
            // voucherItemType is not copied from the argument but mapped back through
            // AttributeHelper from its integer value.
            voucherItemType = AttributeHelper.GetVoucherItemType(Convert.ToInt32(voucheritemType));
            dataType = Convert.ToInt32(voucheritemType).ToString();
            this.tableName = tableName; this.columnName = columnName;
            this.projectNo = projectNo;
        }
        /// <summary>
        /// The key "ZH-CN" is matched with Hashtable's default case-sensitive comparison. A missing
        /// key, a null caption, or a null table (as after the second constructor) each give an
        /// empty string.
        /// </summary>
        public string GetZHCNValue()
        {
            if (Languages == null)
                return "";
            if (Languages.Contains("ZH-CN") && Languages["ZH-CN"] != null)
            {
                return Languages["ZH-CN"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Performs the same lookup as GetZHCNValue, using the "ZH-TW" key.
        /// </summary>
        public string GetZHTWValue()
        {
            if (Languages == null)
                return "";
            if (Languages.Contains("ZH-TW") && Languages["ZH-TW"] != null)
                return Languages["ZH-TW"].ToString();
            return "";
        }

        /// <summary>
        /// Performs the same lookup as GetZHCNValue, using the "EN-US" key.
        /// </summary>
        public string GetENUSValue()
        {
            if (Languages == null)
                return "";
            if (Languages.Contains("EN-US") && Languages["EN-US"] != null)
                return Languages["EN-US"].ToString();
            return "";
        }
    }
}
