using System;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>The offset or position a band edge was dragged to.</summary>
    public partial class MoveEventArgs : EventArgs
    {
        private readonly int x, y;

        public MoveEventArgs(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public int X
        {
            get { return x; }
        }

        public int Y
        {
            get { return y; }
        }
    }
}
