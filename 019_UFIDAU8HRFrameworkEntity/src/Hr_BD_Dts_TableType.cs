using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///Hr_BD_Dts_TableType ManagedClass
    /// </summary>
    public class Hr_BD_Dts_TableType : EntityManaged
    {
        /// <summary>
        /// 表类型 for TableTypeID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem TableTypeID
        {
            get
            {
                // This is the table type id that the settings below describe.
                return Items["TableTypeID"];
            }
        }

        /// <summary>
        /// 批方式 for TranMode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem TranMode
        {
            get
            {
                // This is the batch transfer mode.
                return Items["TranMode"];
            }
        }

        /// <summary>
        /// 父表 for ParentTab
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem ParentTab
        {
            get
            {
                // The parent table, together with parentField, links child rows to their parent.
                return Items["ParentTab"];
            }
        }

        /// <summary>
        /// 序号字段 for RecField
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem RecField
        {
            get
            {
                // This column names the sequence-number field.
                return Items["RecField"];
            }
        }

        /// <summary>
        /// CheckBox字段标识 for FlagField
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem FlagField
        {
            get
            {
                // This column names the checkbox flag field.
                return Items["FlagField"];
            }
        }

        /// <summary>
        /// 父表字段 for parentField
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem parentField
        {
            get
            {
                return Items["parentField"];
            }
        }

        /// <summary>
        /// RefID for RefField
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem RefField
        {
            get
            {
                // This is the reference id field.
                return Items["RefField"];
            }
        }

        /// <summary>
        /// 根据Tab表名生成的类型 for TableType
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem TableType
        {
            get
            {
                return Items["TableType"];
            }
        }

        /// <summary>
        /// 表的数据SQL语句 for Tablesql
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem Tablesql
        {
            get
            {
                // This column holds SQL text that reads the table's data.
                return Items["Tablesql"];
            }
        }

        /// <summary>
        /// 数据校验SQL for Check_Dll_Name
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem Check_Dll_Name
        {
            get
            {
                // Both this column and checkclsName name the data check. The column name contains
                // "Dll".
                return Items["Check_Dll_Name"];
            }
        }

        /// <summary>
        /// 数据校验SQL for checkclsName
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem checkclsName
        {
            get
            {
                return Items["checkclsName"];
            }
        }
    }
}
