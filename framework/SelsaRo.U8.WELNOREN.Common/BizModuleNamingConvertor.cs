using System;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// Converts between the portal's module codes (MO, FC, BO, EC, MP, MQ, CP: the prefixes of the
    /// program codes, the login's subId), the module names of these assemblies (MO, SF, BO, ECN,
    /// MPS, MRP, CRP: SelsaRo.U8.SF.UIP, the SQL command modules) and the subsystem names
    /// (MOM, SFC, BOM, ...). A name that is none of these is returned unchanged.
    /// </summary>
    public sealed class BizModuleNamingConvertor
    {
        // portal code, module name, subsystem name
        private static readonly string[,] __names = new string[,] {
            { "MO", "MO", "MOM" },
            { "FC", "SF", "SFC" },
            { "BO", "BO", "BOM" },
            { "EC", "ECN", "ECN" },
            { "MP", "MPS", "MPS" },
            { "MQ", "MRP", "MRP" },
            { "CP", "CRP", "CRP" } };

        private BizModuleNamingConvertor() { }

        /// <summary>The module name (SF) of a portal code (FC) or subsystem name (SFC).</summary>
        public static string ConvertToWELNORENBizModuleName(string name)
        {
            return __Convert(name, 1);
        }

        /// <summary>The portal code (FC) of a module name (SF) or subsystem name (SFC).</summary>
        public static string ConvertToPortalBizModuleName(string name)
        {
            return __Convert(name, 0);
        }

        private static string __Convert(string name, int target)
        {
            for (int i = 0; i < __names.GetLength(0); i++)
            {
                for (int j = 0; j < __names.GetLength(1); j++)
                {
                    if (string.Equals(__names[i, j], name, StringComparison.OrdinalIgnoreCase))
                    {
                        return __names[i, target];
                    }
                }
            }
            return name;
        }
    }
}
