namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>Which accessor of a property an assertion is raised in.</summary>
	internal enum PropertyAccessor
	{
		Get,
		Set,
	}
}
