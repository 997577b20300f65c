namespace SelsaRo.U8.BAS.BE
{
    public partial class InventoryRef
    {
        /// <summary>Reads the inventories of the codes into the cache ahead of an import that looks them up one by one.</summary>
        public void LoadByInvCodes(string[] invCodes)
        {
            foreach (string invCode in invCodes)
            {
                InventoryRefItem item = this[invCode];
            }
        }
    }
}
