using System;
using System.Data;
using System.ComponentModel;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using static SELSARO.SYDAFEN.SystemFramework.Application;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary>
    /// 与角色表对应的数据结构
    /// </summary>
    [DesignerCategory("Code")]
    [Serializable]
    public class RoleData : DataBase
    {
        #region 角色表常量
        /// <summary>
        /// 角色表名字
        /// </summary>
        public const string ROLE_TABLE = "RoleInfo"; 
        /// <summary>
        /// 角色ID
        /// </summary>
        public const string ROLE_ID = "RoleID";
        /// <summary>
        /// 角色编码
        /// </summary>
        public const string ROLE_CODE = "RoleCode";
        /// <summary>
        /// 角色名称
        /// </summary>
        public const string ROLE_NAME = "RoleName";
        /// <summary>
        /// 属性
        /// </summary>
        public const string ATTRIBUTE = "RoleAttr";
        /// <summary>
        /// 状态
        /// </summary>
        public const string STATE = "RoleState";
        /// <summary>
        /// 备注
        /// </summary>
        public const string DESC = "RoleMemo";
        /// <summary>
        /// 类型
        /// </summary>
        public const string TYPE = "RoleType";
        #endregion
        /// <summary>
        /// Contructor of RoleData.
        /// Class RoleData is constructed with an empty table <see cref="ROLE_TABLE"/>
        /// </summary>
        public RoleData()
        {
            // Every instance built this way starts with an empty RoleInfo table, so callers can
            // add rows without creating the schema themselves.
            BuildRoleTable();
        }
        /// <summary>
        /// Deserialization path: BuildRoleTable is not called here, so RoleInfo exists afterwards
        /// only if the base constructor restores it from info.
        /// </summary>
        public RoleData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// Column names come from the constants above. Code that reads rows uses the same
        /// constants, so renaming one changes the schema for every caller.
        /// </summary>
        private void BuildRoleTable()
        {
            //RoleTable
            //RoleID		角色 ID
            //RoleCode		角色编码
            //RoleName		角色名称
            //RoleAttr		角色属性
            //RoleType		角色类型
            //RoleState		角色状态
            //RoleMemo		备注

            DataTable roleTable = new DataTable(ROLE_TABLE);
            DataColumn column;
            DataColumnCollection columns  = roleTable.Columns;

            //角色 ID
            column = columns.Add(ROLE_ID, typeof(int));
            // With the default seed 0 and step 1, rows added without a RoleID get 0, 1, 2 and so
            // on, in insertion order.
            column.AutoIncrement = true;
            // As primary key, RoleID must be unique and non-null. Adding a row that repeats an
            // existing ID throws a ConstraintException.
            roleTable.PrimaryKey = new DataColumn[] {column};

            //角色编码
            column = columns.Add(ROLE_CODE, typeof(string));

            //角色名称
            column = columns.Add(ROLE_NAME, typeof(string));

            //角色属性
            column = columns.Add(ATTRIBUTE, typeof(string));

            //角色类型
            column = columns.Add(TYPE, typeof(string));

            //角色状态
            column = columns.Add(STATE, typeof(string));

            //备注
            column = columns.Add(DESC, typeof(string));
            
            Tables.Add(roleTable);
        }
    }
}
