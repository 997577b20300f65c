/*
 * Reads Inventorys rows from the inventory table by one code or by a list of codes. It also
 * provides a fallback default, which is the row with the smallest code.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>The inventory archive: the Inventorys rows of a code or a list of codes.</summary>
    public class InventoryDAC : DACBase, IArchiveDAC
    {
        public InventoryDAC(LoginService login) : base(login)
        {
        }

        public DataSet GetArchive(string code)
        {
            return GetArchive(new StringCollection { code });
        }

        public DataSet GetArchive(StringCollection codes)
        {
            // The typed Inventorys set is filled under its own table name, so rows land in the
            // typed Inventory table rather than in a new untyped one.
            Inventorys ds = new Inventorys();
            object[] args;
            // The codes bind as @p0, @p1 and so on. An empty list queries "in (null)" and leaves
            // the table empty.
            Fill(ds, ds.Inventory.TableName, "select * from inventory where cinvcode in " + InList(codes, out args), args);
            return ds;
        }

        public DataTable GetDefault()
        {
            // If inventory has no rows, the returned table is empty.
            return Query("inventory", "select top 1 * from inventory order by cinvcode").Tables[0];
        }
    }
}
