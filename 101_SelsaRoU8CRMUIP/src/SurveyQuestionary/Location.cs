/*
 * A mutable pair of start and end integers. The parameterless constructor leaves both at 0, and no
 * ordering between them is enforced.
 */
namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// Location 的摘要说明。
	/// </summary>
	public class Location
	{
		protected int start;
		protected int end;

		public Location(int s,int e)
		{
			start=s;
			end=e;
		}

		public Location()
		{
		}

		public int Start
		{
			get{ return start; }
			set{ start=value; }
		}

		public int End
		{
			get{ return end; }
			set{ end=value; }
		}
	}
}
