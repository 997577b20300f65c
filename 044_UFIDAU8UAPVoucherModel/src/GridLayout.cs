/*
 * A plain data holder for one grid layout in the toolbox. It pairs the layout id and owning entity
 * id with two XML strings: the stored layout and a new one kept alongside it. No logic links the
 * fields; each property just stores what is set, and all of them start null.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 工具箱表格布局
    /// </summary>
    public class GridLayout
    {
        private string _gridLayoutID;
        /// <summary>
        /// 表格布局ID
        /// </summary>
        public string GridLayoutID
        {
            set { _gridLayoutID = value; }
            get { return _gridLayoutID; }
        }

        private string _layoutXml;
        /// <summary>
        /// 布局XML
        /// </summary>
        public string LayoutXml
        {
            set { _layoutXml = value; }
            get { return _layoutXml; }
        }

        private string _newLayoutXml;
        /// <summary>
        /// 新布局XML
        /// </summary>
        public string NewLayoutXml
        {   
            get { return _newLayoutXml; }
            set { _newLayoutXml = value; }
        }

        private string _entityID;
        /// <summary>
        /// 实体ID
        /// </summary>
        public string EntityID
        {
            set { _entityID = value; }
            get { return _entityID; }
        }
    }
}
