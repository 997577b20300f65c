// Stand-in for the portal's action base class: id, text, tooltip, image, tag and sub-actions; Run hands the action
// to its delegate.
using System.Collections;
using System.Drawing;

namespace UFIDA.U8.Portal.Framework.Actions
{
	public abstract partial class AbstractAction : IAction
	{
		protected IActionDelegate dele;
		private readonly ArrayList actions = new ArrayList();

		protected AbstractAction(string id, IActionDelegate dele)
		{
			Id = id;
			this.dele = dele;
		}

		public string Id { get; private set; }
		public string Text { get; set; }
		public string ToolTipText { get; set; }
		public Image Image { get; set; }
		public object Tag { get; set; }

		public IList Actions
		{
			get { return actions; }
		}

		public virtual string GetTypeName()
		{
			return "";
		}

		public virtual void Run()
		{
			if (dele != null)
				dele.Run(this);
		}
	}
}
