/*
 * Plain data holder that pairs a metadata object's project ID, project layer and development order
 * with the XML text of its attributes. It has no behaviour beyond storing what callers set.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// Fields start as null or zero, and nothing here checks that the values agree with each other.
    /// </summary>
    public class VoucherExpandMeta
    {
        /// <总结>
        /// ProjectID属性返回和设置可以唯一确定该元数据对象的项目ID。
        /// </总结>
        private string _projectID;
        public string ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        /// <总结>
        /// ProjectOrder属性返回和设置该元数据对象的项目层次。
        /// </总结>
        private int _projectOrder;
        public int ProjectOrder
        {
            get { return _projectOrder; }
            set { _projectOrder = value; }
        }

        /// <总结>
        /// Order属性返回和设置该元数据对象的开发序列号。
        /// </总结>
        private int _Order;
        public int Order
        {
            get { return _Order; }
            set { _Order = value; }
        }

        /// <总结>
        /// MetaXml属性返回和设置该元数据对象属性的XML字符串。
        /// </总结>
        private string _metaXml;
        public string MetaXml
        {
            get { return _metaXml; }
            set { _metaXml = value; }
        }
    }
}
