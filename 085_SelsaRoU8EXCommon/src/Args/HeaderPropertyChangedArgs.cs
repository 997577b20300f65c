/*
 * Describes one edit to a voucher header field: the property name, its old and new values, an
 * optional section and the dataset the edit was made in. The constructors set the name, the new
 * value and the data, with or without the section.
 */
using System;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// 单据表头属性发生修改时触发的参数
    /// </summary>
    [Serializable]
   public class HeaderPropertyChangedArgs
    {
        #region Filed

        private string _propertyName;
        private object _currentValue;
        private object _newValue;
        /// <summary>
        /// Section is set only by the four-argument constructor or through the property.
        /// </summary>
        private string _section;
        private UFDataSet _data;
        #endregion

        #region Define
        /// <param name="PropertyName">修改的属性名称</param>
        /// <param name="NewValue">属性被修改后的值</param>
        /// <param name="Data">数据集</param>
        public HeaderPropertyChangedArgs(string PropertyName,  object NewValue, UFDataSet Data)
        {
            this._propertyName = PropertyName;
            this._newValue = NewValue;
            this._data = Data;
        }

        /// <summary>
        /// Here Section comes first, unlike the detail arguments, where it follows the row.
        /// </summary>
        public HeaderPropertyChangedArgs(string section, string PropertyName,  object NewValue, UFDataSet Data)
        {
            this._section = section;
            this._propertyName = PropertyName;
            this._newValue = NewValue;
            this._data = Data;
        }
        #endregion
        /// <summary>
        /// The parameterless form leaves every field null.
        /// </summary>
        public HeaderPropertyChangedArgs()
        { 
        
        }
        #region Property
        /// <summary>
        /// 属性名
        /// </summary>
        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }
        /// <summary>
        /// 属性原值
        /// </summary>
        public object CurrentValue
        {
            // No constructor sets the old value, so the code that raises the change must assign
            // CurrentValue if handlers need it.
            get { return _currentValue; }
            set { _currentValue = value; }
        }

        /// <summary>
        /// 属性被修改后的值
        /// </summary>
        public object NewValue
        {
            get { return _newValue; }
            set { _newValue = value; }
        }

        /// <summary>
        /// 区域
        /// </summary>
        public string Section
        {
            get { return _section; }
            set { _section = value; }
        }

        /// <summary>
        /// 数据集
        /// </summary>
        public UFDataSet Data
        {
            get { return _data; }
            set { _data = value; }
        }
        #endregion
    }

}
