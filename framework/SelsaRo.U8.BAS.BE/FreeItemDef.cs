using System;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>Which of the free items 1 to 10 an inventory uses (or uses as structure items); index 0 is unused.</summary>
    [Serializable]
    public class FreeItemDef
    {
        private readonly bool[] __flags;

        public FreeItemDef(bool[] flags)
        {
            __flags = flags;
        }

        public bool this[int index]
        {
            get { return __flags[index]; }
        }
    }
}
