using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>A registered business API: its parameters, the method it calls on its adapter's business object, and the call.</summary>
	public interface IBizAPI
	{
		IAPIParameters Parameters { get; }

		string Name { get; }

		string MethodName { get; set; }

		string Description { get; }

		IBizAdapter Adapter { get; }

		void SetParameterValue(string paramName, object objValue);

		object GetParameterValue(string paramName);

		object Execute(object login, [Optional] object conn, [Optional] bool isIndependenceTransaction);
	}
}
