/*
 * Relation codes between a firm and a sample table, starting at 1.
 */
namespace SELSARO.SYDAFEN.Common.Enum
{
	/// <summary>
	/// 企业和样表的关系，企业所属样表，企业下放样表,其他
	/// </summary>
	public enum FirmSampleRelationEnum
	{
		Owner = 1,
		Devolve = 2,
        Other = 3
	}
}
