// Stand-in for the portal's action bar advisor: the actions (by id) that the host shows on a part's toolbar.
using System.Collections;
using UFIDA.U8.Portal.Common.Collections;

namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public partial class ActionBarAdvisor
	{
		protected Hashtable m_Actions = new NormalHashtable();

		public virtual Hashtable Actions
		{
			get { return m_Actions; }
		}
	}
}
