/*
 * Defines the syntax-tree node contract: parent and indexed child links, open and close hooks,
 * visitor acceptance, value and name access, and a kind tag.
 */
namespace SelsaRo.U8.Framework.NEP
{
    /// <summary>
    /// 抽象语法树节点接口
    /// </summary>
    
    internal interface INode 
    {
        void SetParent(INode n);
        INode GetParent();
        void AddChild(INode n, int i);
        INode GetChild(int i);
        int GetChildrenCount();
        void Open();
        void Close();
        object Accept(IParserVisitor visitor, object data);
        object GetValue();
        string GetNodeName();
        TreeNodeType GetNodeType();
    }
    /// <summary>
    /// 语法树节点类型枚举值
    /// </summary>
    public enum TreeNodeType
    {
        /// <summary>
        /// Explicit values fix each node kind's integer, zero to four.
        /// </summary>
        StartNode = 0,
        VoidNode = 1,
        FunctionNode = 2,
        VariableNode = 3,
        ConstantNode = 4,
    }
}
