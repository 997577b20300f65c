using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// 所有与状态相关的常量均在此定义
    /// </summary>
    [Serializable]
    public sealed class CellStateConst
    {
        /// <summary>
        /// The state field postfix
        /// </summary>
        public static string State_Filed_Postfix = "_state_";

        /// <summary>
        /// The row state
        /// </summary>
        public static string Row_State_Field = "row_state_";

        /// <summary>
        /// The row edit state field
        /// </summary>
        public static string Row_EditState_Field = "row_edit_state_";

        /// <summary>
        /// Gets the state of the change.
        /// </summary>
        /// <param name="rowAdapter">The row adapter.</param>
        /// <param name="columnname">The columnname.</param>
        /// <returns></returns>
        internal static CellChangeState GetChangeState(DataRowAdapter rowAdapter, string columnname)
        {
            // A DBNull state column means the cell was never tracked, so it reads as unchanged
            // rather than failing the cast below.
            if (rowAdapter[columnname + State_Filed_Postfix] == DBNull.Value)
                return CellChangeState.UnChange;
            short state = (short)rowAdapter[columnname + State_Filed_Postfix];
            // Bits 3 and up hold the change state. For example a stored 13 (binary 1101) gives 13
            // >> 3 = 1.
            return (CellChangeState)(state >> 3);
        }

        /// <summary>
        /// Sets the state of the change.
        /// </summary>
        /// <param name="rowAdapter">The row adapter.</param>
        /// <param name="columnname">The columnname.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        internal static void SetChangeState(DataRowAdapter rowAdapter, string columnname, CellChangeState state)
        {
            // The first write into an empty state column stores only the change state, so its low
            // three bits start at zero.
            if (rowAdapter[columnname + State_Filed_Postfix] == DBNull.Value)
            {
                rowAdapter[columnname + State_Filed_Postfix] = (short)state << 3;
                return;
            }
            short oldstate = (short)rowAdapter[columnname + State_Filed_Postfix];
            // The low three bits (edit state plus the new-edit flag) are kept and the change state
            // replaces bits 3 and up. Old 13 with state 2 gives (13 & 7) | 16 = 21.
            oldstate = (short)((oldstate & 7) | ((short)state << 3));
            rowAdapter[columnname + State_Filed_Postfix] = oldstate;
        }

        /// <summary>
        /// Gets the state of the edit.
        /// </summary>
        /// <param name="rowAdapter">The row adapter.</param>
        /// <param name="columnname">The columnname.</param>
        /// <returns></returns>
        internal static CellEditState GetEditState(DataRowAdapter rowAdapter, string columnname)
        {
            if (rowAdapter[columnname + State_Filed_Postfix] == DBNull.Value)
                return CellEditState.UnKnown;
            short state = (short)rowAdapter[columnname + State_Filed_Postfix];
            // Only bits 0 and 1 are read, so bit 2, the new-edit flag, never leaks into the edit
            // state.
            return (CellEditState)(state & 3);
        }

        /// <summary>
        /// Sets the state of the edit.
        /// </summary>
        /// <param name="rowAdapter">The row adapter.</param>
        /// <param name="columnname">The columnname.</param>
        /// <param name="state">The state.</param>
        internal static void SetEditState(DataRowAdapter rowAdapter, string columnname, CellEditState state)
        {
            if (rowAdapter[columnname + State_Filed_Postfix] == DBNull.Value)
            {
                // Setting an edit state always raises bit 2 as well, marking the cell as newly
                // edited.
                rowAdapter[columnname + State_Filed_Postfix] = (short)state | 4;
                return;
            }
            short oldstate = (short)rowAdapter[columnname + State_Filed_Postfix];
            oldstate >>= 3;
            // The shift right and then left clears the low three bits, then the new edit state and
            // bit 2 go in. Old 21 with edit state 1 gives 16 | 5 = 21.
            oldstate = (short)((short)(oldstate << 3) | ((short)state | 4));
            rowAdapter[columnname + State_Filed_Postfix] = oldstate;
        }

        /// <summary>
        /// 是否是新编辑过的列
        /// </summary>
        /// <param name="rowAdapter">The row adapter.</param>
        /// <param name="columnname">The columnname.</param>
        /// <returns></returns>
        internal static bool IsNewChange(DataRowAdapter rowAdapter, string columnname)
        {
            if (rowAdapter[columnname + State_Filed_Postfix] == DBNull.Value)
                return false;
            short state = (short)rowAdapter[columnname + State_Filed_Postfix];
            // Bit 2 is the newly edited flag that SetEditState raises.
            if ((state & 4) == 4)
                return true;
            return false;
        }

        /// <summary>
        /// Clears the new state of the change.
        /// </summary>
        /// <param name="rowAdapter">The row adapter.</param>
        /// <param name="columnname">The columnname.</param>
        internal static void ClearNewChangeState(DataRowAdapter rowAdapter, string columnname)
        {
            // Unlike the other methods there is no DBNull check, so the cast here needs the state
            // column to hold a value already.
            short state = (short)rowAdapter[columnname + State_Filed_Postfix];
            CellEditState es = GetEditState(rowAdapter, columnname);
            state >>= 3;
            // The low three bits are rebuilt from the edit state alone, which drops bit 2 and
            // leaves the change state as it was. For example 21 becomes 17.
            state = (short)((short)(state << 3) | ((short)es));
            rowAdapter[columnname + State_Filed_Postfix] = state;
        }
    }
}
