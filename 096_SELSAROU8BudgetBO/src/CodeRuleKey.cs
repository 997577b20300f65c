/*
 * Gathers the string keys that name each kind of coded object; each value equals its constant's
 * name, such as "Item" and "Organ".
 */
using SELSARO.U8.Budget.SystemFramework;
using System.Security.Cryptography;


namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 编码规则的Key
	/// </summary>
	public class CodeRuleKey
	{
        public const string Item="Item";//    科目
        public const string ItemGroup = "ItemGroup";// 科目组
        public const string ItemType = "ItemType";// 科目类型
        public const string Organ="Organ";//      组织机构
        public const string Genre="Genre";//       数据分类
        public const string Hypothesis="Hypothesis";//  方案
	}
}
