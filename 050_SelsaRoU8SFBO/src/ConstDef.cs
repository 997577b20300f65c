/*
 * Holds shared constants; the private constructor prevents instances, so members are read as
 * ConstDef.Name.
 */
namespace SelsaRo.U8.SF.BO
{
	/// <summary>
    /// ConstDef   
	/// </summary>
	public class ConstDef
	{
        #region 常量，在调整常量值时，请考虑常量与常量之间的关系. 修改常量名称，撤销常量请慎重

       
        /// <summary>
        /// 新的版本号自动增加量
        /// </summary>
        public const int NewStdPRoutingVersionIncrement = 10;

		#endregion //常量

		private ConstDef()
		{
		}
	}
}
