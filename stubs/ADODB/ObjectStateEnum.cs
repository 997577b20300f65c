// Stand-in for the ADODB COM library: object states (values as ADO defines them).
namespace ADODB
{
    public enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1, adStateConnecting = 2, adStateExecuting = 4, adStateFetching = 8 }
}
