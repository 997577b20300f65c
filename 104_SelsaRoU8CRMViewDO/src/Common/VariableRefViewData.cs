using System;
using System.Collections;

using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Common
{
    /// <summary>
    /// 实体视图:视图类。
    /// </summary>
    [Serializable]
    public class VariableRefViewData
    {
     
        #region 类变量

        /// <summary>
        /// 变量名称
        /// </summary>
        private string name;
        /// <summary>
        /// 数据类型
        /// </summary>
        private string dataType;
        /// <summary>
        /// 操作类型
        /// </summary>
        private string operateType;
        /// <summary>
        /// 变量值
        /// </summary>
        private ArrayList value;
        
        #endregion

        /// <summary>
        /// 全局变量类
        /// </summary>
        public VariableRefViewData()
		{
		}

        #region 类属性

        /// <summary>
        /// 获取或设置变量名称
        /// </summary>
        public string Name
        {
            // Name, DataType and OperateType are plain strings with no checks, and each stays null
            // until set.
            set { name = value; }
            get { return name; }

        }
        /// <summary>
        /// 获取或设置数据类型
        /// </summary>
        public string DataType
        {
            set { dataType = value; }
            get { return dataType; }
        }
        /// <summary>
        /// 获取或设置操作类型
        /// </summary>
        public string OperateType
        {
            set { operateType = value; }
            get { return operateType; }
        }
        /// <summary>
        /// 获取或设置变量值
        /// </summary>
        public ArrayList Value
        {
            // Value is assigned by reference and is never created on demand, so it stays null
            // until set. Changes made to the list after assignment show through this property.
            set { this.value = value; }
            get { return this.value; }
        }
        #endregion
    }
}
