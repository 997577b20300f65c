/*
 * Holds one chosen standard value; its text is Value, or empty when unset.
 */
namespace SelsaRo.U8.Ex.CustomControls
{
    public partial class enumClass
    {
        /// <summary>The standard value chosen.</summary>
        public string Value { get; set; }

        public override string ToString()
        {
            return Value ?? "";
        }
    }
}
