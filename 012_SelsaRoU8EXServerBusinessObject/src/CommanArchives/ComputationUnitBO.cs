/*
 * Binds the common archive base to the "computationunit" archive; DefaultObject stays null, so
 * GetDefault and GetArchive(string) return null here.
 */
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
	/// <summary>
    /// 计量单位档案业务对象类
	/// </summary>
	public class ComputationUnitBO : CommonArchiveBOBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ComputationUnitBO(LoginService login): base(login)
		{
		}

        protected override string GetArchiveName()
        {
            return "computationunit";
        }
	}

    class ComputationUnitItem : ArchiveItem
    {
        public ComputationUnitItem(string code,string name):base(code, name)
        { 
        }
    }
}
