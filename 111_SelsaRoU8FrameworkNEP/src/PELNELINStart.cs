namespace SelsaRo.U8.Framework.NEP {
	/// <summary>
	/// Description of PELNELINStart.
	/// </summary>
	internal class PELNELINStart : AbstractNode {
	    /// <summary>
	    /// Both constructors give the root this fixed name.
	    /// </summary>
	    private const string c_RootName = "根节点";
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		///<paramref name="type" cref="int"></paramref>
		public PELNELINStart(int type) : base(type)
		{
            this.SetNodeName(c_RootName);
		}
		///<summary>
		///构造函数
		///</summary>
		///<paramref name="p" cref="Parser"></paramref>
		///<paramref name="type" cref="int"></paramref>
		public PELNELINStart(Parser p,int type) : base(p,type)
		{
            this.SetNodeName(c_RootName);
		}
	    #endregion 

		#region  基类方法重载
		///<paramref name="visitor" cref="IParserVisitor"></paramref>
		///<paramref name="data" cref="object"></paramref>
		///<returns cref="object"></returns>
		public override object Accept(IParserVisitor visitor, object data){
		    return visitor.visit(this, data);
		}
	    #endregion        

	}
}
