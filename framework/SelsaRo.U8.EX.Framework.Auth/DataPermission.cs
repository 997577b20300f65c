using System;

namespace SelsaRo.U8.EX.Framework.Auth
{
    /// <summary>A right on the records of an archive: the archive's business object ("Customer", "Inventory", ...) and the right ("r" read, "w" write).</summary>
    [Serializable]
    public class DataPermission
    {
        private readonly string busObject;
        private readonly string right;

        public DataPermission(string busObject, string right)
        {
            this.busObject = busObject;
            this.right = right;
        }

        public string BusObject
        {
            get { return busObject; }
        }

        public string Right
        {
            get { return right; }
        }
    }
}
