namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>A parameter of an SQL unit: a control parameter of its template or a command parameter of its statement.</summary>
	internal enum ParameterType
	{
		ControlParameter,
		CommandParameter,
	}
}
