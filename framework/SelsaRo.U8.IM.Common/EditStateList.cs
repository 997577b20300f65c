using System;
using System.Collections;

namespace SelsaRo.U8.IM.Common
{
    /// <summary>The edit states a client rule gives for the cells one change touches.</summary>
    [Serializable]
    public class EditStateList : CollectionBase
    {
        public EditState this[int index]
        {
            get { return (EditState)List[index]; }
        }

        public int Add(EditState state)
        {
            return List.Add(state);
        }
    }
}
