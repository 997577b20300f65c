/*
 * Holds one archive column's description: its code, name, column kind, data type, length, order
 * and precision. Each is a plain stored value with no checks. Its only behavior is GetXml, which
 * serializes the column by borrowing ArchiveColumnCollection's XML writer and then strips the
 * collection wrapper.
 */
using System;

using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 归档列
    /// </summary>
    public class ArchiveColumn
    {
        private string mColumnCode;
        private string mColumnName;
        /// <summary>
        /// Type reads and writes this field, and DataType reads and writes mDataType; until they
        /// are set, both hold their enum's zero value.
        /// </summary>
        private BGEnum.ColumnType eColumnType;
        private BGEnum.ColumnDataType mDataType;
        private int mDataLength;
        private int iOrder;
        private int iPrecision;
        public ArchiveColumn()
        {
        }

        #region 属性
        /// <summary>
        /// 归档列编码
        /// </summary>
        public string ColumnCode
        {
            get { return mColumnCode; }
            set { mColumnCode = value; }
        }
        /// <summary>
        /// 归档列名
        /// </summary>
        public string ColumnName
        {
            get { return mColumnName; }
            set { mColumnName = value; }
        }
        /// <summary>
        /// 归档列类型
        /// </summary>

        public BGEnum.ColumnType Type
        {
            get { return eColumnType; }
            set { eColumnType = value; }
        }
        /// <summary>
        /// 归档列数据类型
        /// </summary>

        public BGEnum.ColumnDataType DataType
        {
            get { return mDataType; }
            set { mDataType = value; }
        }
        /// <summary>
        /// 归档列数据长度
        /// </summary>
        public int DataLength
        {
            get { return mDataLength; }
            set { mDataLength = value; }
        }
        /// <summary>
        /// 列序
        /// </summary>
        public int Order
        {
            get { return iOrder; }
            set { iOrder = value; }
        }
        /// <summary>
        /// 精度
        /// </summary>
        public int Precision
        {
            get { return iPrecision; }
            set { iPrecision = value; }
        }
        #endregion

        /// <summary>
        /// 文件XML化
        /// </summary>
        public string GetXml()
        {
            // A throwaway one-item collection lets the column reuse the collection's serializer
            // instead of writing its own XML.
            ArchiveColumnCollection archivecolumns = new ArchiveColumnCollection();
            archivecolumns.Add(this);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(archivecolumns.GetXml().ToString());
            // InnerXml of the collection's root is the markup of its children, so the result is
            // this column's own element without the surrounding collection element.
            return doc.DocumentElement.InnerXml;
        }
    }    
    
}
