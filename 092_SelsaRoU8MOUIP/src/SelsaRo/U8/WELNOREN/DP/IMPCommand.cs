/*
 * Declares five parameterless, void commands for an implementer to provide.
 */
namespace SelsaRo.U8.WELNOREN.DP
{
    public interface IMPCommand
    {
        void MPSetRLS();

        void MPSetDCL();

        void MPSetUNR();

        void MPSetUNC();

        void MPSetCLS();
    }
}
