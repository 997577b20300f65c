using System.Data;
using SelsaRo.U8.IM.Server.BusinessObject.Archives;

namespace SelsaRo.U8.IM.Server.BusinessFacade.Archives
{
    /// <summary>The inventory archive: the Inventorys rows of an item code.</summary>
    public class InventoryBF : BFBase
    {
        public DataSet GetArchive(string ccode)
        {
            return new InventoryBO(login).GetArchive(ccode);
        }
    }
}
