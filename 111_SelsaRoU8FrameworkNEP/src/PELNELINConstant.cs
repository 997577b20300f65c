namespace SelsaRo.U8.Framework.NEP {
    /// <summary>
    /// Description of PELNELINConstant.
    /// </summary>
    internal class PELNELINConstant : AbstractNode {
        #region Constructor
        ///<summary>
        ///构造函数，参数为节点类型
        ///</summary>
        ///<paramref name="type" cref="int"></paramref>
        public PELNELINConstant(int type)
            : base(type) { }
        ///<summary>
        ///构造函数，参数为Parser对象，节点类型类型
        ///</summary>
        ///<paramref name="p" cref=""></paramref>
        ///<paramref name="type" cref="int"></paramref>
        public PELNELINConstant(Parser p, int type)
            : base(p, type) { }
        #endregion

        #region  基类方法重载
        ///<paramref name="visitor" cref="SelsaRo.U8.Framework.NEP.IParserVisitor"></paramref>
        ///<paramref name="data" cref="object"></paramref>
        ///<returns cref="object"></returns>

        public override object Accept(SelsaRo.U8.Framework.NEP.IParserVisitor visitor, object data)

        {
            // This overload lets the visitor pick its constant-specific visit.
            return visitor.visit(this, data);
        }

        public override object GetValue()
        {
            return m_value;
        }
        #endregion

        /// <summary>
        /// 对计算表达式生成的节点树形图的描述信息
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            return "常量: "+m_value;
        }
        
        /// <summary>
        /// The value must not be null, because ToString is called on it to set the node name.
        /// </summary>
        public void SetValue(object value){
		    m_value = value;
		    SetNodeName( value.ToString() );
        }
        private object m_value;
    }
}
