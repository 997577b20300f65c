/*
 * Holds one attached file's identifying keys, name, description and raw byte content.
 */
namespace UFIDA.U8.HR.Framework.Biz
{
    public struct AttachedFile
    {
        public string SubId;
        public string ModuleId;
        public string RecordId;
        public string FileName;
        public string Description;
        public byte[] Content;
    }
}
