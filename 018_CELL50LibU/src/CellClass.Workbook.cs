// Stand-in addition to the Cell 5.0 interop (outside code): the two workbook properties of the
// control that the budget's sheet writers set and that this version of the interop does not declare.
// Like the rest of the coclass they are served by the COM control, which cannot be created here.
namespace CELL50LibU
{
    using System.Runtime.CompilerServices;

    public partial class CellClass
    {
        /// <summary>Formulas are recalculated only when asked (true) or on every change (false).</summary>
        public virtual extern bool CalcManaually
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }

        /// <summary>The whole workbook refuses edits.</summary>
        public virtual extern bool WorkbookReadonly
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
    }
}
