/*
 * Builds the sheet for one item group. It turns the group's XML into item, target, period and
 * optional target-column structures, adds them to the archive structures already supplied, and
 * splits them between a RowTitle (formTitles[0]) and a ColTitle (formTitles[1]) according to the
 * style option. Create runs a fixed order: parse, assign structures, check row and column counts,
 * expand periods, compute each title's detail combinations, then size and draw the sheet. Query
 * forms are then filled with fetched values and locked; other forms get subtotal formulas when the
 * option asks for them. Create reads ItemGroupNode, Option, FormInfo, CaliberCombinations and
 * CellObject, so these must be set first.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using CELL50LibU;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.SystemFramework;
using static SELSARO.U8.Budget.SystemFramework.Configuration;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
    public class ItemGroup
    {
        /// <summary>
        /// Fixed Ids under which ParseOtherStructures stores its structures and other code looks
        /// them up.
        /// </summary>
        public const string ItemID = "Item";
        public const string TargetID = "Target";
        public const string TargetColumnID = "TargetColumn";
        public const string PeriodID = "Period";
        private string groupName;
        private XmlNode itemGroupNode;
        private ArrayList archiveStructures;
        private CellClass styleCell;
        private ArchiveContentCollection caliberContents;
        private DataTable caliberCombinations;
        private StyleOption option;
        private Hashtable indexedStructures = new Hashtable();
        /// <summary>
        /// Holds every structure of the group: archive ones added by the ArchiveStructures setter,
        /// plus the item, target, period and target-column ones made in ParseOtherStructures.
        /// SetFormTitleStructures looks Ids up here.
        /// </summary>
        private StructureCollection structures = new StructureCollection();
        /// <summary>
        /// Holds one entry per item/target pair read from the XML, used by the row and column count
        /// check and by the combination step.
        /// </summary>
        private SELSARO.U8.Budget.BO.ItemTargetCollection itemTargets = new SELSARO.U8.Budget.BO.ItemTargetCollection();
        private Form formInfo;
        //明细提示是否生成
        private bool bSumRowColNoteNeeded;
        public bool IsSumRowColNoteNeeded
        {
            set
            {
                bSumRowColNoteNeeded = value;
            }
            get
            {
                return bSumRowColNoteNeeded;
            }
        }
        private int iYuanDigital;//整数小数
        public int YuanDigital
        {
            set
            {
                iYuanDigital = value;
            }
            get
            {
                return iYuanDigital;
            }
        }
        private int iMoneyUnitDigital;//小数小数
        public int MoneyUnitDigital
        {
            set
            {
                iMoneyUnitDigital = value;
            }
            get
            {
                return iMoneyUnitDigital;
            }
        }
        private BudgetDataCell queryResultData;
        public BudgetDataCell QueryResultData
        {
            set
            {
                queryResultData = value;
            }
            get
            {
                return queryResultData;
            }
        }
        #region  public attribute
        /// <summary>
        /// Index 0 is the RowTitle and index 1 the ColTitle. The array is created in
        /// SetFormTitleStructures, so no step that reads it may run before that.
        /// </summary>
        private FormTitle[] formTitles;

        public Form FormInfo
        {
            set
            {
                formInfo = value;
            }
            get
            {
                return formInfo;
            }
        }

        public ArchiveContentCollection CaliberContents
        {
            set
            {
                caliberContents = value;
            }
            get
            {
                return caliberContents;
            }
        }
        /// <summary>
        /// 样表组的名称。
        /// </summary>
        public string Name
        {
            set
            {
                groupName = value;
            }
            get
            {
                return groupName;
            }
        }

        /// <summary>
        /// 样表组的XML结点。
        /// </summary>
        public XmlNode ItemGroupNode
        {
            set
            {
                itemGroupNode = value;
            }
            get
            {
                return itemGroupNode;
            }
        }

        /// <summary>
        /// 档案结构。此变量指定要在行或列标题中出现的维度名称。
        /// </summary>
        public ArrayList ArchiveStructures
        {
            // Setting the list also adds each element to structures, so every element must be an
            // ArchiveStructure or the foreach cast throws.
            set
            {
                archiveStructures = value;
                foreach (ArchiveStructure structure in archiveStructures)
                {
                    structures.Add(structure);
                }
            }
            get
            {
                return archiveStructures;
            }
        }

        /// <summary>
        /// 档案组合设置。
        /// </summary>
        public DataTable CaliberCombinations
        {
            set
            {
                caliberCombinations = value;
            }
            get
            {
                return caliberCombinations;
            }
        }

        /// <summary>
        /// 样式选项。
        /// </summary>
        public StyleOption Option
        {
            set
            {
                option = value;
            }
            get
            {
                return option;
            }
        }

        /// <summary>
        /// 项目指标集合，保存项目与指标的关系。
        /// </summary>
        public ItemTargetCollection ItemTargets
        {
            get { return itemTargets; }
        }

        /// <summary>
        /// Style引擎工作表对象。
        /// </summary>
        public CellClass CellObject
        {
            set
            {
                styleCell = value;
            }
            get
            {
                return styleCell;
            }
        }
        #endregion

        #region  public
        // 上下文变量
        private LoginData mLoginData;
		public LoginData LoginData
		{
			get{ return mLoginData; }
			set{ mLoginData = value; }
		}
		public ItemGroup()
		{
		}

		public ItemGroup( LoginData objLogin )
		{
			this.LoginData = objLogin;
		}
		/// <summary>
		/// Structures are keyed by Id, and Hashtable.Add throws on an Id that is already present.
		/// </summary>
		public void AddStructure(Structure structure)
        {
            indexedStructures.Add(structure.Id, structure);
        }

        /// <summary>
        /// 创建项目组样式。
        /// </summary>
        public void Create()
        {
            // ParseOtherStructures must come first because SetFormTitleStructures looks up the
            // Item, Target and Period Ids it creates, and the two checks need the titles that
            // SetFormTitleStructures builds.
            ParseOtherStructures();
            SetFormTitleStructures();
            CheckItemTargetPeriodRowColSet();
            CheckArchiveRowColSet();
            //期间展开
            ExpandPeirod();
            // Runs after periods are expanded, so each title combines the expanded period details
            // with the caliber combinations and item targets.
            FormTitle formtitle;
            foreach (FormTitle formTitle in formTitles)
            {
                formtitle = formTitle;//项目和其他
                formtitle.ComputeDetailCombination(option, CaliberCombinations, itemTargets);//项目（project）和其他（csProject）的交叉结构
            }
            //开始绘制styel
            DrawStyle();

            //下面开始插入数值
            if (FormInfo.Type == BGEnum.FormType.Query)
            {
                // For query forms, each result row is placed where the two titles cross and its
                // fPeriod value is written there; afterwards the workbook is made read-only.
                DataTable qtable = QueryResultData.Tables["BgDatasCell"];
                #region MyRegion

                FormTitle tableColTitle = formTitles[0];
                FormTitle tableRowTitle = formTitles[1];
                int cellY;
                int cellX;
                double d_word;
                string word;

                foreach (DataRow row in qtable.Rows)
                {
                    // formTitles[0], the RowTitle, supplies the row (cellY) and formTitles[1]
                    // supplies the column (cellX), matching the column-then-row order of the cell
                    // calls.
                    cellY = tableColTitle.GetCellPositionForQueryResult(row);
                    cellX = tableRowTitle.GetCellPositionForQueryResult(row);
                    d_word = 0.0;
                    word = row["fPeriod"].ToString();
                    if (word != "")
                    {
                        if (row["cTargetCode"].ToString().Substring(3, 1) == "7")
                        {
                            styleCell.S(cellX, cellY, 0, word);
                        }
                        else
                        {

                            d_word = Convert.ToDouble(word);
                            styleCell.D(cellX, cellY, 0, d_word);
                        }
                    }
                }
                styleCell.WorkbookReadonly = true;
                #endregion
            }
            else
            {
                //小计是否需要			
                if (Option.SubSumNeeded || Option.HalfYearSumNeeded)
                {
                    //设置手工计算
                    styleCell.CalcManaually = true;
                    //重算
                    styleCell.Invalidate();
                    // Each title writes subtotal formulas against the other title's combinations.
                    // Calculation stays manual while both run and is switched back only after both
                    // have finished.
                    formTitles[0].SetSubSumFormula872(this.styleCell, formTitles[1],
                        this.FormInfo, this.formTitles[1].DetailCombinations);
                    formTitles[1].SetSubSumFormula872(this.styleCell, formTitles[0],
                      this.FormInfo, this.formTitles[0].DetailCombinations);
                    // 取消手工计算
                    styleCell.CalcManaually = false;
                }
            }
        }

        private void ExpandPeirod()
        {
            // The cast relies on the Period entry being the PeriodStructure that
            // ParseOtherStructures created.
            PeriodStructure periodStructure = (PeriodStructure)structures[PeriodID];
            // The original details are copied out before Clear so each can be replaced, in order,
            // by its expansion: details A, B become A's expansion followed by B's.
            StructureDetailCollection details = new StructureDetailCollection();
            StructureDetail detail;
            foreach (StructureDetail d in periodStructure.Details)
            {
                detail = d;
                details.Add(detail);
            }
            periodStructure.Details.Clear();
            foreach (StructureDetail d in details)
            {
                // At this point each code is the raw period type text from the XML, so it must
                // parse as an Int16.
                short code = Convert.ToInt16(d.Code);
                StructureDetailCollection details2 = periodStructure.ExpandPeriodDetails(
                   BGEnum.ToPeriodType(code), Option.SubSumNeeded, Option.HalfYearSumNeeded);
                foreach ( StructureDetail d2 in details2 )
                {
                    detail = d2;
                    periodStructure.Details.Add(detail);
                }
            }
        }
        /// <summary>
        /// 清除行标题格式。在样表组改动时调用此方法。
        /// </summary>
        /// <param name="startRow">开始行号。</param>
        /// <param name="endRow">结束行号。</param>
        private void ClearRowTitleNote(int startRow, int endRow)
        {
            // Both row bounds are inclusive, and every column of the sheet is cleared; if startRow
            // is greater than endRow nothing changes.
            int cols = styleCell.GetCols(0);	// 最大列数
            for (int col = 0; col < cols; col++)
            {
                for (int row = startRow; row <= endRow; row++)
                {
                    styleCell.SetCellNote(col, row, 0, "");
                }
            }
        }
        /// <summary>
        /// 清除样表中的列标题
        /// </summary>
        /// <param name="startCol"></param>
        /// <param name="endCol"></param>
        private void ClearColTitleNote(int startCol, int endCol)
        {
            // Both column bounds are inclusive, and every row of the sheet is cleared.
            int rows = styleCell.GetRows(0);
            for (int row = 0; row < rows; row++)
            {
                for (int col = startCol; col <= endCol; col++)
                {
                    styleCell.SetCellNote(col, row, 0, "");
                }
            }
        }

        /// <summary>
        /// Each target row gets its number type, an optional separator and its own precision across
        /// every column of the ColTitle. For example, a ColTitle spanning columns 4 to 15 updates
        /// cells 4 to 15 on row CellPos.
        /// </summary>
        private void SetRowSpecialTargetPrecision(ArrayList targetCellRows)
        {
            FormTitle rowTitle = formTitles[0];
            int startCol = formTitles[1].StartCellCol;
            int endCol = formTitles[1].StartCellCol + formTitles[1].TitleCols - 1;
            foreach (TargetCellPrecision cellPre in targetCellRows)
            {
                for (int i = startCol; i <= endCol; i++)
                {
                    styleCell.SetCellNumType(i, cellPre.CellPos, 0,
                        1);
                    if (cellPre.IsSeparator)
                    {
                        styleCell.SetCellSeparator(i, cellPre.CellPos, 0,
                            2);
                    }
                    styleCell.SetCellDigital(i, cellPre.CellPos, 0,
                        cellPre.Precision);
                }
            }
        }

        /// <summary>
        /// Column counterpart: each target column is formatted over every row of the RowTitle's
        /// span.
        /// </summary>
        private void SetColSpecialTargetPrecision(ArrayList targetCellCols)
        {
            FormTitle colTitle = formTitles[1];
            int startRow = formTitles[0].StartCellRow;
            int endRow = formTitles[0].StartCellRow + formTitles[0].TitleRows - 1;
            foreach (TargetCellPrecision cellPre in targetCellCols)
            {
                for (int i = startRow; i <= endRow; i++)
                {
                    styleCell.SetCellNumType(
                        cellPre.CellPos, i, 0, 1);
                    if (cellPre.IsSeparator)
                    {
                        styleCell.SetCellSeparator(cellPre.CellPos, i, 0,
                            2);
                    }
                    styleCell.SetCellDigital(cellPre.CellPos, i, 0,
                        cellPre.Precision);
                }
            }
        }

        /// <summary>
        /// 设置具体指标精度
        /// </summary>
        private void SetSpecialTargetPrecision()
        {
            // Each list is applied only when it is non-empty; the RowTitle's entries give rows and
            // the ColTitle's entries give columns.
            FormTitle rowTitle = formTitles[0];
            ArrayList targetCellRows = rowTitle.GetTargetCellPrecisionList();
            if (targetCellRows.Count > 0)
            {
                SetRowSpecialTargetPrecision(targetCellRows);
            }
            FormTitle colTitle = formTitles[1];
            ArrayList targetCellCols = colTitle.GetTargetCellPrecisionList();
            if (targetCellCols.Count > 0)
            {
                SetColSpecialTargetPrecision(targetCellCols);
            }
        }

        /// <summary>
        /// 画框架粗线。
        /// </summary>
        private void DrawGridLine()
        {
            // Draws three boxes. The first is the data area (ColTitle columns × RowTitle rows),
            // using a colour looked up in the sheet palette. The second is the left block from
            // StartX/StartY down to the last RowTitle row, which includes the top-left corner. The
            // third is the top block from the ColTitle start across to the sheet's last column,
            // down to the row before the RowTitle.
            int startCol = formTitles[1].StartCellCol;
            int startRow = formTitles[0].StartCellRow;
            int endCol = formTitles[1].StartCellCol + formTitles[1].TitleCols - 1;
            int endRow = formTitles[0].StartCellRow + formTitles[0].TitleRows - 1;
            styleCell.DrawGridLine(startCol, startRow, endCol, endRow, 0,
                2, styleCell.FindColorIndex(12632256, 1));

            startCol = option.StartX;
            startRow = option.StartY;
            endCol = formTitles[1].StartCellCol - 1;
            endRow = formTitles[0].StartCellRow + formTitles[0].TitleRows - 1;
            styleCell.DrawGridLine(startCol, startRow, endCol, endRow, 0,
                2, -1);

            startCol = formTitles[1].StartCellCol;
            startRow = formTitles[1].StartCellRow;
            endCol = styleCell.GetCols(0) - 1; // 最大列数
            endRow = formTitles[0].StartCellRow - 1;
            styleCell.DrawGridLine(startCol, startRow, endCol, endRow, 0,
                2, -1);
        }
        #endregion

        #region private

        /// <summary>
        /// 设置项目组样表格的范围
        /// </summary>
        private void SetGroupCellRange()
        {
            // The group needs rows for both headers stacked and columns for both side by side. For
            // example, a RowTitle 12 rows by 2 columns and a ColTitle 2 rows by 10 columns need 14
            // rows and 12 columns.
            int rowRows = formTitles[0].TitleRows;
            int rowCols = formTitles[0].TitleCols;
            int colRows = formTitles[1].TitleRows;
            int colCols = formTitles[1].TitleCols;
            int totalRows = colRows + rowRows;
            int totalCols = rowCols + colCols;
            int thisRows = styleCell.GetRows(0) - option.StartY;
            int thisCols = styleCell.GetCols(0);
            // The sheet is capped at 255 columns: 20 existing columns plus 240 new ones exceed it
            // and raise FormDesign.TooManyCellCols.
            if (thisCols + totalCols > 255)
            {
                throw new AppException("FormDesign.TooManyCellCols");
            }
            // New columns are always appended after the existing ones; rows are added only when
            // fewer than needed lie from StartY down.
            styleCell.InsertCol(thisCols, totalCols, 0);
            if (thisRows < totalRows)
            {
                styleCell.InsertRow(styleCell.GetRows(0), totalRows - thisRows, 0);
            }

            //设置新增区域的小数位数与输入属性
            int rows = styleCell.GetRows(0);
            int cols = styleCell.GetCols(0);
            // Only the newly added columns, from StartY down, get 2 decimal digits and the input
            // setting; existing columns keep theirs.
            for (int row = option.StartY; row < rows; row++)
            {
                for (int col = thisCols; col < cols; col++)
                {
                    styleCell.SetCellDigital(col, row, 0, 2);
                    styleCell.SetCellInput(col, row, 0, 1);
                }
            }
        }
        private void DrawStyle()
        {
            SetGroupCellRange();
            // The ColTitle sits on top starting at StartY and the RowTitle starts right below it,
            // in the RowTitle's columns. For example, StartX 0, StartY 0, a 2-row ColTitle and a
            // 3-column RowTitle put the RowTitle at row 2, column 0 and the ColTitle at row 0,
            // column 3.
            formTitles[1].StartCellRow = option.StartY;
            formTitles[0].StartCellRow = formTitles[1].StartCellRow + formTitles[1].TitleRows;
            formTitles[0].StartCellCol = option.StartX;
            formTitles[1].StartCellCol = formTitles[0].StartCellCol + formTitles[0].TitleCols;
            //写入行列标题
            FormTitle title;
            // Each title is written only after both start positions are set, because the positions
            // it computes come from them.
            foreach (FormTitle title2 in this.formTitles)
            {
                title = title2;
                title.WriteToCell(styleCell, option);
            }
            // 设置指标精度
            SetSpecialTargetPrecision();
            //画框架粗线
            DrawGridLine();
        }
        /// <summary>
        /// 设置两个行列标题的结构。
        /// </summary>
        private void SetFormTitleStructures()
        {
            // The titles are created here, and structures are attached to each one in the order of
            // the option's Id lists.
            formTitles = new FormTitle[2];
            formTitles[0] = new RowTitle( this, LoginData, null );
            formTitles[1] = new ColTitle( this, LoginData, null );
            //加载X轴结构
            string id;
            foreach( object o in option.RowStructureIds )
            {
                id = (string)o;
                formTitles[0].Structures.Add(structures[id]);
            }

            //加载Y轴结构
            foreach( object o in option.ColStructureIds )
            {
                id = ( string ) o;
                formTitles[1].Structures.Add( structures[id] );
            }
        }
        /// <summary>
        /// 解析结构。先解一下其他方向的结构
        /// </summary>
        /// <remarks>
        /// 此函数除了解析期间、指标结构外，还要解析指标与项目的对应关系
        /// </remarks>
        private void ParseOtherStructures()
        {
            //解析项目结构
            ItemStructure itemStructure = new ItemStructure();
            //X，Y方向除了档案维外，其他各个方向相应结构的Id是固定的
            itemStructure.Id = ItemID;
            itemStructure.Name = groupName;
            this.structures.Add(itemStructure);
            //解析指标结构
            TargetStructure targetStructure = new TargetStructure();
            itemStructure.TargetStructureIntance = targetStructure;
            targetStructure.Id = TargetID;
            targetStructure.Name = BudgetResMgr.GetResString("FormDesign.Target");
            structures.Add(targetStructure);

            //解析期间结构，因为样表组元素中不包含与时间相关的信息，所以可以直接在此处生成
            PeriodStructure periodStructure = new PeriodStructure();
            periodStructure.Id = PeriodID;
            periodStructure.Name = BudgetResMgr.GetResString("FormDesign.Period");
            this.structures.Add(periodStructure);
            
            Hashtable ht = new Hashtable();
            // Each ItemDetail child becomes an item. Each of its TargetDetail children links that
            // item to a target shared across items and adds one ItemTarget record. A missing Code,
            // Name or ShowName attribute, or a missing PeriodType or IsInput child, makes .Value
            // or .InnerText throw.
            XmlNodeList nodeList = this.itemGroupNode.SelectNodes( "ItemDetail" );
            ItemDetail itemDetail;
            XmlNodeList targetNodes;
            string targetId;
            TargetDetail targetDetail;
            ItemTarget itemTarget;
            string periodId;
            PeriodDetail periodDetail;
            foreach ( XmlNode node in nodeList )
            {
                //处理项目详细
                itemDetail = new ItemDetail();
                itemDetail.Code = node.Attributes[ "Code" ].Value;
                itemDetail.Name = node.Attributes[ "Name" ].Value;
                itemStructure.Details.Add( itemDetail );
                //现在开始解析经处理的详细,主要是预算指标的对应关系
                targetNodes = node.SelectNodes( "TargetDetail" );
                foreach ( XmlNode tagetNode in targetNodes )
                {
                    targetId = tagetNode.Attributes[ "Code" ].Value;
                    targetDetail = null;
                    // Targets are deduplicated by Code, so a target listed under several items is
                    // one TargetDetail whose ItemDetails holds all of them.
                    if (!targetStructure.Details.Contain(targetId))
                    {
                        targetDetail = new TargetDetail();
                        targetDetail.Code = targetId;
                        targetDetail.Name = tagetNode.Attributes["ShowName"].Value;
                        targetStructure.Details.Add( targetDetail );
                    }
                    else
                    {
                        targetDetail = (TargetDetail)targetStructure.Details[targetId];
                    }
                    // The link is kept in both directions: the item knows its targets and the
                    // target knows its items.
                    itemDetail.TargetDetails.Add( targetDetail );
                    targetDetail.ItemDetails.Add( itemDetail );
                    itemTarget = new ItemTarget();
                    itemTarget.ItemCode = itemDetail.Code;
                    itemTarget.TargetCode = targetId;
                    periodId = tagetNode.SelectSingleNode( "PeriodType" ).InnerText;
                    itemTarget.PeriodType = BGEnum.ToPeriodType( Convert.ToInt16(periodId) );
                    // Convert.ToBoolean accepts only True or False text, in any letter case, and
                    // throws on anything else.
                    itemTarget.IsInputPoint = Convert.ToBoolean(
                        tagetNode.SelectSingleNode( "IsInput" ).InnerText );
                    itemTarget.TargetShowName = tagetNode.Attributes[ "ShowName" ].Value;
                    itemTargets.Add( itemTarget );
                    // Period details are deduplicated by period type text, so three targets with
                    // types 1, 1 and 3 yield two period details, coded 1 and 3.
                    if (!ht.ContainsKey(periodId))
                    {
                        ht.Add(periodId, periodId);
                        periodDetail = new PeriodDetail();
                        periodDetail.Code = periodId;
                        periodStructure.Details.Add(periodDetail);
                    }
                }
            }

            //处理指标栏目
            XmlNode tcNode = itemGroupNode.ParentNode.SelectSingleNode( TargetColumnID );
            if ( tcNode != null )
            {
                TargetColumnStructure targetColumn = new TargetColumnStructure();
                targetColumn.Id = TargetColumnID;
                targetColumn.Name = "指标栏目";
                this.structures.Add( targetColumn );
                StructureDetail td;
                foreach ( XmlNode node in tcNode.ChildNodes )
                {
                    td = new StructureDetail();
                    td.Code = node.Attributes[ "Code" ].Value;
                    td.Name = node.Attributes[ "Name" ].Value;
                    targetColumn.Details.Add( td );
                }
            }
        }

        private void CheckItemTargetPeriodRowColSet()
        {
            // The check is skipped when either title has no item/target/period combination.
            // Otherwise, for Assign, Compile and Check forms the two counts must multiply to the
            // number of item targets: 3 rows and 4 columns require exactly 12.
            int rowCount = this.formTitles[ 0 ].GetItemTargetPeriodCombinationCount( ItemTargets );
            int colCount = this.formTitles[ 1 ].GetItemTargetPeriodCombinationCount( ItemTargets );
            if ( rowCount == 0 || colCount == 0 )
                return;
            if ( rowCount * colCount != ItemTargets.Count )
            {
                if ( FormInfo.Type == BGEnum.FormType.Assign ||
                      FormInfo.Type == BGEnum.FormType.Compile ||
                      FormInfo.Type == BGEnum.FormType.Check )
                    throw new AppException( "CreateStyle.IllegalRowColSet1" );
            }
        }

        private void CheckArchiveRowColSet()
        {
            // The same rule is applied to caliber combinations: rowCount × colCount must equal the
            // number of rows in CaliberCombinations for Assign, Compile and Check forms.
            int rowCount = this.formTitles[ 0 ].GetCaliberCombinationCount( CaliberCombinations );
            int colCount = this.formTitles[ 1 ].GetCaliberCombinationCount( CaliberCombinations );
            if ( rowCount == 0 || colCount == 0 )
                return;
            if ( rowCount * colCount != CaliberCombinations.Rows.Count )
            {
                if ( FormInfo.Type == BGEnum.FormType.Assign ||
                      FormInfo.Type == BGEnum.FormType.Compile ||
                      FormInfo.Type == BGEnum.FormType.Check )
                    throw new AppException( "CreateStyle.IllegalRowColSet2" );
            }
        }
        #endregion

    }
}
