namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// What saving a report or view model does (its op): add it, or update the one stored.
	/// </summary>
	public sealed class operation
	{
		public const int add = 0;
		public const int update = 1;

		private operation()
		{
		}
	}
}
