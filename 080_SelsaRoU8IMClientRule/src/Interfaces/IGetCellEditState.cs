using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Client.Rule.Interfaces
{
    // Missing from the shipped part; written from the rules that implement it and the controllers that call it.
    /// <summary>A client rule that decides which cells may be edited.</summary>
    public interface IGetCellEditState
    {
        /// <summary>The state the rule gives one cell (column and row of editState), or null when it does not decide it.</summary>
        EditState GetEditState(EditState editState);

        /// <summary>The cell states that follow from a field's value (its table, name, row and value).</summary>
        EditStateList GetEditStates(FieldInfo keyValue);
    }
}
