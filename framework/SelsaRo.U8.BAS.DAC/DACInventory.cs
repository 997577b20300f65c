namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The inventories (Inventory) and the user-defined item values (UserDefine) (SQLCInventory).</summary>
    public class DACInventory : DACBasObject
    {
        public DACInventory()
            : base("SQLCInventory")
        {
        }
    }
}
