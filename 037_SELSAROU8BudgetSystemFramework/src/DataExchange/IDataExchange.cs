/*
 * Contract for a data-exchange handler that identifies itself, gives its condition, and exports or
 * imports a DataExchange.
 */
namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
	/// <summary>
	/// DataExchange的摘要说明。
	/// </summary>
	public interface IDataExchange
	{
		string GetId()  ;
		string GetName()  ;
		Condition GetCondition();
		DataExchange Export(DataExchange objDataExchange)  ;
		void Import(DataExchange objDataExchange)  ;
	}
}
