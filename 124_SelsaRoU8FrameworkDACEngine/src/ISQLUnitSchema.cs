namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>The parameter metadata of an SQL unit.</summary>
	public interface ISQLUnitSchema
	{
	}
}
