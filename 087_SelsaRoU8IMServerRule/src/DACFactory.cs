/*
 * Builds data-access objects from a login. CreateServiceDAC returns a new VoucherServiceDAC on
 * every call, and CreateArchiveDAC returns a CompanyDAC only for the name "company" in any letter
 * case.
 */
using System;
using SelsaRo.U8.IM.Server.DAC.Service;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Server.DAC;

namespace SelsaRo.U8.IM.Server.Rule
{
    public sealed class DACFactory
    {
        public static VoucherServiceDAC CreateServiceDAC(LoginService login)
        {

            return new VoucherServiceDAC(login);
        }
        public static IArchiveDAC CreateArchiveDAC(LoginService login, string ArchiveName)
        {
            // The name is lowered before comparing, so "Company" and "COMPANY" also match. Any
            // other name falls through to null.
            if (ArchiveName.ToLower() == "company")
            {
                return new CompanyDAC(login);
            }

            return null;
        }
    }
}
