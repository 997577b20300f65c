/*
 * Bundles a source row view, a destination row and a field mapping table into one argument object.
 * sourceId reads the source row's id column as an int and falls back to -2 when that lookup throws
 * ArgumentException.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface;

namespace SelsaRo.U8.EX.Client
{
    /// <summary>
    /// 生单表体参照行事件参数
    /// </summary>
    public class ReferRowArgs
    {
        private UFDataRowView _sourceRow;
        /// <summary>
        /// 源对象数据行
        /// </summary>
        public UFDataRowView SourceRow
        {
            get { return _sourceRow; }
            set { _sourceRow = value; }
        }
        private UFDataRow _destRow;
        /// <summary>
        /// 目标对象数据行
        /// </summary>
        public UFDataRow DestRow
        {
            get { return _destRow; }
            set { _destRow = value; }
        }

        public int sourceId
        {
            get
            {
                // 记录号
                try
                {
                    return Convert.ToInt32(_sourceRow["id"]);
                }
                catch (System.ArgumentException e)// 源数据中可能不含有 id 列
                {
                    System.Diagnostics.Debug.WriteLine(e.Message);
                    // Callers must treat -2 as "no id available" rather than as a record number.
                    return -2;
                }
            }
        }

        /// <summary>
        /// Stays null until a caller assigns it, and entries are untyped, so readers must cast
        /// them.
        /// </summary>
        private Hashtable _detailFieldMapping;
        /// <summary>
        /// 属性字段名和 KeyCode的对照表
        /// </summary>
        public Hashtable DetailFieldMapping
        {
            get { return _detailFieldMapping; }
            set { _detailFieldMapping = value; }
        }
    }
}
