/*
 * Plain holder for one chosen reference: the reference object, the ID of the BaseInfo attribute it
 * is reached through, and the returned field's ID and display name. RefPropertyForm sets all four
 * together when OK is accepted.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 参照属性信息
    /// </summary>
    public class RefInfoProperty
    {
        
        #region 属性

        // 参照对象
        private RefInfo _refInfo;
        public RefInfo RefInfo
        {
            get { return _refInfo; }
            set { _refInfo = value; }
        }
        // 实体属性的实体ID
        private string _refAttribute;
        public string RefAttribute
        {
            get { return _refAttribute; }
            set { _refAttribute = value; }
        }
        // 参照对象返回的属性ID
        private string _refRetField;
        public string RefRetField
        {
            get { return _refRetField; }
            set { _refRetField = value; }
        }
        // 参照对象返回的字段名称
        private string _refRetFieldName;
        public string RefRetFieldName
        {
            get { return _refRetFieldName; }
            set { _refRetFieldName = value; }
        }
        #endregion
    }
}
