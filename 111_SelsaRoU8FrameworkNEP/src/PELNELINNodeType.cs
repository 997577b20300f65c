/*
 * Names the node kinds by integer constant and maps each to display text.
 */
namespace SelsaRo.U8.Framework.NEP {
	/// <summary>
	/// Description of PELNELINNodeType.
	/// </summary>
	internal struct PELNELINNodeType {
		#region Constructor
		///<summary>
		///节点类型常量
		///</summary>
		public const int STARTNODE	= 0;
		public const int VOIDNODE	= 1;
		public const int FUNCTIONNODE	= 2;
		public const int VARIABLENODE	= 3;
		public const int CONSTANTNODE	= 4;


        /// <summary>
        /// Entries must stay in the order of the constants above, since each constant is used as
        /// the array index.
        /// </summary>
        public static readonly string[] NodeNames = { "StartNode", "VoidNode", "FunctionNode", "VariableNode", "ConstantNode" };

		#endregion
	}
}
