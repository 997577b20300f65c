/*
 * Fetches an inventory archive record set by code, through a data-access object that the shared
 * DACFactory creates for the "Inventory" archive type.
 */
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using System.Data;

namespace SelsaRo.U8.IM.Server.BusinessObject.Archives
{
    public class InventoryBO
    {
        private SelsaRo.U8.IM.Framework.LoginService.LoginService login;
        public InventoryBO(SelsaRo.U8.IM.Framework.LoginService.LoginService login)
        {
            this.login = login;
            // A static assignment, so every later DACFactory call uses the login of the most
            // recently constructed InventoryBO.
            DACFactory.login = login;
        }

        public DataSet GetArchive(string ccode)
        {
            IArchiveDAC idac = DACFactory.CreateArchiveDAC("Inventory");
            return idac.GetArchive(ccode);
        }
    }
}
