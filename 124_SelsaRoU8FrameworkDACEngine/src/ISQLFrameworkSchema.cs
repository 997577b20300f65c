namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>The unit schemas of an SQL framework.</summary>
	public interface ISQLFrameworkSchema
	{
	}
}
