using System;
using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>The inventory archive: the Inventorys rows of a list of codes ("(N'a',N'b')" or 'a','b').</summary>
    public class InventoryDAC : DACBase, IArchiveDAC
    {
        public InventoryDAC(LoginService login) : base(login)
        {
        }

        public DataSet GetArchive(string codes)
        {
            Inventorys ds = new Inventorys();
            string list = codes.Trim().StartsWith("(") ? codes : "(" + codes + ")";
            Fill(ds, ds.Inventory.TableName, "select * from inventory where cinvcode in " + list);
            return ds;
        }

        public DataTable GetDefault()
        {
            return Query("inventory", "select top 1 * from inventory order by cinvcode").Tables[0];
        }
    }
}
