/*
 * Keeps a voucher's insurance and freight cells in line with its chosen incoterm, and builds the
 * incoterm remark text. Typed private properties read and write cells on the header's first row
 * and on the detail row picked by _row. A DBNull cell maps to the UFNull sentinels, and a cell is
 * assigned only when its value differs. SetIncotermRemark composes the remark and, when the
 * incoterm code column changed, calls InputIncoterm. InputIncoterm reopens the insurance and
 * freight cells, then clears and locks them by code. For non-CIF codes it also reruns
 * PriceCalculate for each detail row. GetCellEditState answers the grid's edit-state queries with
 * the same code rule.
 */
using System;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using System.Data;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// Edit-state rules and remark logic for the incoterm fields of a header/detail voucher,
    /// reached through the ICellEditState callback and the two public methods.
    /// </summary>
    public class Incoterm : ICellEditState
    {
        /// <summary>
        /// Column names used as keys into the header and detail row views and compared against the
        /// columnname arguments. _csvenname and _cinsurancevenname are only used for edit states
        /// and have no accessor.
        /// </summary>
        public const string _iincotermid = "iincotermid";
        public const string _cincotermcode = "cincotermcode";
        public const string _cincotermremark = "cincotermremark";
        public const string _caportenglish = "caportenglish";
        public const string _fgeneralcomrate = "fgeneralcomrate";
        public const string _csportenglish = "csportenglish";
        public const string _finsurance = "finsurance";
        public const string _fnatinsurance = "fnatinsurance";
        public const string _fnatfreight = "fnatfreight";
        public const string _ffreight = "ffreight";
        public const string _finsurancesum = "finsurancesum";
        public const string _fnatinsurancesum = "fnatinsurancesum";
        public const string _binsurancetofare = "binsurancetofare";
        public const string _cinsurancevenname = "cinsurancevenname";
        public const string _fnatfreightsum = "fnatfreightsum";
        public const string _ffreightsum = "ffreightsum";
        public const string _bfreighttofare = "bfreighttofare";
        public const string _csvencode = "csvencode";
        public const string _csvenname = "csvenname";

        /// <summary>
        /// Handed on to each PriceCalculate created in InputIncoterm.
        /// </summary>
        private CalledContext _calledcontext;
        private UFDataTable _header;
        private UFDataTable _detail;
        /// <summary>
        /// Index of the detail row that detailrow and the detail accessors address. Only
        /// InputIncoterm sets it, inside its loop, so it stays 0 until that loop runs.
        /// </summary>
        private int _row;
        public Incoterm(UFDataTable header, UFDataTable detail, CalledContext calledcontext)
        {
            _header = header;
            _detail = detail;
            _calledcontext = calledcontext;
        }
        /// <summary>
        /// Always the first row of the header's primary view, so every header accessor needs at
        /// least one header row.
        /// </summary>
        private UFDataRowView headerrow
        {
            get { return _header.PrimaryView[0]; }
        }
        private UFDataRowView detailrow
        {
            get { return _detail.PrimaryView[_row]; }
        }
        /// <summary>
        /// Getter returns UFNull.IntValue for DBNull and otherwise parses the cell's string form,
        /// so a non-numeric cell throws FormatException.
        /// </summary>
        private int iincotermid
        {
            get
            {
                if (headerrow[_iincotermid] == System.DBNull.Value)
                {
                    return UFNull.IntValue;
                }
                else
                {

                    return int.Parse(headerrow[_iincotermid].ToString());
                }
            }
            // Passing UFNull.IntValue clears the cell to DBNull. Any other value is written only
            // when the cell is null or parses to a different number, so an equal value leaves the
            // cell unassigned.
            set
            {
                if (value == UFNull.IntValue)
                {
                    if (headerrow[_iincotermid] != System.DBNull.Value)
                    {
                        headerrow[_iincotermid] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (headerrow[_iincotermid] is System.DBNull || int.Parse(headerrow[_iincotermid].ToString()) != value)
                    {
                        headerrow[_iincotermid] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Getter uses DBNull's ToString, so a null code reads as an empty string, which later
        /// counts as neither "CIF" nor a code starting with "C".
        /// </summary>
        private string cincotermcode
        {
            get { return headerrow[_cincotermcode].ToString(); }
            // Compared as text, so the cell is written only when its string form differs from the
            // new value.
            set
            {
                if (headerrow[_cincotermcode] is System.DBNull || headerrow[_cincotermcode].ToString() != value)
                {
                    headerrow[_cincotermcode] = value;
                }
            }
        }
        /// <summary>
        /// Written by SetIncotermRemark and never read in this class.
        /// </summary>
        private string cincotermremark
        {
            get { return headerrow[_cincotermremark].ToString(); }
            set
            {
                if (headerrow[_cincotermremark] is System.DBNull || headerrow[_cincotermremark].ToString() != value)
                {
                    headerrow[_cincotermremark] = value;
                }
            }
        }
        /// <summary>
        /// Port text appended to the remark for incoterm ids 5 and 6.
        /// </summary>
        private string caportenglish
        {
            get { return headerrow[_caportenglish].ToString(); }
            set
            {
                if (headerrow[_caportenglish] is System.DBNull || headerrow[_caportenglish].ToString() != value)
                {
                    headerrow[_caportenglish] = value;
                }
            }
        }
        /// <summary>
        /// Port text appended to the remark for incoterm id 4.
        /// </summary>
        private string csportenglish
        {
            get { return headerrow[_csportenglish].ToString(); }
            set
            {
                if (headerrow[_csportenglish] is System.DBNull || headerrow[_csportenglish].ToString() != value)
                {
                    headerrow[_csportenglish] = value;
                }
            }
        }
        /// <summary>
        /// Same null-sentinel pattern as iincotermid, with decimal. Id 4 puts it into the remark
        /// only when it is not UFNull.DecimalValue.
        /// </summary>
        private decimal fgeneralcomrate
        {
            get
            {
                if (headerrow[_fgeneralcomrate] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {

                    return decimal.Parse(headerrow[_fgeneralcomrate].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (headerrow[_fgeneralcomrate] != System.DBNull.Value)
                    {
                        headerrow[_fgeneralcomrate] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (headerrow[_fgeneralcomrate] is System.DBNull || decimal.Parse(headerrow[_fgeneralcomrate].ToString()) != value)
                    {
                        headerrow[_fgeneralcomrate] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Detail-row accessor: it reads and writes row _row, so it is only meaningful after
        /// InputIncoterm's loop has set that index.
        /// </summary>
        private decimal finsurance
        {
            get
            {
                if (detailrow[_finsurance] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {

                    return decimal.Parse(detailrow[_finsurance].ToString());
                }
            }
            // UFNull.DecimalValue clears the cell to DBNull, and other values are written only
            // when they differ from the parsed cell.
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (detailrow[_finsurance] != System.DBNull.Value)
                    {
                        detailrow[_finsurance] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (detailrow[_finsurance] is System.DBNull || decimal.Parse(detailrow[_finsurance].ToString()) != value)
                    {
                        detailrow[_finsurance] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Detail-row accessor bound to _row, cleared together with finsurance when the code is not
        /// "CIF".
        /// </summary>
        private decimal fnatinsurance
        {
            get
            {
                if (detailrow[_fnatinsurance] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {

                    return decimal.Parse(detailrow[_fnatinsurance].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (detailrow[_fnatinsurance] != System.DBNull.Value)
                    {
                        detailrow[_fnatinsurance] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (detailrow[_fnatinsurance] is System.DBNull || decimal.Parse(detailrow[_fnatinsurance].ToString()) != value)
                    {
                        detailrow[_fnatinsurance] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Detail-row accessor bound to _row, cleared together with ffreight when the code does not
        /// start with "C".
        /// </summary>
        private decimal fnatfreight
        {
            get
            {
                if (detailrow[_fnatfreight] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {

                    return decimal.Parse(detailrow[_fnatfreight].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (detailrow[_fnatfreight] != System.DBNull.Value)
                    {
                        detailrow[_fnatfreight] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (detailrow[_fnatfreight] is System.DBNull || decimal.Parse(detailrow[_fnatfreight].ToString()) != value)
                    {
                        detailrow[_fnatfreight] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Detail-row accessor bound to _row. Its cell is reopened at the start of each loop pass
        /// in InputIncoterm.
        /// </summary>
        private decimal ffreight
        {
            get
            {
                if (detailrow[_ffreight] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {

                    return decimal.Parse(detailrow[_ffreight].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (detailrow[_ffreight] != System.DBNull.Value)
                    {
                        detailrow[_ffreight] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (detailrow[_ffreight] is System.DBNull || decimal.Parse(detailrow[_ffreight].ToString()) != value)
                    {
                        detailrow[_ffreight] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Header total cleared by InputIncoterm for any code other than "CIF".
        /// </summary>
        private decimal finsurancesum
        {
            get
            {
                if (headerrow[_finsurancesum] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {

                    return decimal.Parse(headerrow[_finsurancesum].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (headerrow[_finsurancesum] != System.DBNull.Value)
                    {
                        headerrow[_finsurancesum] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (headerrow[_finsurancesum] is System.DBNull || decimal.Parse(headerrow[_finsurancesum].ToString()) != value)
                    {
                        headerrow[_finsurancesum] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Header total cleared alongside finsurancesum.
        /// </summary>
        private decimal fnatinsurancesum
        {
            get
            {
                if (headerrow[_fnatinsurancesum] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {

                    return decimal.Parse(headerrow[_fnatinsurancesum].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (headerrow[_fnatinsurancesum] != System.DBNull.Value)
                    {
                        headerrow[_fnatinsurancesum] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (headerrow[_fnatinsurancesum] is System.DBNull || decimal.Parse(headerrow[_fnatinsurancesum].ToString()) != value)
                    {
                        headerrow[_fnatinsurancesum] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Integer flag with the null-sentinel pattern. InputIncoterm stores 0 here rather than the
        /// null sentinel, so the cell becomes 0, not DBNull.
        /// </summary>
        private int binsurancetofare
        {
            get
            {
                if (headerrow[_binsurancetofare] == System.DBNull.Value)
                {
                    return UFNull.IntValue;
                }
                else
                {

                    return int.Parse(headerrow[_binsurancetofare].ToString());
                }
            }
            set
            {
                if (value == UFNull.IntValue)
                {
                    if (headerrow[_binsurancetofare] != System.DBNull.Value)
                    {
                        headerrow[_binsurancetofare] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (headerrow[_binsurancetofare] is System.DBNull || int.Parse(headerrow[_binsurancetofare].ToString()) != value)
                    {
                        headerrow[_binsurancetofare] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Header total cleared only when the code does not start with "C".
        /// </summary>
        private decimal ffreightsum
        {
            get
            {
                if (headerrow[_ffreightsum] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {

                    return decimal.Parse(headerrow[_ffreightsum].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (headerrow[_ffreightsum] != System.DBNull.Value)
                    {
                        headerrow[_ffreightsum] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (headerrow[_ffreightsum] is System.DBNull || decimal.Parse(headerrow[_ffreightsum].ToString()) != value)
                    {
                        headerrow[_ffreightsum] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Header total cleared alongside ffreightsum.
        /// </summary>
        private decimal fnatfreightsum
        {
            get
            {
                if (headerrow[_fnatfreightsum] == System.DBNull.Value)
                {
                    return UFNull.DecimalValue;
                }
                else
                {

                    return decimal.Parse(headerrow[_fnatfreightsum].ToString());
                }
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (headerrow[_fnatfreightsum] != System.DBNull.Value)
                    {
                        headerrow[_fnatfreightsum] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (headerrow[_fnatfreightsum] is System.DBNull || decimal.Parse(headerrow[_fnatfreightsum].ToString()) != value)
                    {
                        headerrow[_fnatfreightsum] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Integer flag that InputIncoterm sets to 0 together with the freight totals.
        /// </summary>
        private int bfreighttofare
        {
            get
            {
                if (headerrow[_bfreighttofare] == System.DBNull.Value)
                {
                    return UFNull.IntValue;
                }
                else
                {

                    return int.Parse(headerrow[_bfreighttofare].ToString());
                }
            }
            set
            {
                if (value == UFNull.IntValue)
                {
                    if (headerrow[_bfreighttofare] != System.DBNull.Value)
                    {
                        headerrow[_bfreighttofare] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (headerrow[_bfreighttofare] is System.DBNull || int.Parse(headerrow[_bfreighttofare].ToString()) != value)
                    {
                        headerrow[_bfreighttofare] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Getter maps DBNull to UFNull.StringEmptyValue instead of relying on ToString.
        /// </summary>
        private string csvencode
        {
            get
            {
                if (headerrow[_csvencode] == System.DBNull.Value)
                {
                    return UFNull.StringEmptyValue;
                }
                else
                {
                    return headerrow[_csvencode].ToString();
                }
            }
            set
            {
                // When the empty sentinel arrives and the cell holds a value, the cell is set to
                // DBNull and the method returns before the compare-and-write step.
                if (value == UFNull.StringEmptyValue && headerrow[_csvencode] != System.DBNull.Value)
                {
                    headerrow[_csvencode] = System.DBNull.Value;
                    return;
                }
                if (headerrow[_csvencode] is System.DBNull || headerrow[_csvencode].ToString() != value)
                {
                    headerrow[_csvencode] = value;
                }
            }
        }

        /// <summary>
        /// Remark by incoterm id: none gives an empty remark and returns at once, so InputIncoterm
        /// is skipped even if the code column changed. Ids 5 and 6 give code plus caportenglish. Id
        /// 4 gives code plus csportenglish, with the rate bracketed when set. For code "CIF", rate
        /// 1.1 and port "X", that is "CIF【1.1×100】 X". Any other id leaves the remark as it was.
        /// </summary>
        public void SetIncotermRemark(string columnname)
        {
            if (iincotermid == UFNull.IntValue)
            {
                cincotermremark = "";
                return;
            }
            if (iincotermid == 5 || iincotermid == 6)
            {
                cincotermremark = cincotermcode + " " + caportenglish;
            }
            else if (iincotermid == 4)
            {
                if (fgeneralcomrate != UFNull.DecimalValue)
                {
                    cincotermremark = cincotermcode + "【" + fgeneralcomrate.ToString() + "×100】 " + csportenglish;
                }
                else
                {
                    cincotermremark = cincotermcode + " " + csportenglish;
                }
            }

            // Edit states and amounts are only reworked when the changed column is the incoterm
            // code, so a change to other remark inputs alters only the text.
            if (columnname == _cincotermcode)
            {
                InputIncoterm();
            }
        }
        /// <summary>
        /// Order matters. All six header cells are first made editable, so moving from a
        /// restrictive code back to "CIF" reopens them. The cells that the current code forbids are
        /// then cleared and locked again.
        /// </summary>
        public void InputIncoterm()
        {
            headerrow.SetCellEditState(_ffreightsum, CellEditState.CanModify);
            headerrow.SetCellEditState(_bfreighttofare, CellEditState.CanModify);
            headerrow.SetCellEditState(_csvenname, CellEditState.CanModify);
            headerrow.SetCellEditState(_finsurancesum, CellEditState.CanModify);
            headerrow.SetCellEditState(_binsurancetofare, CellEditState.CanModify);
            headerrow.SetCellEditState(_cinsurancevenname, CellEditState.CanModify);
            // Insurance is kept only for the exact code "CIF". Any other code clears both
            // insurance totals, sets the insurance flag to 0 and locks the insurance cells.
            if (cincotermcode != "CIF")
            {
                finsurancesum = UFNull.DecimalValue;
                fnatinsurancesum = UFNull.DecimalValue;
                binsurancetofare = 0;
                headerrow.SetCellEditState(_finsurancesum, CellEditState.Readonly);
                headerrow.SetCellEditState(_binsurancetofare, CellEditState.Readonly);
                headerrow.SetCellEditState(_cinsurancevenname, CellEditState.Readonly);
                // Freight survives for any code starting with uppercase "C" under ordinal,
                // case-sensitive comparison. "CFR" keeps freight but loses insurance, while "FOB",
                // a lowercase "cfr" or an empty code loses both.
                if (!cincotermcode.StartsWith("C", StringComparison.Ordinal))
                {
                    ffreightsum = UFNull.DecimalValue;
                    fnatfreightsum = UFNull.DecimalValue;
                    bfreighttofare = 0;
                    headerrow.SetCellEditState(_ffreightsum, CellEditState.Readonly);
                    headerrow.SetCellEditState(_bfreighttofare, CellEditState.Readonly);
                    headerrow.SetCellEditState(_csvenname, CellEditState.Readonly);
                }
            }
            // Each pass points _row at row i before any detail accessor runs, so the detail
            // properties address the current row. _row is left at the last index afterwards.
            for (int i = 0; i < _detail.PrimaryView.Count; i++)
            {
                _row = i;
                // Both detail cells are reopened for every row before the same code rule as the
                // header locks them again.
                detailrow.SetCellEditState(_finsurance, CellEditState.CanModify);
                detailrow.SetCellEditState(_ffreight, CellEditState.CanModify);
                // The code test is repeated per row, but it reads the header, so every row gets
                // the same outcome.
                if (cincotermcode != "CIF")
                {
                    finsurance = UFNull.DecimalValue;
                    fnatinsurance = UFNull.DecimalValue;
                    detailrow.SetCellEditState(_finsurance, CellEditState.Readonly);
                    // Only codes that do not start with "C" also clear and lock the row's freight
                    // amounts.
                    if (!cincotermcode.StartsWith("C", StringComparison.Ordinal))
                    {
                        ffreight = UFNull.DecimalValue;
                        fnatfreight = UFNull.DecimalValue;
                        detailrow.SetCellEditState(_ffreight, CellEditState.Readonly);
                    }
                    //重新计算价格
                    PriceCalculate p = new PriceCalculate(_header, _detail, _calledcontext);
                    // Runs for each non-CIF row, even those that keep freight. It gets row i, the
                    // insurance column name and finsurance read back after clearing, which is
                    // therefore UFNull.DecimalValue. CIF rows are not recalculated here, and a new
                    // PriceCalculate is built for every row.
                    p.PriceCalculation(i, _finsurance, finsurance);
                }
            }
        }

        #region ICellEditState 成员

        /// <summary>
        /// The row argument is ignored, because the header's incoterm code alone decides. The
        /// insurance and freight column groups do not overlap, so at most one branch sets state,
        /// and any other column leaves state exactly as the caller passed it.
        /// </summary>
        public void GetCellEditState(int row, string columnname, ref CellEditState state)
        {
            // Insurance columns are editable only for the exact code "CIF", which matches the
            // header and row locking in InputIncoterm.
            if (columnname == _finsurance || columnname == _finsurancesum || columnname == _cinsurancevenname || columnname == _binsurancetofare)
            {
                if (cincotermcode == "CIF")
                {
                    state = CellEditState.CanModify;
                }
                else
                {
                    state = CellEditState.Readonly;
                }
            }

            // Freight columns are editable for any code starting with "C", which mirrors the inner
            // StartsWith test in InputIncoterm.
            if (columnname == _ffreight || columnname == _ffreightsum || columnname == _bfreighttofare || columnname == _csvenname)
            {
                if (cincotermcode.StartsWith("C", StringComparison.Ordinal))
                {
                    state = CellEditState.CanModify;
                }
                else
                {
                    state = CellEditState.Readonly;
                }
            }
        }

        #endregion
    } 
}
