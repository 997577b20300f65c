/*
 * Holds availability settings for each voucher mode. FunctionStates keeps a FunctionState for the
 * new, modify, navigate and approve modes plus an overall editing switch, and AttributeStates does
 * the same with AttributeState values for a field. Both are plain mutable holders with no
 * validation, and a consumer reads the entry that matches the current mode. Attribute subclasses
 * such as AttributeMaker overwrite these values in their constructors.
 */
using System.ComponentModel;
using UFIDA.U8.UAP.Attributes;


namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 功能状态
    /// </summary>
    public class FunctionStates
    {
        /// <summary>
        /// Every function mode starts Enabled and EditAbled starts true, so a new instance allows
        /// everything until changed.
        /// </summary>
        private FunctionState _newState = FunctionState.Enabled;
        /// <summary>
        /// 新增状态时功能状态
        /// </summary>
        public FunctionState NewState
        {
            get { return _newState; }
            set { _newState = value; }
        }

        private FunctionState _modifyState = FunctionState.Enabled;
        /// <summary>
        /// 修改状态时功能状态
        /// </summary>
        public FunctionState ModifyState
        {
            get { return _modifyState; }
            set { _modifyState = value; }
        }

        private FunctionState _navigateState = FunctionState.Enabled;
        /// <summary>
        /// 浏览状态时功能状态
        /// </summary>
        public FunctionState NavigateState
        {
            get { return _navigateState; }
            set { _navigateState = value; }
        }

        private FunctionState _approvekState = FunctionState.Enabled;
        /// <summary>
        /// 审单状态功能状态
        /// </summary>
        public FunctionState ApprovekState
        {
            get { return _approvekState; }
            set { _approvekState = value; }
        }
        private bool _editAbled = true;
        /// <summary>
        /// 是否启用编辑功能
        /// </summary>
        public bool EditAbled
        {
            get { return _editAbled; }
            set { _editAbled = value; }
        }
    }
    #region AttributeStates: 
    /// <summary>
    /// 属性状态
    /// </summary>
    public class AttributeStates
    {
        /// <summary>
        /// Attribute defaults differ from the function defaults in one place: navigate starts
        /// ReadOnly, while new, modify and approve start Enabled.
        /// </summary>
        private AttributeState _newState = AttributeState.Enabled;
        /// <summary>
        /// 新增状态
        /// </summary>
        public AttributeState NewState
        {
            get { return _newState; }
            set { _newState = value; }
        }

        private AttributeState _modifyState = AttributeState.Enabled;
        /// <summary>
        /// 修改状态
        /// </summary>
        public AttributeState ModifyState
        {
            get { return _modifyState; }
            set { _modifyState = value; }
        }

        private AttributeState _navigateState = AttributeState.ReadOnly;
        /// <summary>
        /// 浏览状态
        /// </summary>
        public AttributeState NavigateState
        {
            get { return _navigateState; }
            set { _navigateState = value; }
        }

        private AttributeState _approvekState = AttributeState.Enabled;
        /// <summary>
        /// 审单状态
        /// </summary>
        public AttributeState ApprovekState
        {
            get { return _approvekState; }
            set { _approvekState = value; }
        }
        /// <summary>
        /// EditAbled starts true; AttributeMaker sets it to false and also makes all four modes
        /// read-only.
        /// </summary>
        private bool _editAbled=true;
        /// <summary>
        /// 是否启用编辑功能
        /// </summary>
        public bool EditAbled
        {
            get { return _editAbled; }
            set { _editAbled = value; }
        }
    }
    #endregion
}
