using System.Collections.Generic;

namespace UFIDA.U8.HR.Framework
{
	/// <summary>
	/// 树: a coded hierarchy (departments, archives) read level by level.
	/// </summary>
	public interface ITree
	{
		SimpleNode TopNode { get; }
		List<SimpleNode> GetRoots();
		List<SimpleNode> GetChildren(string parent);
		List<SimpleNode> GetAll();
		int NodeCount { get; }
	}
}
