using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// 读取多种档案资料的接口，用于基础档案的存取称为档案访问层
	/// </summary>
	public interface IReference
	{
    //得到以此缓存索引key 的所有档案记录
    ArrayList GetMatchedItems(string cKey, QueryCondition condition);

    //得到以此缓存索引key, 并且代码值与text相同的一个档案记录.
    //比如执行GetCodeName("Ware", "-01")这句话就得到代码为6201的仓库记录
    //CodeName的资料可以参考数据库中辅助档案CodeName表的资料。
    CodeName GetCodeName(string cKey, string text);
  }
}
