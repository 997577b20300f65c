/*
 * Thirteen module permission kinds, numbered 0 to 12 from Query through Alert.
 */
namespace SelsaRo.U8.EX.Common
{
	public enum ModuleAuthType
	{
		Query = 0,
		Edit = 1,
		Audit = 2,
		UnAudit = 3,
		Close = 4,
		Open = 5,
		Lock = 6,
		UnLock = 7,
		Alter = 8,
		Produce = 9,
		Forcast = 10,
		Stockup = 11,
        Alert = 12,
    }
}
