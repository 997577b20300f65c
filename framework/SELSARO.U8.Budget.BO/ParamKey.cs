// Keys of the objects a permission query names (type of SELSARO.U8.Budget.BO, missing from part 096;
// written from its callers, which use the names as keys of the query's hash table).
namespace SELSARO.U8.Budget.BO
{
	public enum ParamKey
	{
		Form,
		Organ,
		Item
	}
}
