/*
 * Three lowest-price control modes, stored as the integers 0 to 2.
 */
namespace SelsaRo.U8.EX.Common
{
    public enum LowestPriceControlType
    {
        NoControl = 0,
        PromptAndControl = 1,
        PromptNotControl = 2
    }
}
