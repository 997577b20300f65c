/*
 * Holds the settings for initialising a voucher in fields reached through plain get/set
 * properties: its name and VoucherType, the attribute names and fields used for code and name, a
 * data source, a number field, a primary key, numbering limits and a layout flag. No property
 * checks or converts its value. Fields not set keep their defaults: null strings, zero numbers and
 * false.
 */
using System;

namespace UFIDA.U8.UAP.Voucher.Model
{
    public class VoucherInitInfo
    {
        #region Fields
        string _name;
        VoucherType _type;
        /// <summary>
        /// Code and name each come as an attribute name plus a field, set and read independently.
        /// </summary>
        string _codeAttributeName;
        string _codeAttributeField;
        /// <summary>
        /// Spelled DataSrouce in both the field and the property, so callers must use that
        /// spelling.
        /// </summary>
        string _dataSrouce;
        string _numberField;
        string _primaryKey;
        /// <summary>
        /// The numbering limits are integers that start at zero when unset.
        /// </summary>
        int _maxNumberLevel;
        int _maxNumberLength;
        /// <summary>
        /// Stored as text, unlike the integer limits beside it; any parsing of this value happens
        /// outside this class.
        /// </summary>
        string _levelLength;
        string _nameAttributeName;
        string _nameAttributeField;
        /// <summary>
        /// False unless set, so a new instance asks for no layout to be created.
        /// </summary>
        bool _createLayout;
        #endregion
        #region Properties
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        public VoucherType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string CodeAttributeName
        {
            get { return this._codeAttributeName; }
            set { this._codeAttributeName = value; }
        }
        public string CodeAttributeField
        {
            get { return this._codeAttributeField; }
            set { this._codeAttributeField = value; }
        }
        public string DataSrouce
        {
            get { return this._dataSrouce; }
            set { this._dataSrouce = value; }
        }
        public string NumberField
        {
            get { return this._numberField; }
            set { this._numberField = value; }
        }
        public string PrimaryKey
        {
            get { return this._primaryKey; }
            set { this._primaryKey = value; }
        }
        public int MaxNumberLevel
        {
            get { return this._maxNumberLevel; }
            set { this._maxNumberLevel = value; }
        }
        public int MaxNumberLength
        {
            get { return this._maxNumberLength; }
            set { this._maxNumberLength = value; }
        }
        public string LevelLength
        {
            get { return this._levelLength; }
            set { this._levelLength = value; }
        }
        public string NameAttributeName
        {
            get { return this._nameAttributeName; }
            set { this._nameAttributeName = value; }
        }
        public string NameAttributeField
        {
            get { return this._nameAttributeField; }
            set { this._nameAttributeField = value; }
        }
        public bool CreateLayout
        {
            get { return this._createLayout; }
            set { this._createLayout = value; }
        }
        #endregion
    }
}
