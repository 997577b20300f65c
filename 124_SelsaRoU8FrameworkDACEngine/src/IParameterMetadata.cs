namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>The metadata of a parameter of an SQL unit.</summary>
	internal interface IParameterMetadata
	{
	}
}
