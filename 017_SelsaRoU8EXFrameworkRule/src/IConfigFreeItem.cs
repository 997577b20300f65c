namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 提供对物料是否有自由项的判断接口
    /// </summary>
    public interface IConfigFreeItem
    {
        /// <summary>
        /// 判断该物料是否有自由项
        /// </summary>
        bool IsConfigFreeItem(string invCode, int number);
    }
}
