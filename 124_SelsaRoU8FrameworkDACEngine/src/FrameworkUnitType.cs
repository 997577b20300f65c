namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>The kind of an SQL framework: persisting data (insert, update, delete) or querying it; 0 when not set.</summary>
	public enum FrameworkUnitType
	{
		PERSIST = 1,
		QUERY = 2,
	}
}
