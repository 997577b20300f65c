/*
 * Holds one database's name and the lists of files the upgrade runs against it; both lists start
 * empty and the name starts as an empty string.
 */
using System.Collections;

namespace DBEnginSys
{
    /// <summary>
    /// 单个数据库执行实体
    /// </summary>
    public class Database
    {       
        /// <summary>
        /// sql文件集合
        /// </summary>
        public ArrayList SqlFiles
        {
            get
            {
                return this.sqlFiles;
            }
            set
            {
                this.sqlFiles = value;
            }
        }

        /// <summary>
        /// com文件集合
        /// </summary>
        public ArrayList ComList
        {
            get
            {
                return this.comList;
            }
            set
            {
                this.comList = value;
            }
        }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DBName
        {
            get
            {
                return this.dbName;
            }
            set
            {
                this.dbName = value;
            }
        }

        private ArrayList sqlFiles = new ArrayList();//sql文件集合
        private ArrayList comList = new ArrayList();//com文件集合
        private string dbName = "";//数据库名称
        public Database()
        {

        }


        /// <summary>
        /// Copies references only, so the new object shares the same ArrayList instances with db,
        /// and changes made through either object appear in both.
        /// </summary>
        public Database(Database db)
        {
            this.sqlFiles = db.SqlFiles;
            this.comList = db.ComList;
            this.dbName = db.DBName;
        }

    }
}
