using System;
using System.Collections;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>The change one arrival line makes to its order line and source line (quantity, number, refused offsets).</summary>
    [Serializable]
    public class BackFillEntity
    {
        public string taskid;
        public int autoid;
        public int orderautoid;
        public int sourceautoid;
        public string objectid;
        public string sourceobjectid;
        public string sourceufts;
        public decimal fqtyoffset;
        public decimal frefuseqtyoffset;
        public decimal fnumoffset;
        public decimal frefusenumoffset;
    }

    /// <summary>The back-fill changes of one posting.</summary>
    [Serializable]
    public class BackFillEntityCollection : CollectionBase
    {
        public BackFillEntity this[int index]
        {
            get { return (BackFillEntity)List[index]; }
        }

        public int Add(BackFillEntity entity)
        {
            return List.Add(entity);
        }
    }
}
