// Stand-in for the controlled-objects list of the budget control COM engine (U8BGControl); the engine is
// not installed here, so no list is ever handed out (see clsControlClass).
namespace U8BGControl
{
    public partial class clsCtrlObjectsClass
    {
        public string GetXml(bool withDetails)
        {
            return "<CtrlObjects />";
        }
    }
}
