namespace SelsaRo.U8.CRM.Framework.Persistence
{
    /// <summary>
    /// An object the persistence layer saves: its key, whether it is new (no key yet), and the
    /// issuing of a key before an insert (GenerateOID), undone when the insert fails (RestoreOID).
    /// </summary>
    public interface IPersistEntity
    {
        object PrimaryKey { get; set; }

        bool IsNew { get; }

        void GenerateOID();

        void RestoreOID();
    }
}
