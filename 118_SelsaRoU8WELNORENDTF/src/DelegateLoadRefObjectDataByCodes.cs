namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 用于带出参照对象的关联信息
    /// </summary>
    /// <param name="codes">目前以键值为Code</param>
    internal delegate void DelegateLoadRefObjectDataByCodes(string[] codes);

}
