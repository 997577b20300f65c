// Stand-in for the portal's structured data: one element of the content a viewer shows (its Tag), with its children.
// Visible says whether the viewer shows it.
using System.Collections.Generic;

namespace UFIDA.U8.Portal.Framework.Viewers
{
	public partial class StructuredData
	{
		private readonly List<StructuredData> children = new List<StructuredData>();

		public StructuredData(object tag)
		{
			Tag = tag;
		}

		public object Tag { get; set; }

		public List<StructuredData> Children
		{
			get { return children; }
		}

		public virtual bool Visible
		{
			get { return true; }
		}
	}
}
