/*
 * Describes one edit to a field in a voucher body row: the property name, the row, the section,
 * the old and new values, and the dataset the row lives in. Two flags, GetNewPrice and IsCopyRow,
 * travel with the edit.
 */
using System;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// 单据表体属性发生修改时触发的事件的参数
    /// </summary>
    [Serializable]
    public class DetailPropertyChangedArgs
    {
        #region Filed

        private string _section;
        private string _PropertyName;
        private int _row;
        private object _CurrentValue;
        private object _NewValue;
        private UFDataSet _data;
        private bool _iscopyrow;
        /// <summary>
        /// This starts true, unlike IsCopyRow which starts false, so GetNewPrice reads true unless
        /// a caller sets it to false.
        /// </summary>
        private bool _getNewPrice = true;
        #endregion

        #region Define
        /// <summary>
        /// Neither constructor takes the old value, so CurrentValue stays null until it is
        /// assigned.
        /// </summary>
        public DetailPropertyChangedArgs(string PropertyName,int row, string section, object NewValue, UFDataSet Data)
        {
            this._PropertyName = PropertyName;
            this._row = row;
            this._NewValue = NewValue;
            this._data = Data;
            this._section = section;
        }

        /// <summary>
        /// This matches the five-argument form but leaves Section null.
        /// </summary>
        public DetailPropertyChangedArgs(string PropertyName, int row, object NewValue, UFDataSet Data)
        {
            this._PropertyName = PropertyName;
            this._row = row;
            this._NewValue = NewValue;
            this._data = Data;
        }
        #endregion
        /// <summary>
        /// Row is 0 and every reference is null here. GetNewPrice is still true through its
        /// initializer.
        /// </summary>
        public DetailPropertyChangedArgs()
        { 
        
        }

        #region Property

        /// <summary>
        /// 区域
        /// </summary>
        public string Section
        {
            get { return _section; }
            set { _section = value; }
        }

        /// <summary>
        /// 属性名称
        /// </summary>
        public string PropertyName
        {
            get { return _PropertyName; }
            set { _PropertyName = value; }
        }

        /// <summary>
        /// 表体所在行
        /// </summary>
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        /// <summary>
        /// 属性原值
        /// </summary>
        public object CurrentValue
        {
            get { return _CurrentValue; }
            set { _CurrentValue = value; }
        }

        /// <summary>
        /// 属性被修改后的值
        /// </summary>
        public object NewValue
        {
            get { return _NewValue; }
            set { _NewValue = value; }
        }

        /// <summary>
        /// 数据集
        /// </summary>
        public UFDataSet Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public bool GetNewPrice
        {
            get { return _getNewPrice; }
            set { _getNewPrice = value; }
        }

        public bool IsCopyRow
        {
            get { return _iscopyrow; }
            set { _iscopyrow = value; }
        }
        #endregion
    }
}
