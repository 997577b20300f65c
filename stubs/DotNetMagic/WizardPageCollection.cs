// Stand-in for the DotNetMagic wizard page collection: the pages of a WizardControl in order; adding or removing pages
// keeps the wizard's selection on a page that is still there.
using System.Collections;

namespace Crownwood.DotNetMagic.Controls
{
	public partial class WizardPageCollection : CollectionBase
	{
		private readonly WizardControl wizard;

		internal WizardPageCollection(WizardControl wizard)
		{
			this.wizard = wizard;
		}

		public WizardPage this[int index]
		{
			get { return (WizardPage)List[index]; }
		}

		public int Add(WizardPage page)
		{
			return List.Add(page);
		}

		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages)
				Add(page);
		}

		public void Insert(int index, WizardPage page)
		{
			List.Insert(index, page);
		}

		public void Remove(WizardPage page)
		{
			List.Remove(page);
		}

		public bool Contains(WizardPage page)
		{
			return List.Contains(page);
		}

		public int IndexOf(WizardPage page)
		{
			return List.IndexOf(page);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((WizardPage)value).Wizard = wizard;
			wizard.PagesChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((WizardPage)value).Wizard = null;
			wizard.PagesChanged();
		}

		protected override void OnClearComplete()
		{
			wizard.PagesChanged();
		}
	}
}
