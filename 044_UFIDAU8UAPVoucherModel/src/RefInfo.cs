namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 参照对象：基础资料类型实体属性所参照的业务实体。
    /// </summary>
    public class RefInfo
    {
        /// <summary>参照对象的编号。</summary>
        public string RefID { get; set; }

        /// <summary>参照对象的名称。</summary>
        public string RefName { get; set; }

        /// <summary>参照对象所对应的业务实体编号。</summary>
        public string RefEntityID { get; set; }
    }
}
