using System;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>Converts the values of the parameter types it declares ("Handler.Type").</summary>
	public interface IAPIParameterHandler
	{
		bool BeSupport(Type fromType, Type toType);

		Type GetType(string typeName);

		object ConvertTo(object paramValue, Type toType);

		object NewInstance(string typeInfo);
	}
}
