// Stand-in for the WZQ.Utility Win32 helper class: splits a message parameter into its low and high 16-bit words.
namespace WZQ.Utility.Win32
{
	public partial class WindowsAPI
	{
		public static int LOW_ORDER(int param)
		{
			return param & 0xFFFF;
		}

		public static int HIGH_ORDER(int param)
		{
			return (param >> 16) & 0xFFFF;
		}
	}
}
