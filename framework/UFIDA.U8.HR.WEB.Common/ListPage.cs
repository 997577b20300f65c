using System;

namespace UFIDA.U8.HR.WEB.Common
{
	/// <summary>
	/// 列表页基类: a page that lists records; LoadData fills the list once the events (paging, sorting, deleting) have
	/// run, so that it shows their result.
	/// </summary>
	public class ListPage : BasePage
	{
		protected virtual void LoadData()
		{
		}

		protected override void OnPreRender(EventArgs e)
		{
			LoadData();
			base.OnPreRender(e);
		}
	}
}
