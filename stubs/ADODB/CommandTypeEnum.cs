// Stand-in for the ADODB COM library: command types.
namespace ADODB
{
    public enum CommandTypeEnum { adCmdUnspecified = -1, adCmdText = 1, adCmdTable = 2, adCmdStoredProc = 4, adCmdUnknown = 8, adCmdFile = 256 }
}
