namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The physical removal of an entity's dependents in the account (WELNOREN SQLCEntityRemover).</summary>
    public class DACEntityRemover : DACBasObject
    {
        public DACEntityRemover()
            : base("WELNOREN", "SQLCEntityRemover")
        {
        }

        /// <summary>Removes what depends on the entity of the type and id; the kind of reference that keeps it, empty when none.</summary>
        public string Remove(string entityType, int id)
        {
            return System.Convert.ToString(Execute("RemoveEntity", "@EntityType", entityType, "@Id", id, "@ReferenceType", null)["@ReferenceType"]);
        }
    }
}
