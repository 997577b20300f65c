namespace SelsaRo.U8.Business.Interface
{
	/// <summary>How a concrete adapter is made: a COM class by ProgId, or a .NET type by name.</summary>
	public enum AdapterType
	{
		Com,
		Dotnet
	}
}
