/*
 * Exposes a native spreadsheet grid control to managed code as a COM coclass whose members are all
 * extern InternalCall stubs, so every call is forwarded by dispatch ID to the control and none of
 * the grid's behavior runs in managed code. Most per-cell calls address a cell by a (col, row,
 * sheet) triple, while sizing, chart and print calls use their own argument orders. Many calls
 * take no sheet, range or rowset handle at all, so they depend on state held inside the control:
 * the current sheet, the selection, the last copied range, the open database rowset, the defined
 * variables and the chart list. Because every stub carries PreserveSig, int and bool results come
 * back exactly as the control returns them and no failing HRESULT is turned into an exception, so
 * callers must test those results themselves. Strings cross as BSTRs, and ref parameters are
 * written by the control on return.
 */
namespace CELL50LibU
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The CoClass Cell.
    /// </summary>
    [ComImport, Guid("5168A2D2-0D15-4F2D-84E9-28E7117C83AA"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("CELL50LibU._DCell2000Events\0\0")]
    public partial class CellClass : _DCell2000, Cell, _DCell2000Events_Event
    {
        /// <summary>
        /// The sizing calls take the count first and the sheet index last, which is the reverse of
        /// the per-cell calls that lead with the address; swapping the two ints still compiles, so
        /// argument order has to be checked by eye.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(37), PreserveSig]
        public virtual extern void SetCols([In] int cols, [In] int sheetindex);

        /// <summary>
        /// Reads back the count set by SetCols for the given sheetindex as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(38), PreserveSig]
        public virtual extern int GetCols([In] int sheetindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(39), PreserveSig]
        public virtual extern void SetRows([In] int rows, [In] int sheetindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(40), PreserveSig]
        public virtual extern int GetRows([In] int sheetindex);

        /// <summary>
        /// Row and column insertion and deletion share the shape (start, count, sheet), and the
        /// three ints reach the control in that order, so a caller that swaps start and count
        /// changes a different block with no managed-side error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(41), PreserveSig]
        public virtual extern void InsertCol([In] int startcol, [In] int count, [In] int sheetindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(42), PreserveSig]
        public virtual extern void InsertRow([In] int startrow, [In] int count, [In] int sheetindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(43), PreserveSig]
        public virtual extern void DeleteCol([In] int startcol, [In] int count, [In] int sheetindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(44), PreserveSig]
        public virtual extern void DeleteRow([In] int startrow, [In] int count, [In] int sheetindex);

        /// <summary>
        /// Sheet insertion and deletion take only a position and a number of sheets; no sheet index
        /// is passed as a third argument, unlike the row and column variants above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(45), PreserveSig]
        public virtual extern void InsertSheet([In] int start, [In] int counts);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(46), PreserveSig]
        public virtual extern void DeleteSheet([In] int start, [In] int count);

        /// <summary>
        /// String cell values are marshaled as a BSTR for the duration of the call; the (col, row,
        /// sheet) order used here is the one most per-cell methods below follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(47), PreserveSig]
        public virtual extern void SetCellString([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string strValue);

        /// <summary>
        /// Numeric counterpart of SetCellString; the value crosses as a native double, and
        /// GetCellDataType lets a caller find out which kind a cell holds before choosing
        /// GetCellString or GetCellDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(48), PreserveSig]
        public virtual extern void SetCellDouble([In] int col, [In] int row, [In] int sheet, [In] double dblValue);

        /// <summary>
        /// The return attribute makes the marshaler turn the BSTR handed back by the control into a
        /// managed string and release the native copy, so callers receive an ordinary string and
        /// free nothing themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(49), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCellString([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(50), PreserveSig]
        public virtual extern double GetCellDouble([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Returns the cell's data kind as an int code defined by the control; no mapping is
        /// declared in this class, so comparisons must use the control's own values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(51), PreserveSig]
        public virtual extern int GetCellDataType([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Most formatting setters from here down share one pattern, (col, row, sheet, para) with
        /// para an int code the control interprets, and each has a Get twin taking the same first
        /// three arguments that returns that code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(52), PreserveSig]
        public virtual extern void SetCellAlign([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(53), PreserveSig]
        public virtual extern int GetCellAlign([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(54), PreserveSig]
        public virtual extern void SetCellTextStyle([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(55), PreserveSig]
        public virtual extern int GetCellTextStyle([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(56), PreserveSig]
        public virtual extern void SetCellNumType([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(57), PreserveSig]
        public virtual extern int GetCellNumType([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(58), PreserveSig]
        public virtual extern void SetCellDigital([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(59), PreserveSig]
        public virtual extern int GetCellDigital([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(60), PreserveSig]
        public virtual extern void SetCellHideZero([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(61), PreserveSig]
        public virtual extern int GetCellHideZero([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(62), PreserveSig]
        public virtual extern void SetCellSeparator([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(63), PreserveSig]
        public virtual extern int GetCellSeparator([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(64), PreserveSig]
        public virtual extern void SetCellMinus([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(65), PreserveSig]
        public virtual extern int GetCellMinus([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(66), PreserveSig]
        public virtual extern void SetCellCurrency([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(67), PreserveSig]
        public virtual extern int GetCellCurrency([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(68), PreserveSig]
        public virtual extern void SetCellDateStyle([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(69), PreserveSig]
        public virtual extern int GetCellDateStyle([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(70), PreserveSig]
        public virtual extern void SetCellTimeStyle([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(71), PreserveSig]
        public virtual extern int GetCellTimeStyle([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(72), PreserveSig]
        public virtual extern void SetCellSpecial([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(73), PreserveSig]
        public virtual extern int GetCellSpecial([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Colors are passed as a single int rather than a structured color type, so any packing of
        /// channels into that int happens in the caller before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(74), PreserveSig]
        public virtual extern void SetCellTextColor([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(75), PreserveSig]
        public virtual extern int GetCellTextColor([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(76), PreserveSig]
        public virtual extern void SetCellBackColor([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(77), PreserveSig]
        public virtual extern int GetCellBackColor([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Takes the font as an int index, not a name; FindFontIndex and GetFontName further down
        /// convert between names and these indexes, so a caller holding a name resolves it through
        /// FindFontIndex first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(78), PreserveSig]
        public virtual extern void SetCellFont([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(79), PreserveSig]
        public virtual extern int GetCellFont([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(80), PreserveSig]
        public virtual extern void SetCellFontStyle([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(81), PreserveSig]
        public virtual extern int GetCellFontStyle([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Unlike its neighbours this setter takes a float, and GetCellFontSize returns float, so a
        /// double value needs an explicit cast in C# before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(82), PreserveSig]
        public virtual extern void SetCellFontSize([In] int col, [In] int row, [In] int sheet, [In] float para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(83), PreserveSig]
        public virtual extern float GetCellFontSize([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Border calls insert a pos argument between the address and the value, so one cell
        /// carries several border values, one per pos; GetCellBorder takes the same pos to read one
        /// of them back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(84), PreserveSig]
        public virtual extern void SetCellBorder([In] int col, [In] int row, [In] int sheet, [In] int pos, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(85), PreserveSig]
        public virtual extern int GetCellBorder([In] int col, [In] int row, [In] int sheet, [In] int pos);

        /// <summary>
        /// Border color follows the same (address, pos, value) layout as SetCellBorder, so style
        /// and color for one pos are two separate calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(86), PreserveSig]
        public virtual extern void SetCellBorderClr([In] int col, [In] int row, [In] int sheet, [In] int pos, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(87), PreserveSig]
        public virtual extern int GetCellBorderClr([In] int col, [In] int row, [In] int sheet, [In] int pos);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(88), PreserveSig]
        public virtual extern void SetCellInput([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(89), PreserveSig]
        public virtual extern int GetCellInput([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(90), PreserveSig]
        public virtual extern void SetCellValidChars([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(91), PreserveSig]
        public virtual extern int GetCellValidChars([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(92), PreserveSig]
        public virtual extern void SetCellCase([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(93), PreserveSig]
        public virtual extern int GetCellCase([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Takes a second coordinate pair after the sheet, but only one sheet argument covers both
        /// pairs; there is no Get twin for it in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(94), PreserveSig]
        public virtual extern void SetCellNextPos([In] int col, [In] int row, [In] int sheet, [In] int nextcol, [In] int nextrow);

        /// <summary>
        /// IME setting follows the usual (col, row, sheet, para) pattern and pairs with GetCellIME.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(95), PreserveSig]
        public virtual extern void SetCellIME([In] int col, [In] int row, [In] int sheet, [In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(96), PreserveSig]
        public virtual extern int GetCellIME([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Size setters put a type selector first and the size second, ahead of the row or column
        /// and the sheet; GetRowHeight and GetColWidth keep type first but drop the size argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(97), PreserveSig]
        public virtual extern void SetRowHeight([In] int type, [In] int h, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(98), PreserveSig]
        public virtual extern void SetColWidth([In] int type, [In] int w, [In] int col, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(99), PreserveSig]
        public virtual extern int GetRowHeight([In] int type, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(100), PreserveSig]
        public virtual extern int GetColWidth([In] int type, [In] int col, [In] int sheet);

        /// <summary>
        /// Takes only a column index with no sheet, so the sheet it measures comes from state held
        /// inside the control rather than from an argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(101), PreserveSig]
        public virtual extern int GetColBestWidth([In] int col);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(102), PreserveSig]
        public virtual extern int GetRowBestHeight([In] int row);

        /// <summary>
        /// Scroll-position calls carry no sheet argument, so like GetColBestWidth they act on the
        /// view the control currently holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(103), PreserveSig]
        public virtual extern int GetLeftCol();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(104), PreserveSig]
        public virtual extern int GetTopRow();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(105), PreserveSig]
        public virtual extern void SetLeftCol([In] int col);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(106), PreserveSig]
        public virtual extern void SetTopRow([In] int row);

        /// <summary>
        /// Current-cell position is read through two separate calls, one per axis, while MoveToCell
        /// sets column and row together in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(107), PreserveSig]
        public virtual extern int GetCurrentCol();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(108), PreserveSig]
        public virtual extern int GetCurrentRow();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(109), PreserveSig]
        public virtual extern void MoveToCell([In] int col, [In] int row);

        /// <summary>
        /// Sets the control-held sheet index; calls in this class that take no sheet argument, such
        /// as MoveToCell, CopyRange or SetRowHidden, have no other way to be told which sheet to
        /// use. SetCurSheetEx sets it from a name instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(110), PreserveSig]
        public virtual extern void SetCurSheet([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(111), PreserveSig]
        public virtual extern int GetCurSheet();

        /// <summary>
        /// Copy and cut take only corner coordinates, and Paste takes only a destination, so the
        /// block being moved is held inside the control between these calls rather than passed by
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(112), PreserveSig]
        public virtual extern void CopyRange([In] int col1, [In] int row1, [In] int col2, [In] int row2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(113), PreserveSig]
        public virtual extern void CutRange([In] int col1, [In] int row1, [In] int col2, [In] int row2);

        /// <summary>
        /// The three trailing ints after the destination are option values passed straight through;
        /// their meanings are not declared here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(114), PreserveSig]
        public virtual extern void Paste([In] int col, [In] int row, [In] int type, [In] int samesize, [In] int skipblank);

        /// <summary>
        /// Ranges are given by two corners (col1, row1) and (col2, row2), not by a start plus a
        /// size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(115), PreserveSig]
        public virtual extern void SelectRange([In] int col1, [In] int row1, [In] int col2, [In] int row2);

        /// <summary>
        /// Reports the selection through four ref ints in the same order SelectRange takes them;
        /// because they are ref, C# requires the caller to initialize all four before the call even
        /// though the control supplies the results.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(116), PreserveSig]
        public virtual extern void GetSelectRange(ref int startcol, ref int startrow, ref int endCol, ref int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(117), PreserveSig]
        public virtual extern void ClearSelection();

        /// <summary>
        /// Returns int rather than bool, so call sites compare against zero instead of using the
        /// result directly as a condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(118), PreserveSig]
        public virtual extern int IsCellSelected([In] int col, [In] int row);

        /// <summary>
        /// Recalculation is requested explicitly: CalculateAll takes no argument, while
        /// CalculateSheet takes one sheet index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(119), PreserveSig]
        public virtual extern void CalculateAll();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(120), PreserveSig]
        public virtual extern void CalculateSheet([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(121), PreserveSig]
        public virtual extern int IsFormulaCell([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Evaluates formula text against a given cell position; type is marked In and Out, so the
        /// control reads the caller's value and writes one back, and the caller must initialize it
        /// before the call. CalcNumFormula has the same arguments and returns a double instead of a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(122), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CalcStrFormula([In, MarshalAs(UnmanagedType.BStr)] string text, [In] int col, [In] int row, [In] int sheet, [In, Out] ref int type);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(123), PreserveSig]
        public virtual extern double CalcNumFormula([In, MarshalAs(UnmanagedType.BStr)] string text, [In] int col, [In] int row, [In] int sheet, [In, Out] ref int type);

        /// <summary>
        /// Merging and unmerging take the same two-corner range as SelectRange.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(124), PreserveSig]
        public virtual extern void MergeCells([In] int col1, [In] int row1, [In] int col2, [In] int row2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(125), PreserveSig]
        public virtual extern void UnmergeCells([In] int col1, [In] int row1, [In] int col2, [In] int row2);

        /// <summary>
        /// Writes the merged block that contains (col, row) into four ref ints and also returns an
        /// int, so a caller receives both the corners and a separate result value from one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(126), PreserveSig]
        public virtual extern int GetMergeRange([In] int col, [In] int row, ref int startcol, ref int startrow, ref int endCol, ref int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(127), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOcxFileName();

        /// <summary>
        /// Excel import and export return int results rather than bool, unlike ExportPdfFile and
        /// ExportCSVFile further down which return bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(128), PreserveSig]
        public virtual extern int ImportExcelFile([In, MarshalAs(UnmanagedType.BStr)] string filename);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(129), PreserveSig]
        public virtual extern int ExportExcelFile([In, MarshalAs(UnmanagedType.BStr)] string filename);

        /// <summary>
        /// File name and password both cross as BSTRs; SaveFile's closefile argument is an int, not
        /// a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(130), PreserveSig]
        public virtual extern int OpenFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string password);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(131), PreserveSig]
        public virtual extern int SaveFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int closefile);

        /// <summary>
        /// Both print entry points take two int options and return nothing, so no print outcome
        /// comes back to the caller through this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(132), PreserveSig]
        public virtual extern void PrintSheet([In] int withdlg, [In] int valuesheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(133), PreserveSig]
        public virtual extern void PrintPreview([In] int pageset, [In] int valuesheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(134), PreserveSig]
        public virtual extern void PrintPageSetup();

        /// <summary>
        /// PrintSetPaper returns an int while the other print setters return nothing; PrintGetPaper
        /// reads the paper code back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(135), PreserveSig]
        public virtual extern int PrintSetPaper([In] int papersize);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(136), PreserveSig]
        public virtual extern int PrintGetPaper();

        /// <summary>
        /// Print scale is a double, as is its getter, while the margin and paper calls use ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(137), PreserveSig]
        public virtual extern void PrintSetScale([In] double scale);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(138), PreserveSig]
        public virtual extern double PrintGetScale();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(139), PreserveSig]
        public virtual extern void PrintSetOrient([In] int orient);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(140), PreserveSig]
        public virtual extern int PrintGetOrient();

        /// <summary>
        /// Header text is set as three separate strings, but PrintGetHeader further down returns a
        /// single string, so reading back does not give the three parts directly; PrintSetFoot and
        /// PrintGetFooter follow the same split.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(141), PreserveSig]
        public virtual extern void PrintSetHead([In, MarshalAs(UnmanagedType.BStr)] string left, [In, MarshalAs(UnmanagedType.BStr)] string mid, [In, MarshalAs(UnmanagedType.BStr)] string right);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(142), PreserveSig]
        public virtual extern void PrintSetFoot([In, MarshalAs(UnmanagedType.BStr)] string left, [In, MarshalAs(UnmanagedType.BStr)] string mid, [In, MarshalAs(UnmanagedType.BStr)] string right);

        /// <summary>
        /// Selects the printer by name; GetPrinter further down returns the name as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(143), PreserveSig]
        public virtual extern void SetPrinter([In, MarshalAs(UnmanagedType.BStr)] string printername);

        /// <summary>
        /// Takes corners only, with no sheet; PrintRangeEx further down adds a sheet argument and
        /// GetPrintRangeEx reads that range back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(144), PreserveSig]
        public virtual extern void PrintRange([In] int col1, [In] int row1, [In] int col2, [In] int row2);

        /// <summary>
        /// Sets both alignments in one call with no sheet, while PrintGetHAlign and PrintGetVAlign
        /// further down read them one at a time and each take a sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(145), PreserveSig]
        public virtual extern void PrintSetAlign([In] int horiz, [In] int vert);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(146), PreserveSig]
        public virtual extern void PrintSetHeaderFont([In] int font, [In] int size, [In] int style, [In] int color);

        /// <summary>
        /// Margins are passed as top, left, bottom, right, which differs from the left, top, right,
        /// bottom order of GetCellRect's ref outputs; PrintGetMargin further down reads one side
        /// per call through a side flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(147), PreserveSig]
        public virtual extern void PrintSetMargin([In] int top, [In] int left, [In] int bottom, [In] int right);

        /// <summary>
        /// Repeated title rows and columns are set as start and end pairs; the matching
        /// PrintGetTopTitle family further down returns each pair through ref ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(148), PreserveSig]
        public virtual extern void PrintSetTopTitle([In] int startrow, [In] int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(149), PreserveSig]
        public virtual extern void PrintSetBottomTitle([In] int startrow, [In] int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(150), PreserveSig]
        public virtual extern void PrintSetLeftTitle([In] int startcol, [In] int endCol);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(151), PreserveSig]
        public virtual extern void PrintSetRightTitle([In] int startcol, [In] int endCol);

        /// <summary>
        /// Takes two separate ints, while GetPrintLabel further down returns a single int, so the
        /// read-back does not mirror the setter's shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(152), PreserveSig]
        public virtual extern void PrintLabel([In] int toplabel, [In] int sidelabel);

        /// <summary>
        /// Takes four separate ints, while GetPrintPara returns a single int; PrintPara1 further
        /// down takes one para value plus a sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(153), PreserveSig]
        public virtual extern void PrintPara([In] int Border, [In] int singlecolor, [In] int extendcell, [In] int printall);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(154), PreserveSig]
        public virtual extern void PrintPageBreak([In] int breakatstart);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(155), PreserveSig]
        public virtual extern void PrintAdjustPageLen([In] int len);

        /// <summary>
        /// Undo, Redo and DiscardUndo take no arguments and act on history held inside the control;
        /// GetUndoState and GetRedoState return ints a caller can test before calling them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(156), PreserveSig]
        public virtual extern void Undo();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(157), PreserveSig]
        public virtual extern void Redo();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(158), PreserveSig]
        public virtual extern void DiscardUndo();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(159), PreserveSig]
        public virtual extern int GetUndoState();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(160), PreserveSig]
        public virtual extern int GetRedoState();

        /// <summary>
        /// The int argument switches undo recording; it shares the method's name, which C# allows
        /// for a parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(161), PreserveSig]
        public virtual extern void EnableUndo([In] int EnableUndo);

        /// <summary>
        /// Sends three strings as BSTRs and returns an int; with PreserveSig that int is the only
        /// outcome the caller sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(162), PreserveSig]
        public virtual extern int Login([In, MarshalAs(UnmanagedType.BStr)] string username, [In, MarshalAs(UnmanagedType.BStr)] string productid, [In, MarshalAs(UnmanagedType.BStr)] string password);

        /// <summary>
        /// Takes the default font as an int index plus a size, while GetDefaultFontName and
        /// GetDefaultFontSize further down read back a name and a size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(163), PreserveSig]
        public virtual extern void SetDefaultFont([In] int font, [In] int size);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(164), PreserveSig]
        public virtual extern void ReDraw();

        /// <summary>
        /// Converts a font index to its name as a managed string; FindFontIndex goes the other way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(165), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFontName([In] int fontindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(166), PreserveSig]
        public virtual extern int FindFontIndex([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int @add);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(167), PreserveSig]
        public virtual extern int GetColor([In] int colorindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(168), PreserveSig]
        public virtual extern int FindColorIndex([In] int color, [In] int @add);

        /// <summary>
        /// Adds an entry to the control's popup menu from an id, a text string and an int flags
        /// value; nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(169), PreserveSig]
        public virtual extern void AddPopMenu([In] int id, [In, MarshalAs(UnmanagedType.BStr)] string text, [In] int flags);

        /// <summary>
        /// Database access works through state in the control: none of the rowset calls below take
        /// a connection or rowset handle, so they all act on what the last OpenDatabase and
        /// OpenRowset calls left open.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(170), PreserveSig]
        public virtual extern int OpenDatabase([In, MarshalAs(UnmanagedType.BStr)] string connectstr);

        /// <summary>
        /// Returns its result as one BSTR rather than an array; GetTableFields does the same for a
        /// named table.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(171), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTables();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(172), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTableFields([In, MarshalAs(UnmanagedType.BStr)] string tablename);

        /// <summary>
        /// Opens a rowset from SQL text plus two int options and returns an int; the move, field
        /// and record calls that follow operate on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(173), PreserveSig]
        public virtual extern int OpenRowset([In, MarshalAs(UnmanagedType.BStr)] string sqlstr, [In] int type, [In] int option);

        /// <summary>
        /// Cursor moves return ints; IsEOF and IsBOF further down give bool tests of the cursor's
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(174), PreserveSig]
        public virtual extern int MoveFirst();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(175), PreserveSig]
        public virtual extern int MoveLast();

        /// <summary>
        /// Fields are addressed by index, not name; GetFieldCount and GetFieldName further down let
        /// a caller map names to indexes first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(176), PreserveSig]
        public virtual extern int GetFieldDataType([In] int fieldindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(177), PreserveSig]
        public virtual extern double GetFieldFloat([In] int fieldindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(178), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFieldString([In] int fieldindex);

        /// <summary>
        /// Writes a double into a field of the current record and returns an int; the change goes
        /// through Commit further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(179), PreserveSig]
        public virtual extern int SetFieldFloat([In] int fieldindex, [In] double value);

        /// <summary>
        /// The @ is needed here because string is a C# keyword; the value is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(180), PreserveSig]
        public virtual extern int SetFieldString([In] int fieldindex, [In, MarshalAs(UnmanagedType.BStr)] string @string);

        /// <summary>
        /// AddRecord, DeleteRecord and Commit take no arguments, so they act on the rowset's
        /// current position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(181), PreserveSig]
        public virtual extern int AddRecord();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(182), PreserveSig]
        public virtual extern int DeleteRecord();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(183), PreserveSig]
        public virtual extern int Commit();

        /// <summary>
        /// Closing the database and the rowset are separate calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(184), PreserveSig]
        public virtual extern void CloseDatabase();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(185), PreserveSig]
        public virtual extern void CloseRowset();

        /// <summary>
        /// TypeLibFunc FHidden hides this member from type library browsers, though it remains
        /// callable through this class; LocalizeControl further down takes an int language id
        /// instead of a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(186), PreserveSig]
        public virtual extern void Localize([In, MarshalAs(UnmanagedType.BStr)] string language);

        /// <summary>
        /// Special cell kinds (button, radio, droplist, check, spin, drop window, bar code, drop
        /// tree) are set by separate calls, SetNormalCell turns a cell back to the normal kind, and
        /// GetCellType reports the current kind as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(187), PreserveSig]
        public virtual extern void SetButtonCell([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string btntext, [In] int action, [In, MarshalAs(UnmanagedType.BStr)] string strpara, [In] int option);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(188), PreserveSig]
        public virtual extern void SetRadioCell([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string list);

        /// <summary>
        /// Takes the item list as one BSTR; SetDroplistCell2 takes a recordset int in place of the
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(189), PreserveSig]
        public virtual extern void SetDroplistCell([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string list, [In] int option);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(190), PreserveSig]
        public virtual extern void SetDroplistCell2([In] int col, [In] int row, [In] int sheet, [In] int recordset, [In] int option);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(191), PreserveSig]
        public virtual extern void SetCheckCell([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string text, [In] int option);

        /// <summary>
        /// Minimum, maximum and step cross as doubles; SetSpinCellEx further down adds a trailing
        /// option int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(192), PreserveSig]
        public virtual extern void SetSpinCell([In] int col, [In] int row, [In] int sheet, [In] double min, [In] double max, [In] double step);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(193), PreserveSig]
        public virtual extern void SetDropwndCell([In] int col, [In] int row, [In] int sheet, [In] int recordset, [In] int keycol, [In] int option);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(194), PreserveSig]
        public virtual extern void SetNormalCell([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(195), PreserveSig]
        public virtual extern int GetCellType([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// The four ints after the code text are given as top, left, bottom, right, matching
        /// PrintSetMargin's order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(196), PreserveSig]
        public virtual extern void SetBarCodeCell([In] int col, [In] int row, [In] int sheet, [In] int codetype, [In, MarshalAs(UnmanagedType.BStr)] string codetext, [In] int top, [In] int left, [In] int bottom, [In] int right);

        /// <summary>
        /// Both RS definition calls return an int; RSGetSetIndex maps a name to an index, and
        /// RSDeleteSet and RSLinkSet take that index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(197), PreserveSig]
        public virtual extern int RSDefCellSet([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string rangestr);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(198), PreserveSig]
        public virtual extern int RSDefDBSet([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string connectstr, [In, MarshalAs(UnmanagedType.BStr)] string sqlstr);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(199), PreserveSig]
        public virtual extern void RSDeleteSet([In] int rssetindex);

        /// <summary>
        /// Links a cell to a defined set by the index from RSGetSetIndex, with link type, size and
        /// option ints after it; RSDelLink removes the link by address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(200), PreserveSig]
        public virtual extern int RSLinkSet([In] int col, [In] int row, [In] int sheet, [In] int rssetindex, [In] int linktype, [In] int cols, [In] int rows, [In] int option);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(201), PreserveSig]
        public virtual extern void RSAccess([In] int col, [In] int row, [In] int sheet, [In] int action);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(202), PreserveSig]
        public virtual extern int RSGetSetIndex([In, MarshalAs(UnmanagedType.BStr)] string rssetname);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(203), PreserveSig]
        public virtual extern void RSDelLink([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Takes a two-corner range and no sheet, while SetChartCell takes a full cell address plus
        /// a data range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204), PreserveSig]
        public virtual extern void ChartGuide([In] int col1, [In] int row1, [In] int col2, [In] int row2);

        /// <summary>
        /// Places the chart at (col, row, sheet) and takes its data range as two corners plus an
        /// axis direction; GetChartDataRange reads the range back through ref ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(205), PreserveSig]
        public virtual extern void SetChartCell([In] int col, [In] int row, [In] int sheet, [In] int datac1, [In] int datar1, [In] int datac2, [In] int datar2, [In] int axisdatadir);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(206), PreserveSig]
        public virtual extern void SetChartAxisDir([In] int col, [In] int row, [In] int sheet, [In] int dir);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(207), PreserveSig]
        public virtual extern int GetChartAxisDir([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Takes chart type and axis ints plus three BSTR strings in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(208), PreserveSig]
        public virtual extern void SetChartGeneralData([In] int col, [In] int row, [In] int sheet, [In] int ChartType, [In] int xAxisAttr, [In, MarshalAs(UnmanagedType.BStr)] string Title, [In, MarshalAs(UnmanagedType.BStr)] string Foot, [In, MarshalAs(UnmanagedType.BStr)] string yAxisTitle);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(209), PreserveSig]
        public virtual extern int GetChartDataRange([In] int col, [In] int row, [In] int sheet, ref int col1, ref int row1, ref int col2, ref int row2);

        /// <summary>
        /// User functions are defined from text and return an int; GetFuncStringPara,
        /// GetFuncDoublePara and SetFuncResult exchange argument and result values with the
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(210), PreserveSig]
        public virtual extern int DefineFunctions([In, MarshalAs(UnmanagedType.BStr)] string deftext);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(211), PreserveSig]
        public virtual extern void SetFuncGuide([In, MarshalAs(UnmanagedType.BStr)] string guidestr, [In] int cursorpos);

        /// <summary>
        /// Takes both a double and a string plus a type int, so one entry point covers either kind
        /// of result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(212), PreserveSig]
        public virtual extern void SetFuncResult([In] double floatvalue, [In, MarshalAs(UnmanagedType.BStr)] string strValue, [In] int type);

        /// <summary>
        /// Each parameter read also writes isdefault through ref, so the caller gets the value and
        /// a second int about that parameter from one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(213), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFuncStringPara([In] int index, ref int isdefault);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(214), PreserveSig]
        public virtual extern double GetFuncDoublePara([In] int index, ref int isdefault);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(215), PreserveSig]
        public virtual extern int MovePrev();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(216), PreserveSig]
        public virtual extern int MoveNext();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(217), PreserveSig]
        public virtual extern int GetFieldCount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(218), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFieldName([In] int fieldindex);

        /// <summary>
        /// Returns bool, while IsCellSelected, IsFormulaCell and IsModified return int, so the call
        /// sites differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(219), PreserveSig]
        public virtual extern bool IsEOF();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(220), PreserveSig]
        public virtual extern bool IsBOF();

        /// <summary>
        /// Both find dialog calls return nothing; FindDialogEx further down adds a search string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(221), PreserveSig]
        public virtual extern void FindDialog([In] int withReplaceButton);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(222), PreserveSig]
        public virtual extern void CloseFindDialog();

        /// <summary>
        /// Places an image by index; AddImage returns the index, and DeleteImage, UpdateImage and
        /// SaveImageFile take the same index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(223), PreserveSig]
        public virtual extern void SetCellImage([In] int col, [In] int row, [In] int sheet, [In] int imageindex, [In] int style, [In] int halign, [In] int valign);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(224), PreserveSig]
        public virtual extern int AddImage([In, MarshalAs(UnmanagedType.BStr)] string imagefile);

        /// <summary>
        /// Passes the displayed text, target and tip as three BSTRs; GetCellHyperLink returns one
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(225), PreserveSig]
        public virtual extern void SetCellHyperLink([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string celltext, [In, MarshalAs(UnmanagedType.BStr)] string url, [In, MarshalAs(UnmanagedType.BStr)] string tip);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(226), PreserveSig]
        public virtual extern void SetCellNote([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string note);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(227), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCellNote([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Returns the number of sheets, which bounds the sheet arguments used throughout this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(228), PreserveSig]
        public virtual extern int GetTotalSheets();

        /// <summary>
        /// The first int is the direction flag and the second the key column, followed by the range
        /// corners; SortRow mirrors this with a key row.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(229), PreserveSig]
        public virtual extern void SortCol([In] int assending, [In] int col, [In] int startcol, [In] int startrow, [In] int endCol, [In] int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(230), PreserveSig]
        public virtual extern void SortRow([In] int assending, [In] int row, [In] int startcol, [In] int startrow, [In] int endCol, [In] int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(231), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCellHyperLink([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Show calls take the flag first and the sheet second, and each has a Get...State twin
        /// taking only the sheet; SetSelectMode and SetSheetGridLineColor put the sheet first
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(232), PreserveSig]
        public virtual extern void ShowSheetLabel([In] int show, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(233), PreserveSig]
        public virtual extern int GetSheetLabelState([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(234), PreserveSig]
        public virtual extern void ShowTopLabel([In] int show, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(235), PreserveSig]
        public virtual extern int GetTopLabelState([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(236), PreserveSig]
        public virtual extern void ShowSideLabel([In] int show, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(237), PreserveSig]
        public virtual extern int GetSideLabelState([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(238), PreserveSig]
        public virtual extern void ShowVScroll([In] int show, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(239), PreserveSig]
        public virtual extern int GetVScrollState([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(240), PreserveSig]
        public virtual extern void ShowHScroll([In] int show, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(241), PreserveSig]
        public virtual extern int GetHScrollState([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(242), PreserveSig]
        public virtual extern void ShowGridLine([In] int show, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(243), PreserveSig]
        public virtual extern int GetGridLineState([In] int sheet);

        /// <summary>
        /// Takes no sheet argument, unlike the other Show calls in this group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(244), PreserveSig]
        public virtual extern void ShowPageBreak([In] int show);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(245), PreserveSig]
        public virtual extern int GetPageBreakState();

        /// <summary>
        /// Sets a sheet's label by index as a BSTR; GetSheetLabel reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(246), PreserveSig]
        public virtual extern void SetSheetLabel([In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string label);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(247), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSheetLabel([In] int sheet);

        /// <summary>
        /// Returns an int; SetModified further down lets the caller change that state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(248), PreserveSig]
        public virtual extern int IsModified();

        /// <summary>
        /// The default size setters lead with the sheet, unlike SetRowHeight and SetColWidth, which
        /// end with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(249), PreserveSig]
        public virtual extern void SetDefaultRowHeight([In] int sheet, [In] int type, [In] int height);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(250), PreserveSig]
        public virtual extern void SetDefaultColWidth([In] int sheet, [In] int type, [In] int width);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(251), PreserveSig]
        public virtual extern void SetRowPageBreak([In] int row, [In] int @set);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(252), PreserveSig]
        public virtual extern int IsRowPageBreak([In] int row);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(253), PreserveSig]
        public virtual extern void SetColPageBreak([In] int col, [In] int @set);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(254), PreserveSig]
        public virtual extern int IsColPageBreak([In] int col);

        /// <summary>
        /// Fixed columns are set by a start and end pair; GetFixedCol returns an int and writes the
        /// pair through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(255), PreserveSig]
        public virtual extern void SetFixedCol([In] int startcol, [In] int endCol);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(256), PreserveSig]
        public virtual extern int GetFixedCol(ref int startcol, ref int endCol);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(257), PreserveSig]
        public virtual extern void SetFixedRow([In] int startrow, [In] int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(258), PreserveSig]
        public virtual extern int GetFixedRow(ref int startrow, ref int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(259), PreserveSig]
        public virtual extern void SetSelectMode([In] int sheet, [In] int mode);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(260), PreserveSig]
        public virtual extern int GetSelectMode([In] int sheet);

        /// <summary>
        /// Draws lines over a range with type, size and color index; ClearGridLine takes the same
        /// range and type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(261), PreserveSig]
        public virtual extern void DrawGridLine([In] int startcol, [In] int startrow, [In] int endCol, [In] int endRow, [In] int type, [In] int size, [In] int colorindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(262), PreserveSig]
        public virtual extern void ClearGridLine([In] int startcol, [In] int startrow, [In] int endCol, [In] int endRow, [In] int type);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(263), PreserveSig]
        public virtual extern void D([In] int col, [In] int row, [In] int sheet, [In] double dblValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(264), PreserveSig]
        public virtual extern void S([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string strValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(265), PreserveSig]
        public virtual extern void Invalidate();

        /// <summary>
        /// Returns the current file name as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(266), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFileName();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(267), PreserveSig]
        public virtual extern void closefile();

        /// <summary>
        /// Appends sheets from a file by start and count and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(268), PreserveSig]
        public virtual extern int AppendSheetFromFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int start, [In] int count);

        /// <summary>
        /// Takes the destination index first and the source second; SetSheetIndex likewise takes
        /// the old index before the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(269), PreserveSig]
        public virtual extern void CopySheet([In] int dest, [In] int src);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(270), PreserveSig]
        public virtual extern void SetSheetIndex([In] int oldindex, [In] int newindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(271), PreserveSig]
        public virtual extern void FormulaWizard([In] int col, [In] int row);

        /// <summary>
        /// ProtectSheet returns nothing while UnProtectSheet returns an int, so only removal
        /// reports an outcome; IsSheetProtect lets a caller check the state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(272), PreserveSig]
        public virtual extern void ProtectSheet([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string pwd);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(273), PreserveSig]
        public virtual extern int UnProtectSheet([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string pwd);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(274), PreserveSig]
        public virtual extern int IsSheetProtect([In] int index);

        /// <summary>
        /// Takes the sheet first and a double scale; GetScreenScale further down reads it back for
        /// the same sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(275), PreserveSig]
        public virtual extern void SetScreenScale([In] int sheetindex, [In] double scale);

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(276), PreserveSig]
        public virtual extern void ResetContent();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(277), PreserveSig]
        public virtual extern int ImportTextDlg();

        /// <summary>
        /// Takes a type, a split string, the file name and a column limit in that order, while
        /// ExportTextFile takes the split string before the file name and ends with a value style.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(278), PreserveSig]
        public virtual extern int ImportTextFile([In] int type, [In, MarshalAs(UnmanagedType.BStr)] string splitstr, [In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int maxcols);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(279), PreserveSig]
        public virtual extern int ImportExcelDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(280), PreserveSig]
        public virtual extern int BacthExcelDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(281), PreserveSig]
        public virtual extern int ExportTextDlg();

        /// <summary>
        /// Writes the grid to an HTML file and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(282), PreserveSig]
        public virtual extern int ExportHtmlFile([In, MarshalAs(UnmanagedType.BStr)] string filename);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(283), PreserveSig]
        public virtual extern int ExportTextFile([In, MarshalAs(UnmanagedType.BStr)] string splitstr, [In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int valuestyle);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(284), PreserveSig]
        public virtual extern int ExportExcelDlg();

        /// <summary>
        /// Opens a dialog and returns the chosen text as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(285), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string InsertSpecialCharDlg();

        /// <summary>
        /// Returns bool, and takes a column and row but no sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(286), PreserveSig]
        public virtual extern bool InsertString([In] int col, [In] int row, [In, MarshalAs(UnmanagedType.BStr)] string str);

        /// <summary>
        /// The target is passed as a label string together with a sheet index; the call returns
        /// bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(287), PreserveSig]
        public virtual extern bool GoTo([In, MarshalAs(UnmanagedType.BStr)] string Cell, [In] int sheet);

        /// <summary>
        /// Clear and Fill take one option int and no range, so they apply to a range held in the
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(288), PreserveSig]
        public virtual extern void Clear([In] int option);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(289), PreserveSig]
        public virtual extern void Fill([In] int option);

        /// <summary>
        /// The dialog calls from here down take no arguments, so whatever they act on comes from
        /// state already in the control; the int-returning ones give a value the caller can test.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(290), PreserveSig]
        public virtual extern void CellPropertyDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(291), PreserveSig]
        public virtual extern int BatchInputFormulaDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(292), PreserveSig]
        public virtual extern void FormulaFillSerial();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(293), PreserveSig]
        public virtual extern void SetCellFormulaShowDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(294), PreserveSig]
        public virtual extern void SetCellFormulaColorDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(295), PreserveSig]
        public virtual extern void FormulaListDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(296), PreserveSig]
        public virtual extern int SortStyleSheetDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(297), PreserveSig]
        public virtual extern int SortValueSheetDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(298), PreserveSig]
        public virtual extern int BlanceDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(299), PreserveSig]
        public virtual extern int RangeRotateDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(300), PreserveSig]
        public virtual extern int RangeSortDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(301), PreserveSig]
        public virtual extern int RangeQueryDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(302), PreserveSig]
        public virtual extern int RangeClassSumDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(303), PreserveSig]
        public virtual extern int Range3DSumDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(304), PreserveSig]
        public virtual extern int Range3DViewDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(305), PreserveSig]
        public virtual extern int Range3DEasySumDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(306), PreserveSig]
        public virtual extern int Range3DQueryDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(307), PreserveSig]
        public virtual extern void Sheet3DQueryDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(308), PreserveSig]
        public virtual extern void FillSerialDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(309), PreserveSig]
        public virtual extern int WzdGetDataFromDBDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(310), PreserveSig]
        public virtual extern int WzdBigFontDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(311), PreserveSig]
        public virtual extern int WzdLabelDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(312), PreserveSig]
        public virtual extern void WzdBarCodeDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(313), PreserveSig]
        public virtual extern int WzdChartDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(314), PreserveSig]
        public virtual extern void FillBetweenSheet();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(315), PreserveSig]
        public virtual extern void DrawLineDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(316), PreserveSig]
        public virtual extern int HyperlinkDlg();

        /// <summary>
        /// Converts a column and row to a text label; LabelToCell goes the other way, returning a
        /// bool and writing the coordinates through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(317), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CellToLabel([In] int col, [In] int row);

        /// <summary>
        /// Returns a bool alongside the two ref outputs; the Ex and Area variants further down add
        /// sheet and second-corner outputs in the same style.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(318), PreserveSig]
        public virtual extern bool LabelToCell([In, MarshalAs(UnmanagedType.BStr)] string CellLabel, ref int col, ref int row);

        /// <summary>
        /// Reads back the scale set by SetScreenScale for one sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(319), PreserveSig]
        public virtual extern double GetScreenScale([In] int sheetindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(320), PreserveSig]
        public virtual extern void DeleteImage([In] int index);

        /// <summary>
        /// Hide and unhide calls take a start and end pair and no sheet, while IsRowHidden and
        /// IsColHidden further down each take a sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(321), PreserveSig]
        public virtual extern void SetRowHidden([In] int startrow, [In] int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(322), PreserveSig]
        public virtual extern void SetRowUnhidden([In] int startrow, [In] int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(323), PreserveSig]
        public virtual extern void SetColHidden([In] int startcol, [In] int endCol);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(324), PreserveSig]
        public virtual extern void SetColUnhidden([In] int startcol, [In] int endCol);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(325), PreserveSig]
        public virtual extern void FormatPainter();

        /// <summary>
        /// Sets a background image by the index from AddImage, with an option int and a sheet
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(326), PreserveSig]
        public virtual extern void SetBackImage([In] int imageindex, [In] int option, [In] int sheetindex);

        /// <summary>
        /// Returns a cell's formula text as a managed string; SetFormula further down writes it and
        /// returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(327), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFormula([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(328), PreserveSig]
        public virtual extern void SetModified([In] int flag);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(329), PreserveSig]
        public virtual extern void DelUserFunction([In, MarshalAs(UnmanagedType.BStr)] string name);

        /// <summary>
        /// The Ex readers take a file name before the usual col, row, sheet triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(330), PreserveSig]
        public virtual extern int GetCellDataTypeEx([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(331), PreserveSig]
        public virtual extern double GetCellDoubleEx([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(332), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCellStringEx([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(333), PreserveSig]
        public virtual extern void SetCellImageDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(334), PreserveSig]
        public virtual extern void SetGridBackImageDlg();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(335), PreserveSig]
        public virtual extern int SetFormula([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string text);

        /// <summary>
        /// Saves one sheet by index to a file name and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(336), PreserveSig]
        public virtual extern int SaveSheet([In] int sheetindex, [In, MarshalAs(UnmanagedType.BStr)] string filename);

        /// <summary>
        /// Color expressions are stored by index; SetCellTextColorExpr and SetCellBackColorExpr
        /// attach one to a cell by that index instead of a fixed color.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(337), PreserveSig]
        public virtual extern void SetColorExpr([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string exprstr);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(338), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetColorExpr([In] int index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(339), PreserveSig]
        public virtual extern void SetCellTextColorExpr([In] int col, [In] int row, [In] int sheet, [In] int colorexprindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(340), PreserveSig]
        public virtual extern int GetCellTextColorExpr([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(341), PreserveSig]
        public virtual extern void SetCellBackColorExpr([In] int col, [In] int row, [In] int sheet, [In] int colorexprindex);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(342), PreserveSig]
        public virtual extern int GetCellBackColorExpr([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// A per-sheet int setting for merged ranges when printing; GetMergeRangePrintAttr reads it
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(343), PreserveSig]
        public virtual extern void SetMergeRangePrintAttr([In] int sheetindex, [In] int repeat);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(344), PreserveSig]
        public virtual extern int GetMergeRangePrintAttr([In] int sheetindex);

        /// <summary>
        /// Sets a per-cell active flag; GetCellActive reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(345), PreserveSig]
        public virtual extern void SetCellActive([In] int col, [In] int row, [In] int sheet, [In] int active);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(346), PreserveSig]
        public virtual extern int GetCellActive([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(347), PreserveSig]
        public virtual extern void SaveEdit();

        /// <summary>
        /// Takes an int flag; GetShowFormula reads it back as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(348), PreserveSig]
        public virtual extern void SetShowFormula([In] int bShow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(349), PreserveSig]
        public virtual extern int GetShowFormula();

        /// <summary>
        /// MarshalAs Struct marshals the object as a VARIANT; data is ref, so the control fills it,
        /// and ReadFromBuffer takes the same VARIANT kind as input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(350), PreserveSig]
        public virtual extern int SaveToBuffer([MarshalAs(UnmanagedType.Struct)] ref object data);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(351), PreserveSig]
        public virtual extern int ReadFromBuffer([In, MarshalAs(UnmanagedType.Struct)] object data);

        /// <summary>
        /// Read-backs for the print titles are void and write the start and end through ref ints,
        /// so the caller must initialize both first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(352), PreserveSig]
        public virtual extern void PrintGetTopTitle(ref int startrow, ref int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(353), PreserveSig]
        public virtual extern void PrintGetBottomTitle(ref int startrow, ref int endRow);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(354), PreserveSig]
        public virtual extern void PrintGetLeftTitle(ref int startcol, ref int endCol);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(355), PreserveSig]
        public virtual extern void PrintGetRightTitle(ref int startcol, ref int endCol);

        /// <summary>
        /// Sets text orientation as an int code; GetCellTextOrientation returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(356), PreserveSig]
        public virtual extern void SetCellTextOrientation([In] int col, [In] int row, [In] int sheet, [In] int textdir);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(357), PreserveSig]
        public virtual extern int GetCellTextOrientation([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Walking the selected cells uses a first call and then repeated next calls; both write
        /// the position through ref col and row and return an int alongside.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(358), PreserveSig]
        public virtual extern int GetFirstSelectedCell(ref int col, ref int row);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(359), PreserveSig]
        public virtual extern int GetNextSelectedCell(ref int col, ref int row);

        /// <summary>
        /// Takes search text plus four option ints and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(360), PreserveSig]
        public virtual extern int Find([In, MarshalAs(UnmanagedType.BStr)] string SearchText, [In] int SearchDir, [In] int SearchMode, [In] int SearchRange, [In] int SearchOption);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(361), PreserveSig]
        public virtual extern int GetPrintPara();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(362), PreserveSig]
        public virtual extern int GetPrintLabel();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(363), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPrinter();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(364), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PrintGetHeader();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(365), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PrintGetFooter();

        /// <summary>
        /// Sets a per-cell print-hide option; GetCellPrintHide reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(366), PreserveSig]
        public virtual extern void SetCellPrintHide([In] int col, [In] int row, [In] int sheet, [In] int option);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(367), PreserveSig]
        public virtual extern int GetCellPrintHide([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// The Compages calls take a start and end pair, and the Remove calls take nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(368), PreserveSig]
        public virtual extern void AddRowCompages([In] int start, [In] int end);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(369), PreserveSig]
        public virtual extern void DeleteRowCompages([In] int start, [In] int end);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(370), PreserveSig]
        public virtual extern void AddColCompages([In] int start, [In] int end);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(371), PreserveSig]
        public virtual extern void DeleteColCompages([In] int start, [In] int end);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(372), PreserveSig]
        public virtual extern void RemoveRowCompages();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(373), PreserveSig]
        public virtual extern void RemoveColCompages();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(374), PreserveSig]
        public virtual extern void RemoveAllCompages();

        /// <summary>
        /// Writes sheet, col and row through ref in that order; CellToLabelEx also takes sheet
        /// first, unlike the per-cell setters, which put it third.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(375), PreserveSig]
        public virtual extern bool LabelToCellEx([In, MarshalAs(UnmanagedType.BStr)] string CellLabel, ref int sheet, ref int col, ref int row);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(376), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CellToLabelEx([In] int sheet, [In] int col, [In] int row);

        /// <summary>
        /// Writes both corners through four ref ints and returns a bool; LabelToAreaEx adds a sheet
        /// output in front.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(377), PreserveSig]
        public virtual extern bool LabelToArea([In, MarshalAs(UnmanagedType.BStr)] string AreaLabel, ref int col1, ref int row1, ref int col2, ref int row2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(378), PreserveSig]
        public virtual extern bool LabelToAreaEx([In, MarshalAs(UnmanagedType.BStr)] string AreaLabel, ref int sheet, ref int col1, ref int row1, ref int col2, ref int row2);

        /// <summary>
        /// AreaToLabel and AreaToLabelEx are the reverse of LabelToArea and LabelToAreaEx, with the
        /// sheet first in the Ex form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(379), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AreaToLabel([In] int col1, [In] int row1, [In] int col2, [In] int row2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(380), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AreaToLabelEx([In] int sheet, [In] int col1, [In] int row1, [In] int col2, [In] int row2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(381), PreserveSig]
        public virtual extern void DefineVariableDlg();

        /// <summary>
        /// Named variables can stand for a cell, an area, a double or a string; each define call
        /// returns bool, and the Get calls return values through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(382), PreserveSig]
        public virtual extern bool DefineCellVar([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(383), PreserveSig]
        public virtual extern bool DefineAreaVar([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int col1, [In] int row1, [In] int col2, [In] int row2, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(384), PreserveSig]
        public virtual extern bool DefineDoubleVar([In, MarshalAs(UnmanagedType.BStr)] string name, [In] double value);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(385), PreserveSig]
        public virtual extern bool DefineStringVar([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string @string);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(386), PreserveSig]
        public virtual extern bool GetCellVar([In, MarshalAs(UnmanagedType.BStr)] string name, ref int col, ref int row, ref int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(387), PreserveSig]
        public virtual extern bool GetAreaVar([In, MarshalAs(UnmanagedType.BStr)] string name, ref int col1, ref int row1, ref int col2, ref int row2, ref int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(388), PreserveSig]
        public virtual extern bool GetDoubleVar([In, MarshalAs(UnmanagedType.BStr)] string name, ref double value);

        /// <summary>
        /// A ref string marshaled as BStr sends the current string in and replaces it with the
        /// control's BSTR on return; the @ is needed because string is a keyword.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(389), PreserveSig]
        public virtual extern bool GetStringVar([In, MarshalAs(UnmanagedType.BStr)] string name, [MarshalAs(UnmanagedType.BStr)] ref string @string);

        /// <summary>
        /// Deletes a variable by index; GetVarCount bounds the index, and GetIndex maps a name to
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(390), PreserveSig]
        public virtual extern void DeleteVar([In] int index);

        /// <summary>
        /// Enumerates by index, writing the name and a type int through ref and returning bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(391), PreserveSig]
        public virtual extern bool EnumVar([In] int index, [MarshalAs(UnmanagedType.BStr)] ref string name, ref int type);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(392), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindCellVar([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Looks up a variable by area and writes its name through a ref BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(393), PreserveSig]
        public virtual extern bool FindAreaVar([In] int col1, [In] int row1, [In] int col2, [In] int row2, [In] int sheet, [MarshalAs(UnmanagedType.BStr)] ref string name);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(394), PreserveSig]
        public virtual extern int GetVarCount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(395), PreserveSig]
        public virtual extern int GetIndex([In, MarshalAs(UnmanagedType.BStr)] string name);

        /// <summary>
        /// Chart calls identify a chart by index and sheet at the end of the argument list;
        /// SetChartType returns bool while GetChartType returns the int type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(396), PreserveSig]
        public virtual extern bool SetChartType([In] int nType, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(397), PreserveSig]
        public virtual extern int GetChartType([In] int index, [In] int sheet);

        /// <summary>
        /// Returns only a bool, not the new chart's index; GetChartCount and GetTopChartIndex
        /// further down are the calls that return chart indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(398), PreserveSig]
        public virtual extern bool CreateChart([In] int col1, [In] int row1, [In] int col2, [In] int row2, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(399), PreserveSig]
        public virtual extern bool DeleteChart([In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(400), PreserveSig]
        public virtual extern bool ReDrawChart([In] int index, [In] int sheet);

        /// <summary>
        /// Setter and getter put the corners first and the chart index and sheet last; the getter
        /// writes the corners through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(401), PreserveSig]
        public virtual extern bool SetChartDataArea([In] int col1, [In] int row1, [In] int col2, [In] int row2, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(402), PreserveSig]
        public virtual extern bool GetChartDataArea(ref int col1, ref int row1, ref int col2, ref int row2, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(403), PreserveSig]
        public virtual extern int GetChartCount([In] int sheet);

        /// <summary>
        /// Series orientation uses an int code with the chart index and sheet; GetSeriesOri reads
        /// it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(404), PreserveSig]
        public virtual extern bool SetSeriesOri([In] int nOri, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(405), PreserveSig]
        public virtual extern int GetSeriesOri([In] int index, [In] int sheet);

        /// <summary>
        /// Series name calls take the series index before the chart index and sheet; the getter
        /// writes the name through a ref BSTR and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(406), PreserveSig]
        public virtual extern bool SetSeriesName([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int seriesindex, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(407), PreserveSig]
        public virtual extern bool GetSeriesName([MarshalAs(UnmanagedType.BStr)] ref string name, [In] int seriesindex, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(408), PreserveSig]
        public virtual extern int GetSeriesCount([In] int index, [In] int sheet);

        /// <summary>
        /// The x-axis label area uses the same corner layout as SetChartDataArea.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(409), PreserveSig]
        public virtual extern bool SetXLabelArea([In] int col1, [In] int row1, [In] int col2, [In] int row2, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(410), PreserveSig]
        public virtual extern bool GetXLabelArea(ref int col1, ref int row1, ref int col2, ref int row2, [In] int index, [In] int sheet);

        /// <summary>
        /// Title setters return nothing while the getters return bool and write the text through a
        /// ref BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(411), PreserveSig]
        public virtual extern void SetChartTittle([In, MarshalAs(UnmanagedType.BStr)] string strTittle, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(412), PreserveSig]
        public virtual extern bool GetChartTittle([MarshalAs(UnmanagedType.BStr)] ref string strTittle, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(413), PreserveSig]
        public virtual extern void SetXAxisTittle([In, MarshalAs(UnmanagedType.BStr)] string strTittle, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(414), PreserveSig]
        public virtual extern bool GetXAxisTittle([MarshalAs(UnmanagedType.BStr)] ref string strTittle, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(415), PreserveSig]
        public virtual extern void SetYAxisTittle([In, MarshalAs(UnmanagedType.BStr)] string strTittle, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(416), PreserveSig]
        public virtual extern bool GetYAxisTittle([MarshalAs(UnmanagedType.BStr)] ref string strTittle, [In] int index, [In] int sheet);

        /// <summary>
        /// The chart Show calls take a C# bool, while the sheet-level Show calls take an int flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(417), PreserveSig]
        public virtual extern void ShowChartTittle([In] bool bShow, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(418), PreserveSig]
        public virtual extern void ShowXAxisTittle([In] bool bShow, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(419), PreserveSig]
        public virtual extern void ShowYAxisTittle([In] bool bShow, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(420), PreserveSig]
        public virtual extern void ShowXAxis([In] bool bShow, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(421), PreserveSig]
        public virtual extern void ShowYAxis([In] bool bShow, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(422), PreserveSig]
        public virtual extern void ShowChartMainGrid([In] bool bShow, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(423), PreserveSig]
        public virtual extern void ShowChartHypGrid([In] bool bShow, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(424), PreserveSig]
        public virtual extern void ShowLegend([In] bool bShow, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(425), PreserveSig]
        public virtual extern void ShowDataSign([In] bool bShow, [In] int index, [In] int sheet);

        /// <summary>
        /// Sets the chart font by name and size as separate values, unlike SetCellFont, which takes
        /// an index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(426), PreserveSig]
        public virtual extern void SetChartFont([In, MarshalAs(UnmanagedType.BStr)] string fontname, [In] int fontsize, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(427), PreserveSig]
        public virtual extern bool GetChartFont([MarshalAs(UnmanagedType.BStr)] ref string fontname, ref int fontsize, [In] int index, [In] int sheet);

        /// <summary>
        /// Colors go in as an int, and GetChartFontColor writes one back through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(428), PreserveSig]
        public virtual extern void SetChartFontColor([In] int rgb, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(429), PreserveSig]
        public virtual extern void GetChartFontColor(ref int rgb, [In] int index, [In] int sheet);

        /// <summary>
        /// Moves a chart by corner coordinates; FillGridWithChart takes only the chart index and
        /// sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(430), PreserveSig]
        public virtual extern void MoveChartOnArea([In] int col1, [In] int row1, [In] int col2, [In] int row2, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(431), PreserveSig]
        public virtual extern void FillGridWithChart([In] int index, [In] int sheet);

        /// <summary>
        /// Element calls add an elementtype int in front of the chart index and sheet, so one chart
        /// carries separate font and color settings per element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(432), PreserveSig]
        public virtual extern void SetChartElementFont([In, MarshalAs(UnmanagedType.BStr)] string fontname, [In] int fontsize, [In] int elementtype, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(433), PreserveSig]
        public virtual extern void GetChartElementFont([MarshalAs(UnmanagedType.BStr)] ref string fontname, ref int fontsize, [In] int elementtype, [In] int index, [In] int sheet);

        /// <summary>
        /// Writes the four style flags through ref in the order underline, italic, bold, strikeout;
        /// SetChartElementFontStyle takes them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(434), PreserveSig]
        public virtual extern void GetChartElementFontStyle(ref int underline, ref int italic, ref int bold, ref int strikeout, [In] int elementtype, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(435), PreserveSig]
        public virtual extern void SetChartElementFontColor([In] int rgb, [In] int elementtype, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(436), PreserveSig]
        public virtual extern void GetChartElementFontColor(ref int rgb, [In] int elementtype, [In] int index, [In] int sheet);

        /// <summary>
        /// Border and background color calls use the same (rgb, elementtype, index, sheet) layout
        /// as the element font color calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(437), PreserveSig]
        public virtual extern void SetChartBorderColor([In] int rgb, [In] int elementtype, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(438), PreserveSig]
        public virtual extern void GetChartBorderColor(ref int rgb, [In] int elementtype, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(439), PreserveSig]
        public virtual extern void SetChartBkColor([In] int rgb, [In] int elementtype, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(440), PreserveSig]
        public virtual extern void GetChartBkColor(ref int rgb, [In] int elementtype, [In] int index, [In] int sheet);

        /// <summary>
        /// Writes a chart to a bitmap file and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(441), PreserveSig]
        public virtual extern int SaveChartAsBitmapFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(442), PreserveSig]
        public virtual extern void SetChartElementFontStyle([In] int underline, [In] int italic, [In] int bold, [In] int strikeout, [In] int elementtype, [In] int index, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(443), PreserveSig]
        public virtual extern int GetTopChartIndex([In] int sheet);

        /// <summary>
        /// Sets a print sheet option with no sheet argument; PrintGetSheetOpt reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(444), PreserveSig]
        public virtual extern void PrintSetSheetOpt([In] int para);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(445), PreserveSig]
        public virtual extern int PrintGetSheetOpt();

        /// <summary>
        /// Data labels are addressed by point, series and chart index plus sheet, in that order;
        /// GetDataSign writes the label through a ref BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(446), PreserveSig]
        public virtual extern void SetDataSign([In, MarshalAs(UnmanagedType.BStr)] string label, [In] int pointIndex, [In] int seriesindex, [In] int chartIndex, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(447), PreserveSig]
        public virtual extern void GetDataSign([MarshalAs(UnmanagedType.BStr)] ref string label, [In] int pointIndex, [In] int seriesindex, [In] int chartIndex, [In] int sheet);

        /// <summary>
        /// PDF and CSV calls return bool, while the Excel and text file calls return int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(448), PreserveSig]
        public virtual extern bool ExportPdfFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int sheet, [In] int start, [In] int count);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(449), PreserveSig]
        public virtual extern bool ExportCSVFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(450), PreserveSig]
        public virtual extern bool ImportCSVFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int sheet);

        /// <summary>
        /// Takes a C# bool flag and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(451), PreserveSig]
        public virtual extern void SetUseInDephi([In] bool bDephi);

        /// <summary>
        /// These checks take a sheet, unlike SetRowHidden and SetColHidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(452), PreserveSig]
        public virtual extern bool IsRowHidden([In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(453), PreserveSig]
        public virtual extern bool IsColHidden([In] int col, [In] int sheet);

        /// <summary>
        /// Takes the formula text as a BSTR and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(454), PreserveSig]
        public virtual extern bool InputFormulaToBar([In, MarshalAs(UnmanagedType.BStr)] string strFormula);

        /// <summary>
        /// Returns a page count for one sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(455), PreserveSig]
        public virtual extern int PrintGetPages([In] int sheet);

        /// <summary>
        /// Takes no arguments and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(456), PreserveSig]
        public virtual extern bool OnIdle();

        /// <summary>
        /// Reads one margin per call through a side flag, while PrintSetMargin sets all four at
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(457), PreserveSig]
        public virtual extern int PrintGetMargin([In] int SideFlag);

        /// <summary>
        /// Returns the text of a droplist cell as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(458), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDroplistCellItemString([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Passes the password as a BSTR and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(459), PreserveSig]
        public virtual extern void SetFilePassword([In, MarshalAs(UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Sets the starting page number; PrintGetPaperStartNo further down reads it for a given
        /// sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(460), PreserveSig]
        public virtual extern void PrintSetPaperStartNo([In] int StartNo);

        /// <summary>
        /// Copies is a short, so a C# int must be cast before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(461), PreserveSig]
        public virtual extern void PrintSetPrintCopies([In] short Copies);

        /// <summary>
        /// Takes a print type int and the range as text, and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(462), PreserveSig]
        public virtual extern int PrintSetPrintRange([In] int PrintType, [In, MarshalAs(UnmanagedType.BStr)] string PrintRange);

        /// <summary>
        /// Adds a C# bool embed flag to the two int options PrintPreview takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(463), PreserveSig]
        public virtual extern void PrintPreviewEx([In] int PageSetOption, [In] int valuesheet, [In] bool bEmbed);

        /// <summary>
        /// Adds a search string to FindDialog's single flag; ReplaceDialog takes both find and
        /// replace strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(464), PreserveSig]
        public virtual extern void FindDialogEx([In] int withReplaceButton, [In, MarshalAs(UnmanagedType.BStr)] string strFind);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(465), PreserveSig]
        public virtual extern void ReplaceDialog([In, MarshalAs(UnmanagedType.BStr)] string strFind, [In, MarshalAs(UnmanagedType.BStr)] string strReplace);

        /// <summary>
        /// Writes the cell rectangle through four ref ints in left, top, right, bottom order; the
        /// two bools select whether merged areas and intersection are taken into account.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(466), PreserveSig]
        public virtual extern void GetCellRect([In] int col, [In] int row, ref int left, ref int top, ref int right, ref int bottom, [In] bool bWithJoin, [In] bool bIntersect);

        /// <summary>
        /// Clears a range on a given sheet with an option int, unlike Clear, which takes only an
        /// option.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(467), PreserveSig]
        public virtual extern void ClearArea([In] int startcol, [In] int startrow, [In] int endCol, [In] int endRow, [In] int sheet, [In] int option);

        /// <summary>
        /// Sets the print range for an explicit sheet; GetPrintRangeEx reads it back through ref
        /// with the sheet passed first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(468), PreserveSig]
        public virtual extern void PrintRangeEx([In] int col1, [In] int row1, [In] int col2, [In] int row2, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(469), PreserveSig]
        public virtual extern void GetPrintRangeEx([In] int sheet, ref int col1, ref int row1, ref int col2, ref int row2);

        /// <summary>
        /// Takes a sheet and a page selector, unlike PrintPageSetup, which takes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(470), PreserveSig]
        public virtual extern void PrintPageSetupEx([In] int sheet, [In] int iSelectPage);

        /// <summary>
        /// Returns a variable's type as an int from its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(471), PreserveSig]
        public virtual extern int GetVarType([In, MarshalAs(UnmanagedType.BStr)] string name);

        /// <summary>
        /// Selects the current sheet by name; GetSheetIndex returns the index for a name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(472), PreserveSig]
        public virtual extern void SetCurSheetEx([In, MarshalAs(UnmanagedType.BStr)] string SheetName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(473), PreserveSig]
        public virtual extern int GetSheetIndex([In, MarshalAs(UnmanagedType.BStr)] string SheetName);

        /// <summary>
        /// IntStart is an int here, while InsertSheetToFile takes it as a short and
        /// InsertSheetToFileEx takes it as an int again, so call sites need different argument
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(474), PreserveSig]
        public virtual extern int InsertSheetFromFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int start, [In] int count, [In] int IntStart);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(475), PreserveSig]
        public virtual extern int InsertSheetToFile([In] int start, [In] int count, [In, MarshalAs(UnmanagedType.BStr)] string filename, [In] short IntStart);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(476), PreserveSig]
        public virtual extern int AppendSheetToFile([In] int start, [In] int count, [In, MarshalAs(UnmanagedType.BStr)] string filename);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(477), PreserveSig]
        public virtual extern bool CopySheetFromFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int sheetFrom, [In] int sheetTo);

        /// <summary>
        /// Takes a section and a cursor type as ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(478), PreserveSig]
        public virtual extern void SetGridCursor([In] int Section, [In] int TypeCursor);

        /// <summary>
        /// Cell tips are read and written as BSTRs by cell address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(479), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCellTip([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(480), PreserveSig]
        public virtual extern void SetCellTip([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string strTip);

        /// <summary>
        /// Starts editing at a column and row with no sheet; SaveEdit commits an edit with no
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(481), PreserveSig]
        public virtual extern void StartEdit([In] int col, [In] int row);

        /// <summary>
        /// Copies a sheet to a file and returns bool, matching CopySheetFromFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(482), PreserveSig]
        public virtual extern bool CopySheetToFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int sheetFrom, [In] int sheetTo);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(483), PreserveSig]
        public virtual extern bool SaveImageFile([In] int imageindex, [In, MarshalAs(UnmanagedType.BStr)] string imagefile);

        /// <summary>
        /// Follows the Show pattern with the flag first and the sheet second; GetFixedLinesState
        /// reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(484), PreserveSig]
        public virtual extern void ShowFixedLines([In] int show, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(485), PreserveSig]
        public virtual extern int GetFixedLinesState([In] int sheet);

        /// <summary>
        /// Takes no arguments and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(486), PreserveSig]
        public virtual extern bool PrintSetDefaultPrinter();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(487), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDefaultFontName();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(488), PreserveSig]
        public virtual extern int GetDefaultFontSize();

        /// <summary>
        /// Returns the image index attached to a cell, the same index AddImage hands out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(489), PreserveSig]
        public virtual extern int GetCellImageIndex([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Returns the whole document as one managed string; ReadFromExcelXML takes such a string
        /// and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(490), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveToExcelXML();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(491), PreserveSig]
        public virtual extern int PrintGetHAlign([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(492), PreserveSig]
        public virtual extern int PrintGetVAlign([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(493), PreserveSig]
        public virtual extern int PrintGetPaperStartNo([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(494), PreserveSig]
        public virtual extern int PrintGetPageBreak([In] int sheet);

        /// <summary>
        /// Reads one side of the print area per call through tagSide, with a sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(495), PreserveSig]
        public virtual extern int PrintGetPrintArea([In] int tagSide, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(496), PreserveSig]
        public virtual extern int PrintGetAdjustPageLen([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(497), PreserveSig]
        public virtual extern bool ReadDBFFile([In, MarshalAs(UnmanagedType.BStr)] string filename);

        /// <summary>
        /// Paper width and height are read per sheet; PrintSetCustomPaper sets both with a sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(498), PreserveSig]
        public virtual extern int PrintGetPaperWidth([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(499), PreserveSig]
        public virtual extern int PrintGetPaperHeight([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(500), PreserveSig]
        public virtual extern void PrintSetCustomPaper([In] int width, [In] int height, [In] int sheet);

        /// <summary>
        /// The Ex file calls add a password BSTR; in the From variants it comes right after the
        /// file name, and in the To variants it follows the file name at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(501), PreserveSig]
        public virtual extern int AppendSheetFromFileEx([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] int start, [In] int count);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(502), PreserveSig]
        public virtual extern int AppendSheetToFileEx([In] int start, [In] int count, [In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string password);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(503), PreserveSig]
        public virtual extern int InsertSheetFromFileEx([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] int start, [In] int count, [In] int IntStart);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(504), PreserveSig]
        public virtual extern int InsertSheetToFileEx([In] int start, [In] int count, [In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] int IntStart);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(505), PreserveSig]
        public virtual extern bool CopySheetFromFileEx([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] int sheetFrom, [In] int sheetTo);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(506), PreserveSig]
        public virtual extern bool CopySheetToFileEx([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] int sheetFrom, [In] int sheetTo);

        /// <summary>
        /// Same as SetSpinCell with a trailing option int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(507), PreserveSig]
        public virtual extern void SetSpinCellEx([In] int col, [In] int row, [In] int sheet, [In] double min, [In] double max, [In] double step, [In] int option);

        /// <summary>
        /// Same signature as GetCellString; only the dispatch ID differs, so the two are separate
        /// entry points in the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(508), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCellString2([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Same signature as GetCellDouble with a different dispatch ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(509), PreserveSig]
        public virtual extern double GetCellDouble2([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(510), PreserveSig]
        public virtual extern bool UpdateImage([In] int imageindex, [In, MarshalAs(UnmanagedType.BStr)] string imagefile);

        /// <summary>
        /// The button, check and radio cell readers return that cell's text as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(511), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetBtnCellString([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(512), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCheckCellString([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(513), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRadioCellString([In] int col, [In] int row, [In] int sheet);

        /// <summary>
        /// Takes the date and time as a BSTR, not a DateTime, and returns bool; the parameter name
        /// DateTime shadows the type name only inside this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(514), PreserveSig]
        public virtual extern bool SetCellDateTime([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string DateTime);

        /// <summary>
        /// Takes the value first and the sheet second, while SetCellHideZero takes the cell address
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(515), PreserveSig]
        public virtual extern void SetSheetHideZero([In] int para, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(516), PreserveSig]
        public virtual extern int GetSheetHideZero([In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(517), PreserveSig]
        public virtual extern bool ReadFromExcelXML([In, MarshalAs(UnmanagedType.BStr)] string ExcelXML);

        /// <summary>
        /// Takes the sheet first and an int color; GetSheetGridLineColor reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(518), PreserveSig]
        public virtual extern void SetSheetGridLineColor([In] int sheet, [In] int rgb);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(519), PreserveSig]
        public virtual extern int GetSheetGridLineColor([In] int sheet);

        /// <summary>
        /// Takes a single para value plus a sheet, unlike PrintPara's four ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(520), PreserveSig]
        public virtual extern void PrintPara1([In] int para, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(521), PreserveSig]
        public virtual extern void LocalizeControl([In] int LangID);

        /// <summary>
        /// Takes the tree as an XML BSTR plus leaf and branch image indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(522), PreserveSig]
        public virtual extern void SetDroptreeCell([In] int col, [In] int row, [In] int sheet, [In, MarshalAs(UnmanagedType.BStr)] string xml, [In] int nLeafIamgeIndex, [In] int nBranchImageIndex, [In] int option);

        /// <summary>
        /// Adds a sheet argument to ExportExcelFile and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(523), PreserveSig]
        public virtual extern int ExportExcelFileEx([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int sheet);

        /// <summary>
        /// A per-cell bool flag read and written by cell address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(524), PreserveSig]
        public virtual extern bool GetXLineDisabled([In] int col, [In] int row, [In] int sheet);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(525), PreserveSig]
        public virtual extern void SetXLineDisabled([In] int col, [In] int row, [In] int sheet, [In] bool bDisable);

        /// <summary>
        /// Checks a file by name and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(526), PreserveSig]
        public virtual extern bool IsFileProtected([In, MarshalAs(UnmanagedType.BStr)] string filename);

        /// <summary>
        /// The negative dispatch ID is the standard one OLE containers use for a control's About
        /// box.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-552), PreserveSig]
        public virtual extern void AboutBox();
    }
}
