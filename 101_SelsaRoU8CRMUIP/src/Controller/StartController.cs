/*
 * Holds an empty class whose parameterless constructor does nothing and which keeps no state.
 */
namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class StartController
    {
        public StartController()
        {
            
        }
    }
}
