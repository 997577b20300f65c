// Stand-in for the U8 service-function library catalogue (U8SrvInterface.U8ServiceLibrarysClass),
// which lists the ledger fetch functions the U8 services offer; none are installed here, so no
// formula names a library and lookups fail the way an empty catalogue does.
using System.Collections.Generic;

namespace U8SrvInterface
{
	public partial class U8ServiceLibrarysClass
	{
		private readonly Dictionary<string, U8ServiceLibrary> libraries = new Dictionary<string, U8ServiceLibrary>();

		public U8ServiceLibrary this[string guid]
		{
			get { return libraries[guid]; }
		}

		/// <summary>The library whose function the formula calls.</summary>
		public string GetGUIDByFormula(ref string formula)
		{
			throw new KeyNotFoundException("no U8 service library offers the function of " + formula);
		}
	}

	public partial class U8ServiceLibrary
	{
		public U8ServiceFunctions functions = new U8ServiceFunctions();
	}

	public partial class U8ServiceFunctions : Dictionary<string, U8ServiceFunction>
	{
	}

	public partial class U8ServiceFunction
	{
		public object funcENGName;
		public object funcFormat;
	}
}
