// Stand-in for the UfHrXTGL COM class clsHrSysItemDict: one item of the HR data dictionary.
using System.Runtime.InteropServices;

namespace UfHrXTGL
{
    [ProgId("UfHrXTGL.clsHrSysItemDict")]
    public partial class clsHrSysItemDict
    {
        public string TableCode { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Description { get; set; }
        public string ReferenceObj { get; set; }
        public int ItemType { get; set; }
        public int ItemLen { get; set; }
        public int ItemDec { get; set; }
        public int ShowOrder { get; set; }
        public int Display { get; set; }
        public int Rflag { get; set; }
        public int Sflag { get; set; }
        public int Nflag { get; set; }
        public int LastLevelFalg { get; set; }
    }
}
