namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>An SQL framework: a persist or query framework of SQL units.</summary>
	public interface ISQLFramework
	{
	}
}
