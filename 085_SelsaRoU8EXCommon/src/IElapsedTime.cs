/*
 * Interface with Start, taking a span id, and a parameterless End.
 */
namespace SelsaRo.U8.EX.Common
{
    public interface IElapsedTime
    {
        void Start(string spanid);
        void End();
    }
}
