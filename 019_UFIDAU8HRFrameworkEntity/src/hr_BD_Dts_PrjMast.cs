/*
 * Maps the items of one EntityManaged record onto read-only properties, so callers can write
 * entity.sqlText instead of indexing Items with a string. Each getter makes a fresh lookup on
 * every call, using a literal key spelled exactly like the property, and returns the EntityItem
 * found there. There are no setters, so these properties never replace an item. The class adds no
 * state, validation or ordering rules of its own.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 基础数据类，一个表对应一个基础数据类对象
	/// </summary>
	#region hr_BD_Dts_PrjMast
    public class hr_BD_Dts_PrjMast :  EntityManaged
	{ 
        /// <summary>
        /// prjID
        /// </summary>
        public  EntityItem prjID
        {
            // The key is a string literal, so renaming the property alone leaves the lookup
            // unchanged, while editing the literal changes which item is read.
            get { return this.Items["prjID"]; }
        }

        /// <summary>
        /// prjName
        /// </summary>
        public  EntityItem prjName
        {
            get { return this.Items["prjName"]; }
        }

        /// <summary>
        /// InputModel
        /// </summary>
        public  EntityItem InputModel
        {
            get { return this.Items["InputModel"]; }
        }

        /// <summary>
        /// connString
        /// </summary>
        public  EntityItem connString
        {
            // connString is returned as an EntityItem like every other field; this class neither
            // parses it nor opens anything with it.
            get { return this.Items["connString"]; }
        }

        /// <summary>
        /// DataSourceType
        /// </summary>
        public  EntityItem DataSourceType
        {
            get { return this.Items["DataSourceType"]; }
        }

        /// <summary>
        /// sqlText
        /// </summary>
        public  EntityItem sqlText
        {
            // sqlText, sqlType and wheresql are separate items, and nothing here combines them
            // into one statement.
            get { return this.Items["sqlText"]; }
        }

        /// <summary>
        /// sqlType
        /// </summary>
        public  EntityItem sqlType
        {
            get { return this.Items["sqlType"]; }
        }

        /// <summary>
        /// parentTab
        /// </summary>
        public  EntityItem parentTab
        {
            get { return this.Items["parentTab"]; }
        }

        /// <summary>
        /// RecField
        /// </summary>
        public  EntityItem RecField
        {
            get { return this.Items["RecField"]; }
        }

        /// <summary>
        /// FlagField
        /// </summary>
        public  EntityItem FlagField
        {
            get { return this.Items["FlagField"]; }
        }

        /// <summary>
        /// ParentField
        /// </summary>
        public  EntityItem ParentField
        {
            get { return this.Items["ParentField"]; }
        }

        /// <summary>
        /// RefField
        /// </summary>
        public  EntityItem RefField
        {
            get { return this.Items["RefField"]; }
        }

        /// <summary>
        /// RecClFs
        /// </summary>
        public  EntityItem RecClFs
        {
            get { return this.Items["RecClFs"]; }
        }

        /// <summary>
        /// FlagFieldClFs
        /// </summary>
        public  EntityItem FlagFieldClFs
        {
            get { return this.Items["FlagFieldClFs"]; }
        }

        /// <summary>
        /// TableTypeID
        /// </summary>
        public  EntityItem TableTypeID
        {
            // TableTypeID and iTableType are looked up under different keys, so they are distinct
            // items.
            get { return this.Items["TableTypeID"]; }
        }

        /// <summary>
        /// cTableCode
        /// </summary>
        public  EntityItem cTableCode
        {
            get { return this.Items["cTableCode"]; }
        }

        /// <summary>
        /// iTableType
        /// </summary>
        public  EntityItem iTableType
        {
            get { return this.Items["iTableType"]; }
        }

        /// <summary>
        /// wheresql
        /// </summary>
        public  EntityItem wheresql
        {
            get { return this.Items["wheresql"]; }
        }

        /// <summary>
        /// RecPXZd
        /// </summary>
        public  EntityItem RecPXZd
        {
            get { return this.Items["RecPXZd"]; }
        }

        /// <summary>
        /// FlagClZd
        /// </summary>
        public  EntityItem FlagClZd
        {
            get { return this.Items["FlagClZd"]; }
        }

        /// <summary>
        /// UserName
        /// </summary>
        public  EntityItem UserName
        {
            get { return this.Items["UserName"]; }
        }

        /// <summary>
        /// CreateTime
        /// </summary>
        public  EntityItem CreateTime
        {
            // CreateTime is read like the others; this class fills in or stamps no value.
            get { return this.Items["CreateTime"]; }
        }

    }
	#endregion
}
