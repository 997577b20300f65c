/*
 * Holds a FrameLinkPanel's links and reports each finished add or remove to that panel; Clear only
 * repaints it, so OnLinkerRemoved is not called for cleared links.
 */
using System.Collections;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 连接线集合 of a FrameLinkPanel: adding or removing a link tells the panel.
	/// </summary>
	public class FrameLinkerCollection : CollectionBase
	{
		private FrameLinkPanel _panel;

		internal FrameLinkerCollection(FrameLinkPanel panel)
		{
			_panel = panel;
		}

		public FrameLinker this[int index]
		{
			get { return (FrameLinker)List[index]; }
		}

		public int Add(FrameLinker linker)
		{
			return List.Add(linker);
		}

		public void Remove(FrameLinker linker)
		{
			List.Remove(linker);
		}

		/// <summary>
		/// Runs with the link already in the list, so the panel's handler can take it back out, as
		/// EntityPanel does with a duplicate relation.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			_panel.OnLinkerAdded((FrameLinker)value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			_panel.OnLinkerRemoved((FrameLinker)value);
		}

		protected override void OnClearComplete()
		{
			_panel.Invalidate();
		}
	}
}
