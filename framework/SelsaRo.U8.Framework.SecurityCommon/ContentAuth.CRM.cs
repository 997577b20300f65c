namespace SelsaRo.U8.Framework.SecurityCommon
{
    public partial class ContentAuth
    {
        /// <summary>Whether the user holds the right to the record (code) of the business object: yes when the object is not under control.</summary>
        public bool IsHoldAuth(string busObId, string code, string classCode, string operateTypeId)
        {
            string auth = GetAuthString(busObId, classCode, operateTypeId, false);
            if (auth.Length == 0)
            {
                return true;
            }
            return auth != "1=2" && System.Array.IndexOf(auth.Split(','), "'" + (code ?? "").Replace("'", "''") + "'") >= 0;
        }
    }
}
