/*
 * Forwards module-name conversions to the shared common-library convertor, one to the WELNOREN
 * form and one to the portal form, with no logic of its own.
 */
using CommonLib = SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNORENCommon.GSetup
{
    internal sealed class BizModuleNamingConvertor
    {
        private BizModuleNamingConvertor() { }

        public static string ConvertToDotNetBizModuleName(string name)
        {
            return CommonLib.BizModuleNamingConvertor.ConvertToWELNORENBizModuleName(name);
        }

        public static string ConvertToVBBizModuleName(string name)
        {
            return CommonLib.BizModuleNamingConvertor.ConvertToPortalBizModuleName(name);
        }
    }
}
