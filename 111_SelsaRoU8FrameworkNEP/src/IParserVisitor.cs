/*
 * Declares syntax-tree visitor callbacks, one overload per node class plus AbstractNode, each
 * taking and returning an untyped object.
 */
namespace SelsaRo.U8.Framework.NEP
{
    /// <summary>
    /// 语法树解析器访问接口
    /// </summary>
    internal interface IParserVisitor
    {
        object visit(AbstractNode node, object data);
        object visit(PELNELINStart node, object data);
        object visit(PELNELINFunction node, object data);
        object visit(PELNELINVariable node, object data);
        object visit(PELNELINConstant node, object data);

    }
}
