namespace SelsaRo.U8.Ex.MVCFramework
{
    public partial class Controller
    {
        /// <summary>The system the screen works for (help, definitions); the export system's by default.</summary>
        protected virtual string GetSystemID()
        {
            return "EX";
        }
    }
}
