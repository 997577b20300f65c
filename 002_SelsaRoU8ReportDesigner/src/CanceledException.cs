namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// The user turned down a step the call needed (a filter, a template choice, a confirmation),
	/// so it stopped without doing anything.
	/// </summary>
	public class CanceledException : System.ApplicationException
	{
		public CanceledException() : base("Canceled")
		{
		}
	}
}
