/*
 * Gives the partial SQLCOpTransform class a public parameterless constructor.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
    public partial class SQLCOpTransform
    {
        /// <summary>
        /// The body is empty, so construction here sets no state.
        /// </summary>
        public SQLCOpTransform()
        {
        }


     }
}
