/*
 * Renders one budget form into a spreadsheet cell control and stores the result as a Base64
 * string. Show loads the form's style file into the cell and walks table 0 of the data set twice.
 * The first pass sets each fixed cell's input mode, number format and value. The second pass
 * inserts a sheet row for each dynamic caliber combination, writes notes and archive names on it,
 * and merges caliber cells. Callers set Data, InputType, the group flags and the internal form,
 * organ and version codes before calling Show. Afterwards they read the Base64 string, Const and
 * ErrorMessage, since failures inside Show's try block are only recorded, not thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Collections.Specialized;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework.Utility;
using static SELSARO.U8.Budget.BO.BGEnum;
using CELL50LibU;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// Holds the state for one Show call; the private helpers below all work on the shared objCell
    /// field and assume Show has already loaded it.
    /// </summary>
    public class MakingCellStream:CellOperator ,IDisposable
    {
        /// <summary>
        /// Show raises this for the budget-control input types when it is non-null; SetItemReadOnly
        /// overwrites it with the factory callback for non-admin users, replacing any handler a
        /// caller attached.
        /// </summary>
        public BudgetDataAuthCallBackEventHandle ShowEvent;
        /// <summary>
        /// Only table 0 is read; it is also modified in place: SetItemReadOnly may add columns,
        /// Show may call AcceptChanges, and AdjustUpperOrganShowDynamicRowID rewrites iRowPos.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Compared against FormType values converted to int; it decides which passes, hypothesis
        /// writes and filters Show runs.
        /// </summary>
        private int _InputType;
        private LoginData mLogin;
        //公式种类 权限/默认
        public AuthType authType = AuthType.FilterAuthType;
        /// <summary>
        /// Created from the style stream in Show and disposed in Show's finally block;
        /// GetItemGroup(CellClass, int) also replaces it.
        /// </summary>
        private CellClass objCell = null;
        /// <summary>
        /// Divisor for money values, set in Show from the form's money unit (1, 1000 or 10000). For
        /// example, 25000 on a thousand-unit form is shown as 25.
        /// </summary>
        private int nMnyUnit = 1;
        private string _ErrorMessage = "";
        private string _DynamicData = "";
        /// <summary>
        /// Filled only after Show's first pass, with the XML of constant and reference-formula
        /// values; read through Const.
        /// </summary>
        private string _Const = ""; //表头+项目组数据
        private bool _Group = false;
		/// <summary>
		/// When true, values are written as "first|second" strings built by DealColumnBreakData
		/// instead of as plain numbers or text.
		/// </summary>
		private bool _IsGroupCompare = false;

        /// <summary>
        /// These three codes are set by callers in the same assembly before Show; they select the
        /// form, the organ and the hypothesis values.
        /// </summary>
        internal string versionCode = "";
        internal string formCode = "";        
        internal string organCode = "";

        public MakingCellStream(LoginData objLogin)
        {
            mLogin = objLogin;
        }
        public LoginData GetLoginData()
        {
            return mLogin;
        }

        /// <summary>
        /// Runs the whole render. Work before the try block (style, form, unit) can throw to the
        /// caller; anything thrown inside it only sets ErrorMessage, and Base64Str is assigned only
        /// for the making, definition, view and budget-control types.
        /// </summary>
        public void Show()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The child order matters: SetConstAndRefFormula picks ChildNodes[1] for numeric cells
            // and ChildNodes[2] for text cells.
            xmlDoc.LoadXml("<root><MainData /><SubNumberData /><SubTextData /></root>");
            XmlNode xmlRoot = xmlDoc.DocumentElement;

            FormAccess objAccess = null;
            // Created only in group mode; the check below reaches it only after _Group is
            // confirmed true, so it is never dereferenced as null.
            FormAccess objAccessForGroup = null; //为了对计算出来的项目组样式进行控制，此访问类为非继承类
            bool isShowForAnalyse = false;
            if (this._Group)
            {
                objAccess = new GroupFormAccess(this.GetLoginData(), null); //权限过虑在操作层-mainForm
                objAccessForGroup = new FormAccess(this.GetLoginData(), null);
            }
            else
                objAccess = new FormAccess(this.GetLoginData(), null);

            StyleData objStyle = objAccess.GetStyleData(formCode);
            Form objForm = objAccess.GetForm(formCode);
			// Thrown before the try block, so it reaches the caller instead of being recorded in
			// ErrorMessage.
			if ((this._Group && (this._IsGroupCompare) && (objAccessForGroup.IsGroupStyleChanged(formCode))))
			{
				throw new AppException("Making.5047");
			}
            //工商报表字典中，单位是3，而填报、分析等功能中的单位是2
            int mnyUnit=1;
            // Two unit values are kept: nMnyUnit divides amounts, while mnyUnit (0, 1 or 2) is the
            // key used to look up the display precision. Any unit other than yuan or thousand
            // takes the 10000 branch.
            if (objForm.MoneyUnit == MoneyUnit.Yuan)
            {
                nMnyUnit = 1;
                mnyUnit = 0;
            }
            else if (objForm.MoneyUnit == MoneyUnit.Thousand)
            {
                nMnyUnit = 1000;
                mnyUnit = 1;
            }
            else
            {
                nMnyUnit = 10000;
                mnyUnit = 2;
            }
            OptionDataFacade objOptionFacade = new OptionDataFacade(mLogin);
            // The precision comes back as a string and is parsed with Convert.ToInt32 each time a
            // money cell is written.
            string yuanPrecision = objOptionFacade.GetYuanPrecision(mnyUnit.ToString());

            try
            {
                // The cell is loaded before the data checks; an early return still runs the
                // finally block, which disposes it, and leaves Base64Str unset.
                objCell = CellFunction.GetCellFromStream(objStyle.StyleFile);
                if (ds==null)
                    return;
                if (ds.Tables.Count == 0)
                    return;

                ArrayList objGroups;
                // For these types, a form with several item groups, a dynamic form or a list form
                // takes the false branch. Both branches go through SetItemReadOnly, which raises
                // the per-row authorisation callback for non-admin users.
                if (this._InputType == Convert.ToInt32(FormType.MakingShow) ||
                    this._InputType == Convert.ToInt32(FormType.ForMaking) ||
                    this._InputType == Convert.ToInt32(FormType.ForFormDefine) ||
                    this._InputType == Convert.ToInt32(FormType.ForFormView))
                {
                    objGroups = objAccess.GetItemGroups(formCode);
                    //when form has more than one itemgroup or form is dynamic,
                    //the readonly item can be accessed
                    if (objGroups.Count > 1 || objForm.IsDynamic || objForm.IsListForm)
                    {
                        SetItemReadOnly(ds, false);
                    }
                    else                        
                        SetItemReadOnly(ds, true);

                    // The group list is only needed for its count.
                    objGroups.Clear();
                    objGroups = null;
                }                
                else if (this._InputType == Convert.ToInt32(FormType.ForBudgetCtrlSum) ||
                    this._InputType == Convert.ToInt32(FormType.ForBudgetCtrlList))
                {
                    // The handler receives the whole data set. If the form code has an entry in
                    // BudgetAuthDataManager.Ht, that mapped value is passed instead of the raw
                    // form code.
                    if (ShowEvent != null)
					{
						BudgetCellListDataAuthArgs args = (BudgetCellListDataAuthArgs)BudegetDataAuthFactory.getEventArgs(this.GetLoginData(), "BudgetCellListDataAuthArgs", this.authType);
						args.ListData = this.ds;
						if(BudgetAuthDataManager.Ht.Contains(formCode))
						{
							args.FormCode = BudgetAuthDataManager.Ht[formCode].ToString();
						}
						ShowEvent(this, args);
					}
					// Commits whatever the handler changed; rows it marked Deleted are removed
					// from the table by AcceptChanges, so the loops below never see them.
					this.ds.AcceptChanges();
                }

                // Every cell operation in this method works on the first sheet.
                int nSheet = 0;                
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    int nColumn = Convert.ToInt32(ds.Tables[0].Rows[i]["iColPos"]);
                    int nRow = Convert.ToInt32(ds.Tables[0].Rows[i]["iRowPos"]);
                    bool isInput = Convert.ToBoolean(ds.Tables[0].Rows[i]["bInput"]);
                    bool isReadOnly = false;
                    // A null bReadOnly counts as not read-only. For the making, definition and
                    // view types SetItemReadOnly has added the column if missing; other types must
                    // supply it.
                    if (!(ds.Tables[0].Rows[i]["bReadOnly"] == System.DBNull.Value))
                    {
                        isReadOnly = Convert.ToBoolean(ds.Tables[0].Rows[i]["bReadOnly"]);
                    }
                    bool isDynamic = Convert.ToBoolean(ds.Tables[0].Rows[i]["bDynamic"]);
                    // Characters at index 1 and 3 of the target code drive all formatting below,
                    // so the code must be at least four characters long. Index 3: "7" text, "6"
                    // percent, "2" no thousands separator, "1" or "3" scaled money.
                    string targetCode = ds.Tables[0].Rows[i]["cTargetCode"].ToString();
                    //当存在bConst列且制单时，才计算常量公式
                    if (ds.Tables[0].Columns.Contains("bConst") && this._InputType == Convert.ToInt32(FormType.MakingShow))
                    {
                        // Constants are collected only when making; reference formulas are
                        // collected for every type. Both run before the skips below, so dynamic
                        // rows and rows with column -1 still add their values to the XML.
                        SetConstAndRefFormula(xmlDoc, xmlRoot, ds, i, "bConst",targetCode, nColumn, nRow);
                    }
                    //get constXmlData                   
                    if (ds.Tables[0].Columns.Contains("bRefFormula"))
                    {
                        SetConstAndRefFormula(xmlDoc, xmlRoot, ds, i, "bRefFormula",targetCode, nColumn, nRow);
                    }

                    // Dynamic rows are written in the second pass after their sheet rows are
                    // inserted; a column of -1 has no cell on the sheet.
                    if (isDynamic)
                        continue;
                    if (nColumn == -1)
                        continue;
                    
                    //系统需要去掉bInput这列，其中反映的功能要合并到bReadOnly列
                    if (ds.Tables[0].Columns.Contains("bInput") && this._InputType == Convert.ToInt32(FormType.MakingShow))
                    {
                        // A cell is locked when it is not an input cell or is flagged read-only.
                        // Otherwise it is made editable unless it is text, and text cells then
                        // keep the mode from the style file. For example, bInput true, bReadOnly
                        // false and index 3 "1" gives Editable.
                        if (ds.Tables[0].Columns.Contains("bReadOnly"))
                        {
                            if (!isInput || isReadOnly)
                                objCell.SetCellInput(nColumn, nRow, nSheet, (int)CellInputMode.Untouchable);
                            else if (targetCode.Substring(3, 1) != "7")
                                objCell.SetCellInput(nColumn, nRow, nSheet, (int)CellInputMode.Editable);
                        }
                        else
                        {
                            if (!isInput)
                                objCell.SetCellInput(nColumn, nRow, nSheet, (int)CellInputMode.Untouchable);
                            else if(targetCode.Substring(3,1) != "7")
                                objCell.SetCellInput(nColumn, nRow, nSheet, (int)CellInputMode.Editable);
                        }
                    }                       
                    else if (ds.Tables[0].Columns.Contains("bReadOnly"))
                    {
                        // Outside making mode only bReadOnly locks a cell; bInput is ignored here.
                        if (isReadOnly) //根据【审批表审批效果】系统参数，使用bReadOnly列控制
                            objCell.SetCellInput(nColumn, nRow, nSheet, (int)CellInputMode.Untouchable);
                        else if(targetCode.Substring(3, 1) != "7")
                            objCell.SetCellInput(nColumn, nRow, nSheet, (int)CellInputMode.Editable);
                    }
                    else
                    {
                        // With neither column controlling input, every non-text cell is made
                        // editable.
                        if (targetCode.Substring(3, 1) != "7")
                            objCell.SetCellInput(nColumn, nRow, nSheet, (int)CellInputMode.Editable);
                    }

                    // The number type follows index 3 of the target code; numbers get a thousands
                    // separator unless index 3 is "2".
                    if (targetCode.Substring(3, 1) == "7")
                    {
                        objCell.SetCellNumType(nColumn, nRow, nSheet, (int)CellNumType.String);
                    }
                    else if(targetCode.Substring(3, 1) == "6")
                    {
                        objCell.SetCellNumType(nColumn, nRow, nSheet, (int)CellNumType.Percent);
                    }
                    else
                    {
                        objCell.SetCellNumType(nColumn, nRow, nSheet, (int)CellNumType.Number);

                        if (targetCode.Substring(3, 1) != "2")
                            objCell.SetCellSeparator(nColumn, nRow, nSheet, (int)CellNumTypeFlag.Separator);
                    }

                    //only execute for formdefine
                    this.ForExecCellAddButton(nColumn, nRow, nSheet, isInput);
                    
                    // Index 1 values strictly between "3" and "6" (for single digits, "4" or "5"),
                    // and "8" or "9", override the type to percent after the separator was set.
                    if ((targetCode.Substring(1, 1).CompareTo("3") > 0) && (targetCode.Substring(1, 1).CompareTo("6") < 0))
                    {
                        objCell.SetCellNumType(nColumn, nRow, nSheet, (int)CellNumType.Percent);
                    }
                   
                    if (targetCode.Substring(1, 1) == "8" || targetCode.Substring(1, 1) == "9")
                    {
                        objCell.SetCellNumType(nColumn, nRow, nSheet, (int)CellNumType.Percent);
                    } 

                    //给单元格赋值
                    if (targetCode.Substring(3, 1) == "7")  //文本
                    {
                        // Text cells always get a string, even when fPeriod is empty.
                        if (_IsGroupCompare)//对比联查
                            objCell.S(nColumn, nRow, nSheet, DealColumnBreakData(ds.Tables[0].Rows[i]["fPeriod"], targetCode));
                        else
                            objCell.S(nColumn, nRow, nSheet, ds.Tables[0].Rows[i]["fPeriod"].ToString());//最后一位置空，对比分段开始字串为空，表格会跳转为数值型
                    }
                    else                                           //数值
                    {
                        // An empty fPeriod clears the cell. A zero value writes nothing, so the
                        // cell keeps whatever the style file held.
                        if (Convert.ToString(ds.Tables[0].Rows[i]["fPeriod"]) != "")
                        {
                            //DIY单元格分段
                            if (_IsGroupCompare)//对比联查
                            {
                                objCell.S(nColumn, nRow, nSheet, DealColumnBreakData(ds.Tables[0].Rows[i]["fPeriod"], targetCode));
                            }
                            else
                            {
                                // Only codes with index 3 "1" or "3" and index 1 outside the
                                // percent range are divided by nMnyUnit. This also resets the type
                                // to Number, including for index 1 "8" or "9", which were set to
                                // percent above.
                                if (Convert.ToDecimal(ds.Tables[0].Rows[i]["fPeriod"])!=0)
                                {
                                    //防治高精度取数是0的情况
                                    if((targetCode.Substring(3,1)=="1" || targetCode.Substring(3,1)=="3") &&
                                        (targetCode.Substring(1, 1).CompareTo("3")<=0 || targetCode.Substring(1, 1).CompareTo("6")>=0)){                              objCell.D(nColumn, nRow, nSheet, Convert.ToDouble(ds.Tables[0].Rows[i]["fPeriod"]) / nMnyUnit);
                                        // Precision and type are set on sheet 0 using the parsed
                                        // precision option, e.g. 2 decimal places if the option
                                        // returns "2".
                                        objCell.SetCellDigital(nColumn,nRow,0,Convert.ToInt32(yuanPrecision));
                                        objCell.SetCellNumType(nColumn,nRow,0,(int)CellNumType.Number);}
                                    else
                                        objCell.D(nColumn, nRow, nSheet, Convert.ToDouble(ds.Tables[0].Rows[i]["fPeriod"]));
                                }
                            }
                            
                        }
                        else
                        {
                            // An empty source value blanks the numeric cell, so the template's
                            // content is not shown.
                            objCell.S(nColumn, nRow, nSheet, "");
                        }
                    }
                }

                //echo const formula to javascript
                _Const = xmlRoot.OuterXml;

                // _Const is captured just above, before xmlDoc is reloaded below for reuse as a
                // scratch document. This branch then expands dynamic rows for the making,
                // definition and view types.
                if (this._InputType == Convert.ToInt32(FormType.MakingShow) ||
                    this._InputType == Convert.ToInt32(FormType.ForFormDefine) ||
                    this._InputType == Convert.ToInt32(FormType.ForFormView))
                {
                    // Vertical (0) and both-direction (2) hypothesis values are written before any
                    // row is inserted, so their stored Row and Col refer to the layout as loaded.
                    if (this._InputType != Convert.ToInt32(FormType.ForFormDefine))
                    {
                        WriteHypothesisValues(objCell, 0); //纵
                        WriteHypothesisValues(objCell, 2); //横
                    }
                    // From here xmlDoc only serves as scratch space for SetCellNoteByDynamic.
                    xmlDoc.LoadXml("<root/>");
                    //get formMainDatSet's dynamic rows for display
                    DataView dvDynamic = new DataView(ds.Tables[0]);
                    // The second pass works only on rows flagged dynamic.
                    dvDynamic.RowFilter = "bDynamic=1";
					using (FormOrganAccess organAccess = new FormOrganAccess(mLogin))
					{
						// When the organ owns this form (or in group mode), rows keep their stored
						// iRowPos order. Otherwise the view is treated as an analysis view sorted
						// by caliber codes.
						if (organAccess.GetFormCodes(organCode).Contains(formCode) || _Group)

							dvDynamic.Sort = "iRowPos,cCaliberCode1,cCaliberCode2,cCaliberCode3,cItemCode,cTargetCode";
						else
						{
							isShowForAnalyse = true;
							dvDynamic.Sort = "cCaliberCode1,cCaliberCode2,cCaliberCode3,cItemCode,cTargetCode";
							// For forms whose making and duty organ are the same, iRowPos is
							// recomputed and the view is re-sorted by it.
							if (objForm.IsMakingDutyOrganSame) //如果是制单责任人同一部门，则动态数据存在问题，调整到上级关键字tree之后
								AdjustUpperOrganShowDynamicRowID(dvDynamic);
						}                
					}
                    
                    // With no dynamic rows, no row insertion, caliber lookup or dynamic-column
                    // write happens.
                    if (dvDynamic.Count > 0)
                    {
						ListDictionary caliberKeys = new ListDictionary();
                        // Maps each caliber key name to the sheet column whose header title names
                        // it.
                        caliberKeys = GetCaliberKeyIndexList(nSheet);
                        CaliberItemCollection cicCaliberCode1 = new CaliberItemCollection();
                        CaliberItemCollection cicCaliberCode2 = new CaliberItemCollection();
                        CaliberItemCollection cicCaliberCode3 = new CaliberItemCollection();
                        // Gathers the distinct codes used at each caliber level, skipping levels
                        // whose key is empty; names are left blank and filled by the archive
                        // lookup below.
                        for (int i = 0; i < dvDynamic.Count; i++)
                        {
                            if (dvDynamic[i]["cCaliberKey1"].ToString().Length > 0 && !cicCaliberCode1.Contain(dvDynamic[i]["cCaliberCode1"].ToString()))
                                cicCaliberCode1.Add(new CaliberItem(dvDynamic[i]["cCaliberCode1"].ToString(), ""));
                            if (dvDynamic[i]["cCaliberKey2"].ToString().Length > 0 && !cicCaliberCode2.Contain(dvDynamic[i]["cCaliberCode2"].ToString()))
                                cicCaliberCode2.Add(new CaliberItem(dvDynamic[i]["cCaliberCode2"].ToString(), ""));
                            if (dvDynamic[i]["cCaliberKey3"].ToString().Length > 0 && !cicCaliberCode3.Contain(dvDynamic[i]["cCaliberCode3"].ToString()))
                                cicCaliberCode3.Add(new CaliberItem(dvDynamic[i]["cCaliberCode3"].ToString(), ""));
                        }
                        // All three lookups use the keys of the first dynamic row, so every
                        // dynamic row is expected to share that row's keys.
                        cicCaliberCode1 = new CaliberArchiveFacade(this.GetLoginData()).GetCaliberItems(dvDynamic[0]["cCaliberKey1"].ToString(), cicCaliberCode1);
                        cicCaliberCode2 = new CaliberArchiveFacade(this.GetLoginData()).GetCaliberItems(dvDynamic[0]["cCaliberKey2"].ToString(), cicCaliberCode2);
                        cicCaliberCode3 = new CaliberArchiveFacade(this.GetLoginData()).GetCaliberItems(dvDynamic[0]["cCaliberKey3"].ToString(), cicCaliberCode3);
                        
                        // A column of 0 means that caliber level is not shown on the sheet, and
                        // the blocks below skip it.
                        int precol1 = 0,precol2 = 0,precol3 = 0;
                        if (caliberKeys.Count > 0)
                        {
                            

							if (dvDynamic[0]["cCaliberKey1"].ToString().Length > 0)
							{
								if (caliberKeys.Contains(dvDynamic[0]["cCaliberKey1"]))
								{
									precol1 = Convert.ToInt32(caliberKeys[dvDynamic[0]["cCaliberKey1"]]);
								}
								if (dvDynamic[0]["cCaliberKey2"].ToString().Length > 0)
								{
									// The ListDictionary indexer yields null for a key without a
									// column, and Convert.ToInt32(null) is 0, so a missing level 2
									// or 3 key also leaves its column at 0.
									precol2 = Convert.ToInt32(caliberKeys[dvDynamic[0]["cCaliberKey2"]]);
									if (dvDynamic[0]["cCaliberKey3"].ToString().Length > 0)
									{
										precol3 = Convert.ToInt32(caliberKeys[dvDynamic[0]["cCaliberKey3"]]);
									}
								}
							}
                        }
                        
                        //判断是否首先插入第一个关键字粒度，如果第一关键字粒度前一行存在不同，并且该行后面存在子项目，即按照第一关键字粒度走
                        int preRow = 0;
                        // preRow and preDvRow decide when a new sheet row is needed: rows with the
                        // same iRowPos and the same caliber (per IsCaliberSame) share one inserted
                        // row and fill different columns of it.
                        DataRowView preDvRow = null;
                        foreach (DataRowView dvRow in dvDynamic)
                        {
                           
                            int nColumn = Convert.ToInt32(dvRow["iColPos"]);
                            int nRow = Convert.ToInt32(dvRow["iRowPos"]);
                            string targetCode = dvRow["cTargetCode"].ToString();
                            // Example: two rows at iRowPos 5 with equal codes insert one row; a
                            // third at 5 with a different first code inserts another row at 5.
                            if (preRow != nRow || (preDvRow != null && preRow == nRow && !IsCaliberSame(preDvRow, dvRow)))//需插入行
                            {
                                // With no item-group row directly above or below, the new row is
                                // its own template and its first target cell is right-aligned.
                                objCell.InsertRow(nRow, 1, nSheet);
                                if (GetNearestConstitutesRow(nRow) == nRow)
                                {
                                    objCell.SetCellAlign(nColumn, nRow, nSheet, (int)XLAlignment.xlRight);
                                }
                                // Formula cells are copied from the neighbouring item-group row
                                // (or the row itself) into the new row. The bounds check only runs
                                // after the insert and copy.
                                SetDynamicFormula(nRow, GetNearestConstitutesRow(nRow), nSheet);
                                if(nRow >= objCell.GetRows(nSheet))
                                    throw new AppException("Making.DynamicRowErr");
                                // The note is first taken from the neighbouring item group, or
                                // built fresh, then given the Dynamic node and this row's caliber
                                // codes.
                                objCell.SetCellNote(0, nRow, nSheet, GetNearestConstitutesNote(nRow));
                                objCell.SetCellNote(0, nRow, nSheet, SetCellNoteByDynamic(xmlDoc, dvRow, objForm, objCell.GetCellNote(0, nRow, nSheet)));
                                // A fixed background color on column 0 marks the row as inserted.
                                objCell.SetCellBackColor(0, nRow, nSheet, objCell.FindColorIndex(0xD0E8FF, 1));
                                
                                //在第一个关键字列上面合并，并显示对应的档案名称，如果就在前行，就只插入第二关键字的值
                                if (precol1 > 0 && cicCaliberCode1 != null)
                                {
                                    // The Archive note written here is what CheckCaliberCodeIsSame
                                    // reads when the next row is compared, letting equal
                                    // first-level codes merge vertically.
                                    SetDynamicCellArchive(precol1, nRow, dvRow["cCaliberKey1"].ToString(), dvRow["cCaliberCode1"].ToString());
                                    objCell.S(precol1, nRow, nSheet, cicCaliberCode1[dvRow["cCaliberCode1"].ToString()].CaliberName);
                                    if(CheckCaliberCodeIsSame(precol1,GetNearestConstitutesRow(nRow),dvRow["cCaliberCode1"].ToString()))
                                        SetOnFormCaliberMerge(precol1, nRow,GetNearestConstitutesRow(nRow));
                                }
                                //在第二个关键字即如果是第一粒度，则在第二关键字列上，如果是第二粒度，则在第一粒度列上，按照对应的档案代码合并
                                //第二关键字列不为空，且第一关键字列值相同，则合并第二关键字列
                                if (precol2 > 0 && cicCaliberCode2!=null)
                                {
                                    SetDynamicCellArchive(precol2, nRow, dvRow["cCaliberKey2"].ToString(), dvRow["cCaliberCode2"].ToString());
                                    // Unlike the other levels, a level 2 code missing from the
                                    // archive lookup stops rendering with ArchiveNotExist.
                                    if(!cicCaliberCode2.Contain(Convert.ToString(dvRow["cCaliberCode2"])))
                                    {
                                        throw new AppException("ArchiveManagement.ArchiveNotExist",new string[]{Convert.ToString(dvRow["cCaliberCode2"])});
                                    }
                                    objCell.S(precol2, nRow, nSheet, cicCaliberCode2[dvRow["cCaliberCode2"].ToString()].CaliberName);
                                    // Level 2 merges with the neighbour only if level 1 also
                                    // matches (or is not shown). Otherwise, in analysis view,
                                    // SetSpecialMerge splits any merge the new row fell into.
                                    if ((precol1 == 0 || CheckCaliberCodeIsSame(precol1, GetNearestConstitutesRow(nRow), dvRow["cCaliberCode1"].ToString())) 
                                        && CheckCaliberCodeIsSame(precol2, GetNearestConstitutesRow(nRow), dvRow["cCaliberCode2"].ToString()))
                                        SetOnFormCaliberMerge(precol2, nRow, GetNearestConstitutesRow(nRow));
                                    else if (isShowForAnalyse)
                                        SetSpecialMerge(precol2, nRow);
                                    //在第二个关键字即如果是二粒度，则在第三关键字列上，按照对应的档案代码合并
                                    if (precol3 > 0 && cicCaliberCode3 != null)
                                    {
                                        // Level 3 only gets its archive note and name; it is never
                                        // merged.
                                        SetDynamicCellArchive(precol3, nRow, dvRow["cCaliberKey3"].ToString(), dvRow["cCaliberCode3"].ToString());
                                        objCell.S(precol3, nRow, nSheet, cicCaliberCode3[dvRow["cCaliberCode3"].ToString()].CaliberName);
                                    }
                                }
                            }
                            
                            // Updated on every row, not only on inserted ones, so the next
                            // comparison is always against the row just handled.
                            preRow = nRow;
                            preDvRow = dvRow;
                            

                            // isCellInput controls whether definition mode adds a selection button
                            // or locks the cell.
                            bool isCellInput = true;  
                            //根据【审批表审批效果】系统参数，使用bReadOnly列控制
                            if (dvRow["bReadOnly"] != DBNull.Value && Convert.ToBoolean(dvRow["bReadOnly"]))
                            {
                                // Read-only dynamic cells get mode 5; others get mode 0 for text
                                // and 2 for numbers, as literal values of the cell library.
                                objCell.SetCellInput(nColumn, nRow, nSheet, 5);
                                isCellInput = false;
                            }
                            else
                            {
                                if (targetCode.Substring(3, 1) == "7")
                                    objCell.SetCellInput(nColumn, nRow, nSheet, 0);
                                else
                                    objCell.SetCellInput(nColumn, nRow, nSheet, 2);
                            }
                            //报表不透传数据，不能以数据储存类型考虑问题，改为控制单元格数值方式
                            if (targetCode.Substring(3, 1) == "7")
                            {
                                // Dynamic cells get the same number type and separator rule as
                                // fixed cells, but ignore index 1 of the target code.
                                objCell.SetCellNumType(nColumn, nRow, nSheet, (int)CellNumType.String);
                            }
                            else
                            {
                                objCell.SetCellNumType(nColumn, nRow, nSheet, (int)CellNumType.Number);

                                if(targetCode.Substring(3, 1) != "2")
                                    objCell.SetCellSeparator(nColumn, nRow, nSheet, (int)CellNumTypeFlag.Separator);
                            }

                            //only execute for formdefine
                            this.ForExecCellAddButton(nColumn, nRow, nSheet, isCellInput);

                            // Text is left-aligned and numbers right-aligned; an empty fPeriod
                            // clears the cell.
                            if (Convert.ToString(dvRow["fPeriod"]) != "")
                            {
                                if (targetCode.Substring(3, 1) == "7")
                                {
                                    objCell.SetCellAlign(nColumn, nRow, nSheet, (int)XLAlignment.xlLeft);
                                    if (_IsGroupCompare)//对比联查
                                        objCell.S(nColumn, nRow, nSheet, DealColumnBreakData(dvRow["fPeriod"], targetCode));
                                    else
                                        objCell.S(nColumn, nRow, nSheet, dvRow["fPeriod"].ToString());
                                }
                                else
                                {
                                    objCell.SetCellAlign(nColumn, nRow, nSheet, (int)XLAlignment.xlRight);
                                    if (_IsGroupCompare)//对比联查
                                    {
                                        objCell.S(nColumn, nRow, nSheet, DealColumnBreakData(dvRow["fPeriod"], targetCode));
                                    }
                                    else
                                    {
                                        // Here the divisor applies to every code with index 3 "1"
                                        // or "3", regardless of index 1.
                                        if (Convert.ToDecimal(dvRow["fPeriod"]) != 0)
                                        {
                                            //高精度下 取0值的情况也要特殊处理
                                            if(targetCode.Substring(3,1)=="1" || targetCode.Substring(3,1)=="3"){
            
                                                // Example: fPeriod 50000 on a ten-thousand form
                                                // shows 5 with the configured yuan precision.
                                                objCell.D(nColumn, nRow, nSheet, Convert.ToDouble(dvRow["fPeriod"]) / nMnyUnit);

                                                objCell.SetCellDigital(nColumn,nRow,0,Convert.ToInt32(yuanPrecision));
                                                objCell.SetCellNumType(nColumn,nRow,0,(int)CellNumType.Number);
                                            }else
                                                objCell.D(nColumn, nRow, nSheet, Convert.ToDouble(dvRow["fPeriod"]));
                                        }
                                        else //高精度下 取0值的情况也要特殊处理
                                        {
                                           // A zero value writes no number but still sets
                                           // precision and type, so whatever the cell shows uses
                                           // the same format as non-zero money cells.
                                           if(targetCode.Substring(3,1)=="1" || targetCode.Substring(3,1)=="3"){
                                                objCell.SetCellDigital(nColumn,nRow,0,Convert.ToInt32(yuanPrecision));
                                                objCell.SetCellNumType(nColumn,nRow,0,(int)CellNumType.Number);
                                            }
                                        }
                                        //横向百分比
                                        if(targetCode.Substring(3,1)=="6"){
                                            // The percent type for index 3 "6" is set last, so it
                                            // replaces the Number type set above.
                                            objCell.SetCellNumType(nColumn,nRow,nSheet,(int)CellNumType.Percent); 
                                        }
                                    }
                                }
                            }
                            else
                                objCell.S(nColumn, nRow, nSheet, "");                            
                        }
                        

                        // Dynamic column data is written after all rows are inserted, using the
                        // same money divisor.
                        MakingDynamicColumnData objDCData = new MakingDynamicColumnData(this.GetLoginData());
                        objDCData.MoneyUnit = nMnyUnit;
                        objDCData.Write(objCell);
                    }




                    // Horizontal (1) hypothesis values are written last; they go to every row
                    // whose column 0 note starts with an item group, including inserted dynamic
                    // rows that carry one.
                    if (this._InputType != Convert.ToInt32(FormType.ForFormDefine))
                    {
                        WriteHypothesisValues(objCell, 1);
                    }
                }
                else if (this._InputType == Convert.ToInt32(FormType.ForMaking))
                {
                    // ForMaking writes all three hypothesis directions and does no dynamic row
                    // expansion.
                    WriteHypothesisValues(objCell, 0); //纵
                    WriteHypothesisValues(objCell, 1); //横
                    WriteHypothesisValues(objCell, 2); //横
                }

                // Serialisation happens only for these types; for any other InputType Base64Str is
                // left as it was.
                object objBuffer=null;
				using (FormRules rule = new FormRules(this.GetLoginData()))
				{
					//根据表单所属预算部门过滤指标
					if (this._InputType == Convert.ToInt32(FormType.MakingShow) ||
						this._InputType == Convert.ToInt32(FormType.ForMaking) ||
						this._InputType == Convert.ToInt32(FormType.ForFormDefine) ||
						this._InputType == Convert.ToInt32(FormType.ForFormView))
					{
						// The filtered Base64 string replaces the raw one, so callers see only
						// items allowed for this form and organ.
						this.objCell.SaveToBuffer(ref objBuffer);
						this.Base64Str = Convert.ToBase64String((byte[])objBuffer);
						this.Base64Str = rule.FilterFormCellItem(this.Base64Str, this.formCode, this.organCode);
					}
					else if (this._InputType == Convert.ToInt32(FormType.ForBudgetCtrlSum) ||
						this._InputType == Convert.ToInt32(FormType.ForBudgetCtrlList))
					{
						//分析时右侧白底上的数据表名
						this.DealForAnalyse();
						// The organ name is written into the header before saving, so it is part
						// of the serialised cell.
						this.objCell.SaveToBuffer(ref objBuffer);
						this.Base64Str = Convert.ToBase64String((byte[])objBuffer);
						//筛选指标
						if (this.ds.Tables[0].Rows.Count > 0)

							if (objForm.CaliberKeys.Count > 0 && objForm.CaliberKeys[0].ToString() == "Organ" && !objForm.IsMakingDutyOrganSame) //根据预算部门过滤数据
								this.Base64Str = rule.FilterFormCellItemOrgan(this.Base64Str, this.formCode, true, ds);
							else 
								this.Base64Str = rule.FilterFormCellItemOrgan(this.Base64Str, this.formCode, false, null);
					}
				}
            }
            catch (Exception exc)
            {
                // Only the message is kept; callers must check ErrorMessage, since Show returns
                // normally.
                _ErrorMessage = exc.Message;
            }
            finally
            {
                // Runs on every exit, including the early returns, so the field refers to a
                // disposed cell afterwards.
                CellFunction.Dispose(objCell);
            }
        }

        /// <summary>
        /// return listcontrol information
        /// </summary>
        /// <param name="nSheet"></param>
        /// <returns></returns>
        private ListDictionary GetCaliberKeyIndexList(int nSheet)
        {
            // Scans header row 0, columns 1 to cols-2, for title notes that are not column titles.
            // The key is the text between the first '.' and the next quote; e.g. a note <Title
            // A="p.Organ"/> yields "Organ" mapped to its column.
            ListDictionary caliberKeys = new ListDictionary();
            int nCols = objCell.GetCols(nSheet);
            for (int i = 1; i < nCols - 1; i++)
            {
                string noteValue = objCell.GetCellNote(i, 0, nSheet);
                if (noteValue.IndexOf("<Title") == 0  && noteValue.IndexOf("<Column") == -1)//增加了列的性质的标题
                {
                    // The check runs before adding, so at most four keys are collected; a repeated
                    // key keeps its first column.
                    if (caliberKeys.Count > 3)
                    {
                        break;
                    }
                    int offset = noteValue.IndexOf(".") + 1;
                    int quoteIndex = noteValue.IndexOf("\"",offset);
                    if (!caliberKeys.Contains(noteValue.Substring(offset, quoteIndex - offset)))
                        caliberKeys.Add(noteValue.Substring(offset, quoteIndex-offset), i);
                }
            }
            return caliberKeys;
        }

        /// <summary>
        /// SetCellNoteByDynamic
        /// </summary>
        /// <param name="dvRow"></param>
        /// <param name="thisForm"></param>
        /// <returns></returns>
        private string  SetCellNoteByDynamic(XmlDocument xmlDoc, DataRowView dvRow, Form thisForm, string cellNote)
        {
            // Returns the updated note XML, or "" when the cell had no note; the caller's xmlDoc
            // is overwritten in the process.
            string returnValue = cellNote;
            if (returnValue.Length == 0)
                return "";
            xmlDoc.LoadXml(returnValue);
            XmlNode xmlRoot = xmlDoc.DocumentElement;
            
            //解析并赋值Dynamic结点
            int hasDynamic = XmlFunction.XmlHasChildNode(xmlRoot, "Dynamic");
            XmlNode DynamicNode;
            // An existing Dynamic node is reused; otherwise one is appended, so a note ends up
            // with one such node.
            if (hasDynamic == -1)
                DynamicNode = XmlFunction.XmlAppendChild(xmlDoc, xmlRoot, "Dynamic", "");
            else
                DynamicNode = xmlRoot.ChildNodes[hasDynamic];

            //链接的项目行中应至少对两个关键字赋值
            XmlFunction.XmlAppendAttribute(xmlDoc, DynamicNode, "rowID", dvRow["iRowPos"].ToString());
            // rowID holds the data row's iRowPos, which may differ from the sheet row after
            // insertions.
            XmlFunction.XmlAppendAttribute(xmlDoc, DynamicNode, "ready", "1");

            //根据表头来赋值
            XmlNodeList xmlNodes = xmlRoot.SelectNodes("Archive");
            SortedList sortNodes = XmlFunction.SortXmlXmlNodeListByAttribute(xmlNodes, "Order");
            int maxValue = 1;
            // Archive nodes are filled in Order sequence from cCaliberCode1, or from cCaliberCode2
            // when making and duty organ are the same; e.g. Orders 0 and 1 then receive codes 2
            // and 3.
            if (thisForm.IsMakingDutyOrganSame)
                maxValue = 2; //预算责任部门和制单录入人是同一部门的，动态项目指标对应第二个关键字
            else
                maxValue = 1;

            for (int i = 0; i < xmlNodes.Count; i++)
            {
                XmlFunction.XmlSetAttribute(((XmlNode)(sortNodes.GetByIndex(i))), "Code", dvRow["cCaliberCode" + maxValue.ToString()].ToString());
                maxValue++;
            }
            returnValue = xmlDoc.OuterXml;
            return returnValue;
        }

        /// <summary>
        /// get the nearest constitutes's note
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private string GetNearestConstitutesNote(int row)
        {
            // Copies the note of the adjacent item-group row, or builds a new item-group note when
            // the row has no such neighbour.
            int realRow = GetNearestConstitutesRow(row); 
            
            if (realRow == row)
            {
                int i = 0;
                ListDictionary caliberKeys = GetCaliberKeyIndexList(0);
                XmlDocument xmlDoc = new XmlDocument();
                // The new note holds the item group name, the row as Pos, and one Archive child
                // per caliber key with an empty Code and a running Order, e.g. keys Organ and
                // Project give Orders 0 and 1.
                xmlDoc.LoadXml("<ItemGroup Name=\"" + GetItemGroup(0) + "\"><Pos>" + row.ToString() + "</Pos></ItemGroup>");
                foreach (DictionaryEntry caliberKeyName in caliberKeys)
                {
                    XmlNode xmlNode = XmlFunction.XmlAppendChild(xmlDoc, xmlDoc.DocumentElement, "Archive", "");
                    XmlFunction.XmlAppendAttribute(xmlDoc, xmlNode, "Key", caliberKeyName.Key.ToString());
                    XmlFunction.XmlAppendAttribute(xmlDoc, xmlNode, "Code", "");
                    XmlFunction.XmlAppendAttribute(xmlDoc, xmlNode, "Order", i.ToString());
                    i++;
                }
                return xmlDoc.OuterXml;
            }
            else
            {
                return objCell.GetCellNote(0, realRow, 0);
            }
            
        }
        /// <summary>
        /// 获取项目组,from MakingController
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="sheetindex"></param>
        /// <returns></returns>
        internal string GetItemGroup(CellClass cell, int sheetindex)
        {
            // Replaces the shared cell field with the caller's cell and reads sheet 0, so it must
            // not be called while Show is running on this instance.
            this.objCell = cell;
            return GetItemGroup(0);
        }

        /// <summary>
        /// The first title or item-group note found in header row 0 decides the result; with none,
        /// or a title without a Group attribute, the default group name is returned.
        /// </summary>
        private string GetItemGroup(int sheetindex)
        {
            XmlDocument xmlDoc = new XmlDocument();
            string sGroup="项目";
            for (int i = 1; i < objCell.GetCols(sheetindex); i++)
            {
                string noteValue = objCell.GetCellNote(i, 0, 0);
                if (noteValue.IndexOf("<Title") == 0)
                {
                    xmlDoc.LoadXml(noteValue);
                    XmlNode groupAttribute = xmlDoc.DocumentElement.SelectSingleNode("@Group");
                    if (groupAttribute == null)
                        return sGroup;
                    else
                        return groupAttribute.Value;
                    
                }
                else if (noteValue.IndexOf("<ItemGroup") == 0)
                {
                    xmlDoc.LoadXml(noteValue);
                    return xmlDoc.DocumentElement.SelectSingleNode("@Name").Value;
                }
            }
            return sGroup;
        }

        /// <summary>
        /// The row directly above wins over the row below; with neither holding an item-group note,
        /// the row itself is returned and callers treat it as its own template.
        /// </summary>
        private int GetNearestConstitutesRow(int row)
        {
            if (objCell.GetCellNote(0,row - 1,0).IndexOf("<ItemGroup") == 0)
            {
                return row - 1;
            }
            else if (objCell.GetCellNote(0, row+1,0).IndexOf("<ItemGroup") == 0)
                return row+1;
            else//返回关键字粒度（报表少见定义第二个关键字）同时关键字按行定义
                return row;
            
        }

        /// <summary>
        /// 设置常量、或引用公式
        /// </summary>
        /// <param name="objData"></param>
        private void SetConstAndRefFormula(XmlDocument xmlDoc, XmlNode xmlRoot,DataSet ds, int i, string colName,string targetCode, int col, int row)
        {
            XmlNode xmlSubNode;
            
            string criteria = "";
            // Does nothing unless the flag column holds true.
            if (!(ds.Tables[0].Rows[i][colName] == System.DBNull.Value))
            {
                if (Convert.ToBoolean(ds.Tables[0].Rows[i][colName]))
                {
                    // The lookup matches on item, target and all six caliber keys and codes, not
                    // on the element name.
                    criteria = "@cTargetCode=\"" + ds.Tables[0].Rows[i]["cTargetCode"].ToString() + "\"";
                    criteria += " and @cItemCode=\"" + ds.Tables[0].Rows[i]["cItemCode"].ToString() + "\"";
                    criteria += " and @cCaliberKey1=\"" + ds.Tables[0].Rows[i]["cCaliberKey1"].ToString() + "\"";
                    criteria += " and @cCaliberKey2=\"" + ds.Tables[0].Rows[i]["cCaliberKey2"].ToString() + "\"";
                    criteria += " and @cCaliberKey3=\"" + ds.Tables[0].Rows[i]["cCaliberKey3"].ToString() + "\"";
                    criteria += " and @cCaliberCode1=\"" + ds.Tables[0].Rows[i]["cCaliberCode1"].ToString() + "\"";
                    criteria += " and @cCaliberCode2=\"" + ds.Tables[0].Rows[i]["cCaliberCode2"].ToString() + "\"";
                    criteria += " and @cCaliberCode3=\"" + ds.Tables[0].Rows[i]["cCaliberCode3"].ToString() + "\"";

                    //文本送数，单元格分段
                    XmlNode xmlParentNode;
                    // Text targets go under the third child of the root, numeric ones under the
                    // second.
                    if (targetCode.Substring(3, 1) == "7")
                        xmlParentNode = xmlRoot.ChildNodes[2];
                    else
                        xmlParentNode = xmlRoot.ChildNodes[1];
                    xmlSubNode = xmlParentNode.SelectSingleNode("*[" + criteria + "]");

                    // The element name carries the cell position, but the lookup above ignores
                    // names, so a later row with the same codes reuses the first matching element.
                    if (xmlSubNode == null)
                    {
                        //该行加上行号，目的是当相同的公式应用的整行时，不会只有一个起作用
                        xmlSubNode = XmlFunction.XmlAppendChild(xmlDoc, xmlParentNode, "Cell" + col + "-" + row, "");
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "cItemCode", ds.Tables[0].Rows[i]["cItemCode"].ToString());
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "cTargetCode", ds.Tables[0].Rows[i]["cTargetCode"].ToString());
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "cCaliberKey1", ds.Tables[0].Rows[i]["cCaliberKey1"].ToString());
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "cCaliberKey2", ds.Tables[0].Rows[i]["cCaliberKey2"].ToString());
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "cCaliberKey3", ds.Tables[0].Rows[i]["cCaliberKey3"].ToString());
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "cCaliberCode1", ds.Tables[0].Rows[i]["cCaliberCode1"].ToString());
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "cCaliberCode2", ds.Tables[0].Rows[i]["cCaliberCode2"].ToString());
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "cCaliberCode3", ds.Tables[0].Rows[i]["cCaliberCode3"].ToString());
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "iPeriodType", ds.Tables[0].Rows[i]["iPeriodType"].ToString());

                        // The bDynamic marker is added only when the element is created.
                        bool bDynamic =Convert.ToBoolean(ds.Tables[0].Rows[i]["bDynamic"]);
                        if(bDynamic)
                            XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "bDynamic","1");
                    }
                    // Each row adds one period attribute, so rows for the same codes across
                    // periods accumulate on one element. Quarterly periods map to the first month:
                    // quarter 2 becomes fPeriod4.
                    if (Convert.ToInt32(ds.Tables[0].Rows[i]["iPeriodType"]) == Convert.ToInt32(PeriodType.Quaterly))
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "fPeriod" + (Convert.ToInt32(ds.Tables[0].Rows[i]["iPeriod"]) * 3 - 2).ToString(),
                            ds.Tables[0].Rows[i]["fPeriod"].ToString());
                    else
                        XmlFunction.XmlAppendAttribute(xmlDoc, xmlSubNode, "fPeriod" + ds.Tables[0].Rows[i]["iPeriod"].ToString(),
                            ds.Tables[0].Rows[i]["fPeriod"].ToString());
                }
            }
        }
        /// <summary>
        /// 合并第二关键字粒度单元格
        /// </summary>
        /// <param name="nowrow"></param>
        /// <param name="prerow"></param>
        private void SetOnFormCaliberMerge(int precol, int nowrow, int prerow)
        {
            int eR=0,sR=0,sC=0,eC=0;
            // Reads the merge range of the neighbouring row's cell in the caliber column, then
            // stretches or re-merges it so it includes the new row.
            int i = objCell.GetMergeRange(precol, prerow, ref sC, ref sR, ref eC, ref eR);
            // Example: a range of rows 3 to 6 with the new row at 7 becomes 3 to 7. A new row
            // inside the range re-merges the range as it is, and a row above its start merges from
            // the new row to the end.
            if (nowrow > Convert.ToInt32(eR))
            {
                objCell.MergeCells(precol, Convert.ToInt32(sR), precol, nowrow);
                objCell.SetCellAlign(precol, Convert.ToInt32(sR), 0, (int)XLAlignment.xlVAlignCenter);
            }
            else if (nowrow > Convert.ToInt32(sR))
            {
                objCell.MergeCells(precol, Convert.ToInt32(sR), precol, Convert.ToInt32(eR));
                objCell.SetCellAlign(precol, Convert.ToInt32(sR), 0, (int)XLAlignment.xlVAlignCenter);
            }
            else
            {
                // In every case the text is vertically centred at the top row of the merged block.
                objCell.MergeCells(precol, nowrow, precol, Convert.ToInt32(eR));
                objCell.SetCellAlign(precol, nowrow, 0, (int)XLAlignment.xlVAlignCenter);
            }
            
        }

        /// <summary>
        /// 解决问题：二级关键字的第一粒度已经合并，但下面的第二粒度不能对应一级合并，如果pervious item is define, can not do this
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        private void SetSpecialMerge(int col, int row)
        {
            int eR = 0, sR = 0, sC = 0, eC = 0;
            // Carves the new row out of a merge it landed in. Example: a range of rows 3 to 7 with
            // row 5 becomes 3 to 4 and 6 to 7, and row 6 gets row 3's text.
            int i = objCell.GetMergeRange(col, row, ref sC, ref sR, ref eC, ref eR);
            // Runs only when the cell is merged (return value 1) and its note differs from the
            // nearest item-group note.
            if (i == 1 && GetNearestConstitutesNote(row) != objCell.GetCellNote(col, row, 0))
            {
                objCell.UnmergeCells(col, row, col, Convert.ToInt32(eR));
                objCell.MergeCells(col, Convert.ToInt32(sR), col, row - 1);
                objCell.MergeCells(col, row + 1, col, Convert.ToInt32(eR));

                objCell.S(col, row + 1, 0, objCell.GetCellString(col, Convert.ToInt32(sR), 0));
            }

        }

        /// <summary>
        /// True only when the cell's note is an Archive element whose Code equals the value; an
        /// empty or other note gives false.
        /// </summary>
        private bool CheckCaliberCodeIsSame(int col, int prerow, string codeValue)
        {
            XmlDocument xmlDoc = new XmlDocument();
            string CellNote = objCell.GetCellNote(col, prerow, 0);
            if(CellNote.Length >0){
                if(CellNote.IndexOf("<Archive")==0)
                {
                     xmlDoc.LoadXml(CellNote);
                     return (xmlDoc.DocumentElement.Attributes.GetNamedItem("Code").Value==codeValue);   
                }
            }else
                return false;
            return false;
        }

        /// <summary>
        /// 设置单元格备注
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="key"></param>
        /// <param name="code"></param>
        private void SetDynamicCellArchive(int col, int row, string key, string code)
        {
            // Writes an Archive note with Key and Code on sheet 0; CheckCaliberCodeIsSame reads
            // this note back.
            string CellNote = "<Archive/>";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(CellNote);
            XmlNode CellRoot = xmlDoc.DocumentElement;
            XmlFunction.XmlAppendAttribute(xmlDoc, CellRoot, "Key", key);
            XmlFunction.XmlAppendAttribute(xmlDoc, CellRoot, "Code", code);
            objCell.SetCellNote(col,row,0,CellRoot.OuterXml);
        }

        /// <summary>
        /// 获得形成指标的关键字列
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        private int GetOnFormCaliberCol(int col)
        {
            // Walks left from the column before col to column 1 and returns the first column with
            // a title note in row 0, or -1.
            for (int i = col - 1; i >= 1; i--)
            {
                string noteValue = objCell.GetCellNote(i, 0, 0);
                if (noteValue.IndexOf("<Title") == 0)
                    return i;
            }
            return -1;

        }

        /// <summary>
        /// Copies each formula cell of template row row1 into the new row across all columns of
        /// sheet 0.
        /// </summary>
        private void SetDynamicFormula(int row,int row1,int nSheet)
        {
            for (int i = 1; i < objCell.GetCols(0); i++)
            {
                if (objCell.IsFormulaCell(i, row1, nSheet) > 0)
                {
                    // The target cell is opened before pasting and locked after, so the pasted
                    // formula ends up read-only.
                    objCell.SetCellInput(i, row, nSheet, 0);
                    objCell.CopyRange(i, row1, i, row1);
                    objCell.Paste(i, row, 1, 1, 0);
                    objCell.SetCellInput(i, row, nSheet, (int)CellInputMode.Untouchable);
                }
            }
        }
        /// <summary>
        /// 当项目上移；必须在指标上下层将其位置进行调整，帣保证项目和指标的对应
        /// 进入此处的查看的单据是上层关键字节点
        /// </summary>
        /// <param name="dv"></param>
        private void AdjustUpperOrganShowDynamicRowID(DataView dv)
        {
            // Recomputes iRowPos for an analysis view sorted by caliber codes, so each group lands
            // under the matching upper-level archive row. Placeholder rows marked "tmp" keep the
            // computed positions apart and are deleted at the end.
            int rowpos = 0;//控制行位置

            int firstPos = GetFirstDataRow();
            int rows = 0;
            DataRowView prvrow = null;
            string validlevel = "" ;         
            bool isfirst = false;
            //增立格式控制
            foreach (DataRowView rows0 in dv)
            {
                string  cCaliberKey1 = Convert.ToString(rows0["cCaliberKey1"]);
                string  cCaliberKey2 = Convert.ToString(rows0["cCaliberKey2"]);
                string  cCaliberKey3 = Convert.ToString(rows0["cCaliberKey3"]);

                string  cCaliberCode1 = Convert.ToString(rows0["cCaliberCode1"]);
                string  cCaliberCode2 = Convert.ToString(rows0["cCaliberCode2"]);
                string  cCaliberCode3 = Convert.ToString(rows0["cCaliberCode3"]);
                // The depth counts the deepest non-empty key (3, 2 or 1). It is never reset, so a
                // later row with no keys keeps the previous depth.
                if (cCaliberKey3 != "")
                    rows = 3;
                else if(cCaliberKey2 !="")
                    rows = 2;
                else if (cCaliberKey1 != "")
                    rows = 1;
              
                // Only a first row without any keys gets here; the method then returns before the
                // cleanup loop and the re-sort.
                if (rows == 0)
                    return;

                // A row with the same caliber as the last group start shares its position. The
                // view is sorted by codes, not iRowPos, so these writes do not reorder the
                // enumeration.
                if (prvrow != null && IsCaliberSame(prvrow, rows0))
                {
                    rows0["iRowPos"]= rowpos;
                    continue;
                }
                else
                {
                    prvrow = rows0;
                    // Siblings under the same upper-level codes (see GetUpperCaliber) go on
                    // consecutive rows, each with its own placeholder.
                    if (validlevel == GetUpperCaliber(rows0))
                    {
                        rowpos = rowpos + 1;
                        rows0["iRowPos"] = rowpos;
                        objCell.InsertRow(rowpos, 1, 0);
                        objCell.SetCellNote(0, rowpos, 0, "tmp");
                        continue;
                    }
                    else
                    {
                        validlevel = GetUpperCaliber(rows0);
                        // For a new upper level, notes in column 0 are searched from the bottom up
                        // to row 2 for one that contains Archive children.
                        for (int i = objCell.GetRows(0) - 1; i > 1; i--)
                        {
                            string temp = objCell.GetCellNote(0,i,0);
                            if ( temp.Length >0)
                            {
                                // The test requires "<Archive" after the start of the note, so
                                // only a note that contains Archive elements (such as an
                                // item-group note) qualifies, not a bare Archive note.
                                if (temp.IndexOf("<Archive") > 0)
                                {
                                    XmlDocument xmldoc = new XmlDocument();
                                    xmldoc.LoadXml(temp);
                                    // Notes whose root carries more than one attribute are
                                    // skipped.
                                    if (xmldoc.DocumentElement.Attributes.Count > 1) //设置了关联格式
                                    {
                                        continue;
                                    }
                                    XmlNodeList node = xmldoc.DocumentElement.SelectNodes("Archive");
                                    // When the first Archive key is this row's first key, levels 1
                                    // to depth are compared in order; otherwise the note is offset
                                    // by one level and compared from level 2.
                                    if (cCaliberKey1 == node[0].Attributes.GetNamedItem("Key").InnerText)//是知根知底的粒度
                                    {
                                        for (int j = 1; j <= rows; j++)
                                        {
                                            string cCaliberCode = rows0["cCaliberCode"+j.ToString()].ToString();
                                            string cCaliberCodea = node[j-1].Attributes.GetNamedItem("Code").InnerText;
                                            // A level matches when the row's code, cut at the
                                            // first apostrophe, starts with the note's code and
                                            // that code has no apostrophe. An empty Code, as in
                                            // freshly built notes, matches every code.
                                            if (cCaliberCode.Split('\'')[0].IndexOf(cCaliberCodea) == 0 && cCaliberCodea.IndexOf("'") ==-1 )//右边是根节点
                                            {
                                                rowpos = i + 1;
                                            }
                                            else
                                            {
                                                //由于指标内容按照末节点进行排序，目的是为了有重复指标时合并数据
                                                if(j != rows)
                                                {
                                                    // A mismatch before the last level discards the
                                                    // candidate; a mismatch only at the last level keeps
                                                    // the position from the earlier levels.
                                                    rowpos = 0;
                                                    break;
                                                }
                                            }
                                        }
                                        if (rowpos > 0)
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        for (int j = 2; j <= rows; j++)
                                        {
                                            string cCaliberCode = rows0["cCaliberCode" + j.ToString()].ToString();
                                            string cCaliberCodea = node[j - 2].Attributes.GetNamedItem("Code").InnerText;
                                            if (cCaliberCode.Split('\'')[0].IndexOf(cCaliberCodea ) == 0 && cCaliberCodea.IndexOf("'") == -1)//右边是根节点
                                            {
                                                rowpos = i + 1;
                                            }
                                            else
                                            {
                                                // In this branch any mismatch clears the position,
                                                // but only a mismatch before the last level stops
                                                // the comparison.
                                                rowpos = 0;
                                                if (j != rows)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (rowpos > 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        //往项目组的下一行
                        if (rowpos == 0)  //一级下不存在相同的知根知底
                        {
                            // With no matching archive row, the row's own iRowPos is used, clamped
                            // to the last sheet row.
                            rowpos = Convert.ToInt32(rows0["iRowPos"]);
                            if (rowpos >= objCell.GetRows(0))
                                rowpos = objCell.GetRows(0)-1;
                        }
                   

                    }
                    // Every group after the first is placed one row lower, below the previous
                    // placeholder.
                    if (isfirst)
                    {
                        rowpos = rowpos + 1;
                    }
                    rows0["iRowPos"] = rowpos;
                    if (!isfirst)
                        isfirst = true;

                    // Inserting the placeholder shifts later rows down, so the next searches see
                    // the positions already taken.
                    objCell.InsertRow(rowpos, 1, 0);
                    objCell.SetCellNote(0, rowpos, 0, "tmp");
                }
            }
            // Removes all placeholders from the bottom up, leaving rows 0 and 1 untouched, so the
            // sheet returns to its loaded layout with only iRowPos changed.
            for (int i = objCell.GetRows(0)- 1; i > 1; i--)
            {
                if (objCell.GetCellNote(0, i, 0) == "tmp")
                    objCell.DeleteRow(i, 1, 0);
            }
            // Re-sorts the view so Show's insertion pass visits the recomputed positions in order.
            dv.Sort = "iRowPos,cCaliberCode1,cCaliberCode2,cCaliberCode3,cItemCode,cTargetCode";

        }

        /// <summary>
        /// Turns a compare value "a'b" into "a|b" for display.
        /// </summary>
        private string DealColumnBreakData(object data,string targetCode)
        {
            string value = data.ToString();
            bool isText = false;
            // A literal '|' in the data becomes a full-width bar first, so it cannot be mistaken
            // for the separator added below.
            value = value.Replace("|", "｜");

            string[] partValue = value.Split('\'');
            if (targetCode.Substring(3, 1) == "7")
                isText = true;
            if (isText)
            {
                // Text values have every apostrophe turned into the separator, e.g. "ab'cd"
                // becomes "ab|cd".
                value = value.Replace("'", "|");
                return value;
            }
            else
            {
                // Numeric values must contain an apostrophe, as the second part is read
                // unconditionally; empty parts stay empty. Example: "1200.50'800" becomes
                // "1200.5|800".
                if (partValue[0].Length > 0)
                {
                    //对比联查--要对百分比不同情况处理--when select "不合并"，then must be percent
                    //当targetCode.Substring(3, 1)==6且没有管理列时才需要特殊处理
                    if (targetCode.Substring(3, 1) == "6")
                        partValue[0] = Convert.ToDouble(partValue[0]).ToString("#0.#0%");
                    else
                        partValue[0] = Convert.ToString(Convert.ToDouble(partValue[0]));
                }
                // For percent targets each part is rendered as a percentage with two decimals,
                // e.g. 0.5 becomes "50.00%".
                if (partValue[1].Length > 0)
                {
                    //对比联查--要对百分比不同情况处理--when select "不合并"，then must be percent
                    //when target is Text, not need to process
                    if (targetCode.Substring(3, 1) == "6")
                        partValue[1] = Convert.ToDouble(partValue[1]).ToString("#0.#0%");
                    else
                        partValue[1] = Convert.ToString(Convert.ToDouble(partValue[1]));
                }
                // Parts after a second apostrophe are dropped.
                return partValue[0] + "|" + partValue[1];
            }

        }
        /// <summary>
        /// Returns false only when all three keys match and the joined codes differ. Rows with
        /// different keys count as the same. Example: equal keys with codes "01" and "02" give
        /// false.
        /// </summary>
        private bool IsCaliberSame(DataRowView oldrow, DataRowView nowrow)
        {
            string key1 = oldrow["cCaliberCode1"].ToString()+"<>"+ oldrow["cCaliberCode2"].ToString()+"<>"+ oldrow["cCaliberCode3"].ToString();
            string key2 = nowrow["cCaliberCode1"].ToString() + "<>" + nowrow["cCaliberCode2"].ToString() + "<>" + nowrow["cCaliberCode3"].ToString();
            //如果档案粒度不同，需要判断具体档案值，如果粒度和值都相同，即为相同油行
            //此处最精细的粒度应该是第三关键字
            if (oldrow["cCaliberKey1"].ToString() == nowrow["cCaliberKey1"].ToString()
                && oldrow["cCaliberKey2"].ToString() == nowrow["cCaliberKey2"].ToString()
                && oldrow["cCaliberKey3"].ToString() == nowrow["cCaliberKey3"].ToString()
                && key1 != key2)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Joins each code's part before its first apostrophe; codes "01'02", "A" and "" give
        /// "01&lt;&gt;A&lt;&gt;".
        /// </summary>
        private string GetUpperCaliber(DataRowView nowrow)
        {
            string validlevel ;
            validlevel = nowrow["cCaliberCode1"].ToString().Split('\'')[0] + "<>"
                            + nowrow["cCaliberCode2"].ToString().Split('\'')[0] + "<>"
                            + nowrow["cCaliberCode3"].ToString().Split('\'')[0];
            return validlevel;

        }
        private bool HasSameArchive(int oldrow,int nowrow)
        {
            for (int i = nowrow; i > 1; i--)
            {
                int temp = objCell.GetCellNote(0, nowrow, 0).IndexOf("<Pos>");
                
            }
            return false;
        }
        /// <summary>
        /// Returns the first row from 1 whose column 0 note starts with an item group, or -1 when
        /// there is none.
        /// </summary>
        private int GetFirstDataRow()
        {
            int maxRows = objCell.GetRows(0);
            for (int i = 1; i < maxRows; i++)
            {
                string noteValue = objCell.GetCellNote(0, i, 0);
                if (noteValue.IndexOf("<ItemGroup") == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Writes the form's hypothesis values into the cell for one direction; the parameter hides
        /// the objCell field.
        /// </summary>
        private void WriteHypothesisValues(CellClass objCell, int iDirection)
        {
            // The full hypothesis list is loaded only to read each value's HypType; every value's
            // code is expected to be in it.
            HypothesisAccess objAccess = new HypothesisAccess(this.GetLoginData(), null);
            HypothesisCollection coll = objAccess.GetHypothesiss();

            using (MakingRules rule = new MakingRules(this.GetLoginData()))
            {
            FormHypothesisValueCollection objValues = rule.GetHypothesisValues(this.versionCode, this.formCode, this.organCode);
            // Direction 0 writes each vertical value at its stored row in every item-group column
            // of header row 0.
            if (iDirection == 0) //纵向
            {
                foreach (FormHypothesisValue objValue in objValues)
                {
                    if (objValue.Dimension != HypothesisDimension.α)
                        continue;
                    for (int col = 0; col < objCell.GetCols(0); col++)
                    {
                        string noteValue = objCell.GetCellNote(col, 0, 0);
                        if (noteValue.IndexOf("<ItemGroup") == 0)
                        {
                            // Values with HypType 0 are divided by the money unit, e.g. 50000 on a
                            // ten-thousand form is written as 5; other types are written
                            // unchanged.
                            if (coll[objValue.HypCode].HypType == 0)
                                objCell.D(col, objValue.Row, 0, objValue.HypValue / this.nMnyUnit);
                            else
                                objCell.D(col, objValue.Row, 0, objValue.HypValue);
                        }
                    }
                }
            }
            else if (iDirection == 1)
            {
				foreach (FormHypothesisValue objValue in objValues)
				{
					if (objValue.Dimension != HypothesisDimension.β)
						continue;
					// Direction 1 writes each horizontal value at its stored column in every
					// item-group row, so rows inserted earlier are covered.
					for (int row = 0; row < objCell.GetRows(0); row++)
					{
						string noteValue = objCell.GetCellNote(0, row, 0);
						if (noteValue.IndexOf("<ItemGroup") == 0)
						{
							if (coll[objValue.HypCode].HypType == 0)
								objCell.D(objValue.Col, row, 0, objValue.HypValue / this.nMnyUnit);
							else
								objCell.D(objValue.Col, row, 0, objValue.HypValue);
						}
					}
				}
            }
            else
            {
				// Any direction other than 0 or 1 writes values with both coordinates at their
				// exact cell.
				foreach (FormHypothesisValue objValue in objValues)
				{
					if (objValue.Dimension != HypothesisDimension.Both)
						continue;
					if (coll[objValue.HypCode].HypType == 0)
						objCell.D(objValue.Col, objValue.Row, 0, objValue.HypValue / this.nMnyUnit);
					else
						objCell.D(objValue.Col, objValue.Row, 0, objValue.HypValue);
				}
            }
            }
        }

        /// <summary>
        /// Empty until Show has finished its first pass.
        /// </summary>
        public string Const
        {
            get { return _Const; }
        }

        public string DynamicData
        {
            get { return _DynamicData; }
        }

        /// <summary>
        /// Must be set before Show; a null or table-less data set makes Show return with only the
        /// style loaded.
        /// </summary>
        public DataSet Data
        {
            get { return ds; }
            set { ds = value; }
        }

        public int InputType
        {
            set { _InputType = value; }
        }

        /// <summary>
        /// Empty unless something inside Show's try block threw.
        /// </summary>
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }

        public bool IsGroup
        {
            set { this._Group = value; }
        }
		public bool IsGroupCompare
		{
			set { this._IsGroupCompare = value; }
		}
        #region IDisposable

        /// <summary>
        /// Releases nothing; the cell is disposed at the end of Show.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
        /// <summary>
        /// 如果报表窗口类型是编辑（designForm 的报表粉红色）则添加选择按钮，
        /// 否则制单录入等情况下，不能进行数据选取操作
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="nSheet"></param>
        /// <param name="bInput"></param>
        private void ForExecCellAddButton(int col, int row, int nSheet, bool bInput)
        {
            // Only in definition mode, where it overrides the input mode set earlier: non-input
            // cells are locked and input cells become selection buttons.
            if (this._InputType == Convert.ToInt32(FormType.ForFormDefine))
            {
                if (!bInput)
                    objCell.SetCellInput(col, row, nSheet, (int)CellInputMode.Untouchable);
                else
                    objCell.SetButtonCell(col, row, nSheet, "", 0, "", 5);
            }

        }
        /// <summary>
        /// 明细账解密时，需要对所有单元格可以编辑，但是没有权限的单元格又要只读。
        /// isClear=false;
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="isClear"></param>
        internal void SetItemReadOnly(DataSet ds, bool isClear)
        {
            // Does nothing for an empty data set; otherwise it makes sure both flag columns exist,
            // new ones starting null. Show converts bInput without a null check.
            if (ds.Tables.Count == 0)
                return;
            if (ds.Tables[0].Rows.Count == 0)
                return;
            if (!ds.Tables[0].Columns.Contains("bReadOnly"))
                ds.Tables[0].Columns.Add("bReadOnly", typeof(bool));
            if (!ds.Tables[0].Columns.Contains("bInput"))
                ds.Tables[0].Columns.Add("bInput", typeof(bool));
            // Admins skip the callback entirely, so their rows keep their flags as loaded.
            if (!GetLoginData().IsAdmin)
            {
                //发布通用权限外挂点
                this.ShowEvent =new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
				// The row-level callback runs once per row, with the raw form code and the current
				// row.
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					BudgetListCellDataAuthArgs args = (BudgetListCellDataAuthArgs)BudegetDataAuthFactory.getEventArgs(this.GetLoginData(), "BudgetListCellDataAuthArgs", this.authType);
					args.FormCode = this.formCode;
					args.CurrentRow = row;
					this.ShowEvent(this,args);
				}
            }
        }
        /// <summary>
        /// 分析时，需要根据用户批量修改组织权限，替换报表上的组织名称（views/pers/pds/style/header.aspx）中的，需要从balance的banner中传递下来
        /// </summary>
        private void DealForAnalyse()
        {
            // With an empty organ code the analysis header is left as loaded.
            if (this.organCode != "")
            {
                FormAnalysisFacade objAnalyFacade = new FormAnalysisFacade(mLogin);
                OrganFacade objOF = new  OrganFacade(mLogin);
                string organName = objOF.GetOrgan(this.organCode).OrganName;
                objAnalyFacade.WriteHeadAnalyOgran(this.objCell, organName);
            }
            
        }
    }
}
