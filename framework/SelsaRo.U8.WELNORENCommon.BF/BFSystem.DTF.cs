using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNORENCommon.DAC;

namespace SelsaRo.U8.WELNORENCommon.BF
{
    public partial class BFSystem
    {
        /// <summary>
        /// A setting of the account by its key ("InfoKey"): "DefaultVTID" is the default template
        /// of the bill card "Arguments"[0] (-1 when it has none).
        /// </summary>
        public IServiceReturn GetSystemInfo(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            string[] arguments = (string[])param["Arguments"];
            object info = null;
            if ((string)param["InfoKey"] == "DefaultVTID")
                info = __NewDAC().GetBillDefaultVTID(arguments[0], false);
            return _Return(param, info);
        }
    }
}
