namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>An SQL unit: one statement of an SQL framework.</summary>
	public interface ISQLUnit
	{
	}
}
