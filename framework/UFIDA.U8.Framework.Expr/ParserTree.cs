// The parse tree of the expression engine (framework code missing from the repo, written from its callers).
// A function node keeps its arguments last to first, as the engine pushes them.
using System.Collections;

namespace UFIDA.U8.Framework.Expr.Common.Data
{
    public enum ParserTreeNodeType
    {
        Operator = 1,
        Function = 2,
        Variable = 3,
        Leaf = 4
    }

    public class ParserTreeNode
    {
        private readonly ParserTreeNodes mNodes = new ParserTreeNodes();

        public ParserTreeNode(ParserTreeNodeType type, string name, object value)
        {
            Type = type;
            Name = name;
            Value = value;
        }

        public ParserTreeNodeType Type { get; private set; }

        /// <summary>运算符、函数名、变量名，或常量的文字</summary>
        public string Name { get; private set; }

        public object Value { get; private set; }

        public ParserTreeNodes Nodes
        {
            get { return mNodes; }
        }
    }

    public class ParserTreeNodes : CollectionBase
    {
        public ParserTreeNode this[int index]
        {
            get { return (ParserTreeNode)List[index]; }
        }

        public void Add(ParserTreeNode node)
        {
            List.Add(node);
        }
    }

    public class ParserTree
    {
        private readonly ParserTreeNodes mNodes = new ParserTreeNodes();

        public ParserTreeNodes Nodes
        {
            get { return mNodes; }
        }
    }
}
