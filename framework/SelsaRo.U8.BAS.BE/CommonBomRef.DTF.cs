namespace SelsaRo.U8.BAS.BE
{
    public partial class CommonBomRef
    {
        private bool __enableDirectDBData = true;

        /// <summary>
        /// Whether the shared-part lookups may read the database while a BOM is being built by an
        /// import; the import switches it off for its run and back on after.
        /// </summary>
        public bool EnableDirectDBData
        {
            get { return __enableDirectDBData; }
            set { __enableDirectDBData = value; }
        }
    }
}
