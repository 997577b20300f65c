namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>The statement an SQL unit holds.</summary>
	public enum SQLUnitType
	{
		Invalid,
		INSERT,
		DELETE,
		UPDATE,
		SELECT,
	}
}
