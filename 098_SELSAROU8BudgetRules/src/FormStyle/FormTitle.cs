/*
 * Builds one axis of a budget form header from an ordered list of structures, where each structure
 * is a layer of details, and writes that header into a sheet. ComputeDetailCombination cross-joins
 * the structures' details into DetailCombinations, one row per header line. It then deletes rows
 * that the item/target/period indexes, the caliber combinations or the custom query result do not
 * support. WriteToCell walks each structure as a layer and each combination row, writing names,
 * indents, attribute columns and XML notes at positions that virtual hooks set in curCellCol and
 * curCellRow; it also records sum rows in htSumRows and merges runs of equal values.
 * SetSubSumFormula and SetSubSumFormula872 read htSumRows and BuildRowIndex to pass subtotal row
 * lists to subclass formula hooks, so they must run after WriteToCell, which itself needs
 * ComputeDetailCombination first.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Xml;
using CELL50LibU;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
    /// <summary>
    /// 表头
    /// </summary>
    public abstract class FormTitle : RulesBase
    {
        #region 属性
        /// <summary>
        /// Ordered header layers. WriteToCell treats the structure at position layer as column
        /// layer of DetailCombinations, so the table's columns are expected in this order.
        /// AddSumDetail and ComputeDetailCombination also walk the structures in this order.
        /// </summary>
        private StructureCollection structures = new StructureCollection();
        /// <summary>
        /// Null until ComputeDetailCombination runs. After that it holds one row per header line,
        /// and each column holds the detail id of one structure. Its row indexes are the positions
        /// used by htSumRows, htRowIndexForCustomQuery, BuildRowIndex and the note documents, so
        /// every deletion is followed by AcceptChanges before those are built.
        /// </summary>
        DataTable detailCombinations;
        /// <summary>
        /// Kept apart from the base class login. The archive lookups in WriteToCell and
        /// SetSubSumFormula872 read it through the LoginData property, so after the single-argument
        /// constructor it stays null unless it is assigned.
        /// </summary>
        LoginData mLoginData;
        /// <summary>
        /// 获取当前项目组
        /// </summary>
        public ItemGroup CurrentItemGroup
        {
            get { return itemGroup; }
        }
        ItemGroup itemGroup;

        /// <summary>
        /// 结构集合
        /// </summary>
        public StructureCollection Structures
        {
            get { return structures; }
        }

        /// <summary>
        /// 标题的行数
        /// </summary>
        public int TitleRows
        {
            get
            {
                // Read from the virtual hook on every access. The base hook returns 0, so a
                // subclass that does not override it reports an empty header.
                return this.GetTitleRowCount();
            }
        }

        /// <summary>
        /// 标题的列数
        /// </summary>
        public int TitleCols
        {
            get
            {
                return this.GetTitleColCount();
            }
        }

        int startCellRow;


        /// <summary>
        /// 标题的起始行号
        /// </summary>
        public int StartCellRow
        {
            get { return startCellRow; }
            set { startCellRow = value; }
        }


        /// <summary>
        /// 获取标题的起始位置
        /// </summary>
        protected virtual int StartCellPos
        {
            // Offset added to DetailCombinations row indexes in GetCellPositionForQueryResult and
            // GetTargetCellPrecisionList to turn them into sheet positions. The base adds nothing,
            // so row 3 maps to 3.
            get { return 0; }
        }


        int startCellCol;
        /// <summary>
        /// 标题的起始列号
        /// </summary>
        public int StartCellCol
        {
            get { return startCellCol; }
            set { startCellCol = value; }
        }

        /// <summary>
        /// 构成明细的笛卡尔组合 .
        /// </summary>
        public DataTable DetailCombinations
        {
            get { return detailCombinations; }
        }

        public LoginData LoginData
        {
            get { return mLoginData; }
            set { mLoginData = value; }
        }
        #endregion

        /// <summary>
        /// The key is the row index as a string and the value is the layer whose detail is a sum.
        /// WriteToCell rebuilds it on each call and it is null before the first call, so
        /// SetSubSumFormula cannot run earlier.
        /// </summary>
        Hashtable htSumRows; //合计行在明细表行组合中的序号.

        //自定义查询的情况下, 明细表行组合(this.DetailCombinations)与计算单元的核算单位(BgData)的对应关系.
        //自定义查询的情况下, DataRow的结构与3种查询不同. 而CellStyle的主要依据是DataRow，因此需要特殊处理.
        Hashtable htRowIndexForCustomQuery;

        //当前的列号, 应该处于自动移动的状态. 标题向右移一列, 当前列号加1
        protected int curCellCol = 0;
        /// <summary>
        /// Both coordinates are changed only by subclass hooks such as
        /// AdvanceCurrentDimensionPosition and SetStartPosition. WriteToCell writes every header
        /// and attribute cell at these coordinates, so a hook that leaves them unchanged makes all
        /// rows land on one cell.
        /// </summary>
        protected int curCellRow = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="group"></param>
        public FormTitle(ItemGroup group)
            : base(null, null)
        {
            // RulesBase receives a null login and transaction. Indenting archive layers in
            // WriteToCell and SetSubSumFormula872 open data access, so they need the
            // three-argument constructor or a later LoginData assignment.
            itemGroup = group;
        }

        public FormTitle(ItemGroup group, LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
            //构造函数
            itemGroup = group;
            // The login is stored both in RulesBase and in mLoginData. CaliberArchiveAccessFactory
            // here uses the LoginData property, while FormAccess in SetSubSumFormula872 uses
            // GetLoginData().
            LoginData = objLogin;
        }

        /// <summary>
        /// 获取计算单元对应的明细行的起始位置
        /// </summary>
        /// <param name="drQueryResult">查询结果集的行</param>
        /// <returns></returns>
        public int GetCellPositionForQueryResult(DataRow drQueryResult)
        {
            // The query result row carries a column named after the concrete subclass;
            // RemoveTitleCombination_for_CustomQuery adds and fills it with the row's '>'-joined
            // key. htRowIndexForCustomQuery turns that key into the index of the surviving
            // combination. This works only after ComputeDetailCombination has run for a Ufida_NG
            // form. A key with no entry unboxes null and throws. Example: key "A01>3>" mapped to 2
            // gives 2 + StartCellPos.
            string strQueryName = this.GetType().Name;
            int iPosition = (int)htRowIndexForCustomQuery[drQueryResult[strQueryName].ToString()];
            return this.StartCellPos + iPosition;
        }

        #region 子类须实现的方法


        /// <summary>
        /// 获取表头的行数
        /// </summary>
        /// <returns></returns>
        protected virtual int GetTitleRowCount()
        {
            // The hooks in this region have empty or neutral defaults. The concrete header
            // subclass decides placement by overriding them, mainly SetStartPosition and the two
            // Advance methods that move curCellCol and curCellRow.
            return 0;
        }

        /// <summary>
        /// 获取表头的列数
        /// </summary>
        /// <returns></returns>
        protected virtual int GetTitleColCount()
        {
            return 0;
        }

        /// <summary>
        /// 设置标题的起始位置
        /// </summary>
        protected virtual void SetStartPosition()
        {
        }


        /// <summary>
        /// 设置当前详细的位置 .
        /// </summary>
        /// <param name="i"></param>
        protected virtual void AdvanceCurrentDimensionPosition(int i)
        {
        }

        /// <summary>
        /// 设置其他详细的位置 .
        /// </summary>
        /// <param name="structure"></param>
        protected virtual void AdvanceOtherDimensionPosition(Structure structure)
        {
        }

        /// <summary>
        /// 获取对齐方式
        /// </summary>
        /// <returns></returns>
        protected virtual int GetTextAlignOption()
        {
            // WriteToCell passes this value to SetCellAlign for header names and String attribute
            // cells. It is 0 when not overridden.
            return 0;
        }

        /// <summary>
        /// 是否有列需要写入单元格
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsColumnNeeded()
        {
            // When an override returns true, WriteToCell writes each non-sum detail's
            // structure.Columns values into the cells just after the header cell.
            return false;
        }

        /// <summary>
        /// 获取备注
        /// </summary>
        /// <returns></returns>
        protected virtual string GetCellNote()
        {
            // Read back in the note-merging pass of WriteToCell at the position set by
            // AdvanceCurrentDimensionPosition. A non-empty result is wrapped in a CellInfo element
            // and parsed, so it must be an XML fragment; an empty result gives an empty CellInfo.
            return "";
        }

        /// <summary>
        /// 设置备注
        /// </summary>
        /// <param name="note"></param>
        protected virtual void SetCellNote(string note)
        {
        }

        /// <summary>
        /// 设置结构节点的起始位置 
        /// </summary>
        /// <param name="structure"></param>
        protected virtual void SetStructureCellStartPos(Structure structure)
        {
        }

        /// <summary>
        /// 写入表头的其他信息
        /// </summary>
        /// <param name="structure"></param>
        /// <param name="styleCell"></param>
        /// <param name="option"></param>
        protected virtual void WriteTitleInfo(Structure structure, CellClass styleCell, StyleOption option)
        {
        }

        public void WriteToCell(CellClass styleCell, StyleOption option)
        {
            // It also selects the DetailCombinations column, so the order of structures and the
            // order of columns must match.
            int layer = 0; //当前是标题的第几个节点.

            //设置标题的起始位置
            this.SetStartPosition();

            // One ItemGroup document per combination row. Every layer appends its detail note to
            // that row's document, so after the loop each document holds the notes of all layers
            // in structure order, ready for the merge pass below.
            XmlDocument[] detailItemGroupNote = GetNoteDocs();
            int textAlignOption = GetTextAlignOption();

            // Id of the single structure that may be indented: the rightmost Item, Organ or
            // Archive layer, as found by GetStructureNeedIndent.
            string needIndentStructureId = GetStructureNeedIndent();
            // Reset on each call, so a second WriteToCell discards the sum rows found earlier.
            htSumRows = new Hashtable();
            foreach (Structure structure in Structures)
            {
                // Both hooks run before any detail of this structure is written. They let the
                // subclass place the layer and write its own heading information.
                this.SetStructureCellStartPos(structure);

                WriteTitleInfo(structure, styleCell, option);

                //第一条的缩进
                Hashtable htRowIndents = new Hashtable();
                // For Ufida_NG forms, indentation is forced on with a width of 2 for every
                // structure visited, whatever the caller passed in option.
                if (itemGroup.FormInfo.Type == BGEnum.FormType.Ufida_NG)
                {
                    //自定义报表采用EXTJS在Flash上显示，用缩进来控制层级结构效果不合适，也不需要.
                    //报表主子标题之间的距离很近，缩进反而使表头显得不美观, 为两个中文字符的宽度（在Flex上显示标题缩进为<TAB>或4个空格）.
                    //在表头固定的情况下，我们将缩进设置为2个中文字符.
                    option.IndentNeeded = true;
                    option.IndentNum = 2;
                }

                if (option.IndentNeeded)
                {
                    // Only the chosen structure is indented, and only when it is listed in
                    // option.RowStructureIds; Period is never indented. Ids have the form
                    // kind.key, so Split('.')[0] gives the kind.
                    if (needIndentStructureId == structure.Id && option.RowStructureIds.Contains(structure.Id) && needIndentStructureId != "Period")
                    {
                        // An Archive layer is indented only if the archive named after the dot is
                        // sorted (IsSort) or has a sort archive. Organ and Item layers skip this
                        // check.
                        if (needIndentStructureId.Split('.')[0].ToString() == "Archive")
                        {
                            // Loads the archive collection through LoginData and Transaction, so
                            // both must be usable at this point.
                            CaliberArchiveAccessFactory objCAAccess = new CaliberArchiveAccessFactory(this.LoginData, this.Transaction);
                            ArchiveCollection objACollection = objCAAccess.GetArchives();
                            if (objACollection[needIndentStructureId.Split('.')[1].ToString()].IsSort || objACollection[needIndentStructureId.Split('.')[1].ToString()].HasSortArchive)
                            {
                                // When an Item, Archive or Organ layer lies to the left, indents
                                // are computed block by block wherever that left column repeats,
                                // so each block starts again from zero. Otherwise one pass covers
                                // rows 0 to Count. Both calls fill htRowIndents with one entry per
                                // row.
                                if ((layer > 0) && (this.GetLeftArchiveIndex(layer) < layer))
                                    htRowIndents = GetRowTitleIndents(layer, option.IndentNum);
                                else
                                    GetRowTitleIndents(ref htRowIndents, layer, 0, DetailCombinations.Rows.Count, option.IndentNum);
                            }
                        }
                        else
                        {
                            if ((layer > 0) && (this.GetLeftArchiveIndex(layer) < layer))
                                htRowIndents = GetRowTitleIndents(layer, option.IndentNum);
                            else
                                GetRowTitleIndents(ref htRowIndents, layer, 0, DetailCombinations.Rows.Count, option.IndentNum);
                        }
                    }
                }

                //逐个写入
                for (int i = 0; i < DetailCombinations.Rows.Count; i++)
                {
                    // Sets curCellCol and curCellRow for row i before anything is written.
                    AdvanceCurrentDimensionPosition(i);

                    // The id in this layer's column selects the detail. When indents exist, the
                    // name written below is left-padded with that many spaces; for example, indent
                    // 4 turns "Sales" into "    Sales", 9 characters.
                    string detailId = DetailCombinations.Rows[i][layer].ToString();
                    StructureDetail detail = structure.Details[detailId];

                    // A row whose detail is a sum is recorded once, under the lowest layer found.
                    // Layers are visited in ascending order and ContainsKey blocks later layers,
                    // so row 5 being a sum in layers 1 and 2 is stored as 5 -> 1.
                    if (detail.IsSum)
                    {
                        if (!htSumRows.ContainsKey(i.ToString()))
                        {
                            htSumRows.Add(i.ToString(), layer);
                        }
                    }
                    //处理明细名称的缩进
                    if (htRowIndents.Count > 0)
                        styleCell.S(this.curCellCol, this.curCellRow, 0, detail.Name.PadLeft(detail.Name.Length + int.Parse(htRowIndents[i].ToString()), ' '));
                    else
                        styleCell.S(this.curCellCol, this.curCellRow, 0, detail.Name);
                    styleCell.SetCellInput(this.curCellCol, this.curCellRow, 0, 5);

                    styleCell.SetCellAlign(this.curCellCol, this.curCellRow, 0, textAlignOption);

                    // The structure supplies the detail's note, which goes to the cell and is
                    // appended to the row's ItemGroup document. Assigning InnerXml reparses the
                    // text, so a note that is not a well-formed fragment throws XmlException here.
                    string note = structure.GetCellNote(detail);

                    styleCell.SetCellNote(this.curCellCol, this.curCellRow, 0, note);
                    detailItemGroupNote[i].DocumentElement.InnerXml = detailItemGroupNote[i].DocumentElement.InnerXml + note;

                    // Sum details get no attribute values, so those cells stay empty.
                    if (this.IsColumnNeeded() && !detail.IsSum)
                    {
                        //这里是给表功能或预算项目添加的属性
                        for (int c = 0; c < structure.Columns.Count; c++)
                        {
                            // Attribute c lands c + 1 cells to the right of the header cell,
                            // whichever direction the hooks move the cursor. For example,
                            // curCellCol 2 puts columns 0 and 1 at 3 and 4.
                            int writeCol = this.curCellCol + c + 1;
                            string val = detail.GetColumnValue(c);

                            switch (structure.Columns[c].DataType)
                            {
                                case BGEnum.ColumnDataType.Bool:
                                    styleCell.SetCheckCell(writeCol, this.curCellRow, 0, "", 0);
                                    if (val == "")
                                    {
                                        val = "0";
                                    }
                                    styleCell.D(writeCol, this.curCellRow, 0, Convert.ToDouble(val));
                                    break;
                                case BGEnum.ColumnDataType.Text:
                                    styleCell.SetCellNumType(writeCol, this.curCellRow, 0, 3);
                                    styleCell.S(writeCol, this.curCellRow, 0, val);
                                    break;
                                // Money values are divided by the form's unit before they are
                                // written: 123456 shows as 12.3456 for WanYuan, 123.456 for
                                // QianYuan, and unchanged for other units. An empty value keeps
                                // the number format and precision but writes no number, as in
                                // Number and Rate.
                                case BGEnum.ColumnDataType.Money:
                                    styleCell.SetCellNumType(writeCol, this.curCellRow, 0, 2);
                                    styleCell.SetCellDigital(writeCol, this.curCellRow, 0, structure.Columns[c].Precision);
                                    if (val != "")
                                    {
                                        double valReal = Convert.ToDouble(val);
                                        switch (itemGroup.FormInfo.MoneyUnit)
                                        {
                                            case BGEnum.MoneyUnit.WanYuan:
                                                valReal /= 10000;
                                                break;
                                            case BGEnum.MoneyUnit.QianYuan:
                                                valReal /= 1000;
                                                break;
                                        }
                                        styleCell.D(writeCol, this.curCellRow, 0, valReal);
                                    }
                                    break;
                                case BGEnum.ColumnDataType.Number:
                                    styleCell.SetCellNumType(writeCol, this.curCellRow, 0, 1);
                                    styleCell.SetCellDigital(writeCol, this.curCellRow, 0, structure.Columns[c].Precision);
                                    if (val != "")
                                    {
                                        styleCell.D(writeCol, this.curCellRow, 0, Convert.ToDouble(val));
                                    }
                                    break;
                                case BGEnum.ColumnDataType.Rate:
                                    styleCell.SetCellNumType(writeCol, this.curCellRow, 0, 5);
                                    styleCell.SetCellDigital(writeCol, this.curCellRow, 0, structure.Columns[c].Precision);
                                    if (val != "")
                                    {
                                        styleCell.D(writeCol, this.curCellRow, 0, Convert.ToDouble(val));
                                    }
                                    break;
                                // String attributes also follow the header alignment; Text
                                // attributes keep the cell default.
                                case BGEnum.ColumnDataType.String:
                                    styleCell.SetCellNumType(writeCol, this.curCellRow, 0, 7);
                                    styleCell.S(writeCol, this.curCellRow, 0, val);
                                    styleCell.SetCellAlign(writeCol, this.curCellRow, 0, textAlignOption);
                                    break;
                            }
                            styleCell.SetCellInput(writeCol, this.curCellRow, 0, 5);
                        }
                    }
                }
                // Lets the subclass move the cursor to the next layer once this structure's rows
                // are done.
                AdvanceOtherDimensionPosition(structure);
                layer++;
            }

            //由于要获取口径信息，WriteTitleInfo方法已执行完毕后进行以下处理.
            //将明细表行组合的备注信息，拷贝到$ROWS计算单元的备注中, 以便在2002系列和3004系列中提取.
            if (itemGroup.FormInfo.Type != BGEnum.FormType.Ufida_NG)
            {
                // For each row, the note already in the cell is wrapped in a CellInfo root, the
                // row's ItemGroup document is appended, and the root's inner XML is written back.
                // Example: body <Caliber/> for group G gives <Caliber/><ItemGroup
                // Name="G">...</ItemGroup>.
                for (int i = 0; i < DetailCombinations.Rows.Count; i++)
                {
                    // The first pass left the cursor after the last layer, so each row is
                    // repositioned before its note is read.
                    AdvanceCurrentDimensionPosition(i);

                    string body = GetCellNote();
                    XmlDocument flexNoteDoc = new XmlDocument();
                    if (body != "")
                    {
                        flexNoteDoc.LoadXml("<CellInfo>" + body + "</CellInfo>");
                    }
                    else
                    {
                        flexNoteDoc.LoadXml("<CellInfo/>");
                    }

                    flexNoteDoc.DocumentElement.InnerXml = flexNoteDoc.DocumentElement.InnerXml + detailItemGroupNote[i].InnerXml;
                    //合计行加标志，提取时忽略此行.
                    if (htSumRows.ContainsKey(i.ToString()))
                    {
                        // The empty IsSum attribute goes on the ItemGroup element of the combined
                        // note whose Name equals this group's name.
                        XmlAttribute a = flexNoteDoc.CreateAttribute("IsSum");
                        flexNoteDoc.DocumentElement.SelectSingleNode("ItemGroup[@Name='" + this.itemGroup.Name + "']").Attributes.Append(a);
                    }

                    SetCellNote(flexNoteDoc.DocumentElement.InnerXml);
                }
            }
            //处理完表头后定位初始点
            this.SetStartPosition();
            //合并单元格
            MergeTtitleCells(styleCell, 0, 0, DetailCombinations.Rows.Count - 1);
        }

        /// <summary>
        /// 获取指定结构的每行前的缩进
        /// </summary>
        /// <param name="strtuctureIndex">结构序号</param>
        /// <returns></returns>
        /// <remarks>40601提取预算时的调用逻辑, 具体查看<see cref="FormTitle.GetRowTitleIndents(ref Hashtable,int,int,int)"/>.</remarks>
        private Hashtable GetRowTitleIndents(int structureIndex, int indentNum)
        {
            // previousLayerArchiveIndex marks where the current block starts. Each row i > 0
            // either continues the block, when the check on the left archive column at rows i and
            // i-1 passes, or closes the block [start, i) and opens a new one at i. The call after
            // the loop covers the last block, so each row gets one indent entry. With no rows,
            // that call gets an empty range and adds nothing.
            int previousLayerArchiveIndex = 0;
            Hashtable htRowIndent = new Hashtable();
            // Nearest Item, Archive or Organ layer to the left of structureIndex. WriteToCell
            // calls this overload only when that index is strictly smaller than structureIndex.
            int left_archiverIndex = GetLeftArchiveIndex(structureIndex);
            for (int i = 0; i < this.DetailCombinations.Rows.Count; i++)
            {
                if (i > 0)
                {
                    if (structureIndex > 0 && left_archiverIndex < structureIndex)
                        if (this.DetailCombinations.Rows[i][left_archiverIndex] == this.DetailCombinations.Rows[i - 1][left_archiverIndex])
                            continue;
                    GetRowTitleIndents(ref htRowIndent, structureIndex, previousLayerArchiveIndex, i, indentNum);

                    previousLayerArchiveIndex = i;
                }
            }
            GetRowTitleIndents(ref htRowIndent, structureIndex, previousLayerArchiveIndex, this.DetailCombinations.Rows.Count, indentNum);

            return htRowIndent;
        }

        /// <summary>
        /// 获取指定结构结点指定范围的明细行在提取预算界面的缩进宽度
        /// </summary>
        /// <param name="hashRowIndent">返回的缩进的结果集，key是行号，Value是缩进的宽度（以半角字符串为单位）</param>
        /// <param name="structureIndex">结构节点</param>
        /// <param name="rowStart">起始行号</param>
        /// <param name="rowEnd">中止行号</param>
        /// <remarks>
        /// <code>
        /// 实现逻辑的基本思路是：
        /// 对某一Group的全部明细值进行一次排序，按原来的名称进行升序排列，
        /// 同时比较是否是前一项级别的明细，
        /// 如有，则继续按此逻辑在此明细值的下一级的全部明细值的中寻找.
        /// </code>
        /// 以下是一个事例：以表资料和预算项目3级时的部分钩子函数的测试, 表现层的缩进序列为1,1.1,1.1.1,1.2,1.2.3,1.3,2,2.1,2.1.1
        /// (为了说明问题，编号是人为控制的, 前两级的数据分别是表体的调入数和预算表体主表名称, 预算项目的编号未知，无法预警排序结果)
        /// <code>
        /// 在未进行缩进的情况下，在计算单元中显示的表资料名称依次为：
        /// 2
        /// 2.1
        /// 2.1.1
        /// 1
        /// 1.1
        /// 1.1.1
        /// 1.2
        /// 1.2.3
        /// 1.3
        /// </code>
        /// 函数的调用前的参数如下：
        /// structureIndex = 0
        /// rowStart = 0
        /// rowEnd = 9
        /// htRowIndent.Count = 0
        /// 执行到i=8的时候： 
        /// rowEnd = 8;      htRowIndent[8] = 4, htRowIndent.Count = 8
        /// 执行到i=5的时候：
        /// rowEnd = 5;      htRowIndent[5] = 2, htRowIndent[6] = 2,htRowIndent[7] = 4, htRowIndent.Count = 8
        /// rowStart = 5; rowEnd = 8;
        /// 分别为 htRowIndent[5] = 4, htRowIndent[6] = 4,htRowIndent[7] = 8, htRowIndent.Count = 8
        /// 执行到i=1的时候：
        /// rowEnd = 1; htRowIndent[1] = 2, htRowIndent.Count = 8
        /// rowStart = 1; rowEnd = 5;
        /// 分别为 htRowIndent[1] = 0, htRowIndent[2] = 2, htRowIndent[3] = 2, htRowIndent[4] = 4, htRowIndent.Count = 8
        /// 结束循环的时候：
        /// rowStart = 5; rowEnd = 9;
        /// 分别为htRowIndent[5] = 0, htRowIndent[6] = 2,htRowIndent[7] = 2, htRowIndent[8] = 4, htRowIndent.Count = 8
        /// </remarks>
        private void GetRowTitleIndents(ref Hashtable hashRowIndent, int structureIndex, int rowStart, int rowEnd, int indentNum)
        {
            Hashtable htIndents = new Hashtable();

            // Distinct values of the column in [rowStart, rowEnd), in first-seen order before
            // sorting.
            ArrayList values = new ArrayList();
            int j;
            for (j = rowStart; j < rowEnd; j++)
            {
                string oldV = this.DetailCombinations.Rows[j][structureIndex].ToString();
                string newV = (oldV);

                if (!values.Contains(newV))
                    values.Add(newV);
            }

            // ArrayList.Sort uses the default comparer, a culture-aware string comparison, and a
            // code sorts before its own extensions, such as "1" before "1.1". So a parent comes
            // before its children in the prefix search below.
            values.Sort();

            // An empty range (rowStart == rowEnd) has no values and records no indents.
            if (values.Count == 0)
                return;
            htIndents.Add(values[0], 0);
            // Each value takes the indent of the nearest earlier value that is its prefix, plus
            // indentNum, or 0 when there is none. With indentNum 2: "1" -> 0, "1.1" -> 2, "1.1.1"
            // -> 4, "1.2" -> 2 ("1.1.1" and "1.1" fail, "1" matches), and "2" -> 0.
            for (j = 1; j < values.Count; j++)
            {
                for (int k = j - 1; k >= 0; k--)
                {
                    object pre = values[k];
                    if (values[j].ToString().IndexOf(pre.ToString()) == 0)
                    {
                        htIndents.Add(values[j], int.Parse(htIndents[pre].ToString()) + indentNum);
                        break;
                    }
                }
                if (!htIndents.Contains(values[j]))
                    htIndents.Add(values[j], 0);
            }

            // Copies each row's value indent into the caller's table, keyed by row index.
            // Hashtable.Add throws ArgumentException on a repeated key, so the ranges the callers
            // pass must not overlap.
            for (j = rowStart; j < rowEnd; j++)
            {
                //先获取明细值
                string oldDetailCode = this.DetailCombinations.Rows[j][structureIndex].ToString();
                string reductDeatilCode = (oldDetailCode);

                //获取此明细项的缩进值
                int intRowIndent = (int)htIndents[reductDeatilCode];
                hashRowIndent.Add(j, intRowIndent);
            }
        }

        /// <summary>
        /// 获取行表头缩进的临界结构节点的序号，它必须是档案节点的序号
        /// </summary>
        /// <returns></returns>
        private string GetStructureNeedIndent()
        {
            // Scans from the last structure to the first and returns the first id whose kind
            // before the dot is Archive, Organ or Item. If none matches, the loop ends holding
            // Structures[0].Id, which is returned; with no structures the result is empty.
            // Example: ids Archive.Dept, Item, Period give "Item".
            string needIndentStructureId = string.Empty;
            for (int i = Structures.Count - 1; i >= 0; i--)
            {
                needIndentStructureId = Structures[i].Id;
                switch (needIndentStructureId.Split('.')[0])
                {
                    case "Archive":
                        return needIndentStructureId;
                    case "Organ":
                        return needIndentStructureId;
                    case "Item":
                        return needIndentStructureId;
                }
            }
            return needIndentStructureId;
        }


        /// <summary>
        /// 获取左侧最近的档案结构结点的序号.
        /// </summary>
        /// <param name="structureIndex">档案结构结点序号</param>
        /// <returns></returns>
        private int GetLeftArchiveIndex(int structureIndex)
        {
            // Walks left from structureIndex - 1 and stops at the first Item, Archive or Organ
            // layer, returning its index. When there is none, the result is structureIndex itself,
            // which callers read as no left layer. Example: ids Archive.Dept, Period, Item with
            // structureIndex 2 give 0.
            string needIndentStructureId = string.Empty;
            int left_archiverIndex = structureIndex;
            for (int i = structureIndex - 1; i >= 0; i--)
            {
                needIndentStructureId = Structures[i].Id;
                switch (needIndentStructureId.Split('.')[0])
                {
                    case "Item":
                        left_archiverIndex = i;
                        break;
                    case "Archive":
                        left_archiverIndex = i;
                        break;
                    case "Organ":
                        left_archiverIndex = i;
                        break;
                    default:
                        break;
                }
                if (left_archiverIndex < structureIndex)
                {
                    break;
                }
            }

            return left_archiverIndex;
        }


        /// <summary>
        /// 清除合并的小计行后面的计算公式
        /// 如果列不止一个，小计行有些列要写值而不是公式.
        /// </summary>
        /// <param name="styleCell"></param>
        /// <param name="listDataRows"></param>
        protected virtual void ClearSumNotes(CellClass styleCell, ArrayList listDataRows)
        {
        }

        /// <summary>
        /// 合并表头
        /// </summary>
        /// <param name="styleCell"></param>
        /// <param name="layer"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        private void MergeTtitleCells(CellClass styleCell, int layer, int start, int end)
        {
            // The last layer is never merged, so recursion stops there. Within [start, end], both
            // inclusive, each run of equal values in column layer that is longer than one row is
            // merged, then split further on the next layer within that run. Example: layer 0
            // values A,A,B,B,B with end 4 merge rows 0-1 and 2-4, and each run is then checked at
            // layer 1.
            if (layer == Structures.Count - 1)
                return;

            // The test is i < end, not <= end, because a run starting at the last row has one row
            // and is never merged. With zero rows end is -1 and nothing happens.
            for (int i = start, next = -1; i < end; i = next)
            {
                string current = this.DetailCombinations.Rows[i][layer].ToString();

                next = i + 1;

                while (next <= end)
                {
                    string compare = this.DetailCombinations.Rows[next][layer].ToString();
                    if (compare == current)
                    {
                        next = next + 1;
                    }
                    else
                    {
                        break;
                    }
                }

                // next is pulled back to the run's last row because MergeCells and the recursion
                // take inclusive bounds, then moved past the run for the loop step. For run rows
                // 2-4, next is 5 after scanning, 4 for the calls, and 5 again.
                if (next - i >= 2)
                {
                    next = next - 1;
                    this.MergeCells(styleCell, layer, i, next);
                    this.MergeTtitleCells(styleCell, layer + 1, i, next);
                    next = next + 1;
                }
            }
        }

        /// <summary>
        /// 执行合并
        /// </summary>
        /// <param name="layer">当前合并的位置（哪一个Structure）</param>
        /// <param name="index1">起始行</param>
        /// <param name="index2">结束行</param>
        protected virtual void MergeCells(CellClass styleCell, int layer, int index1, int index2)
        {
        }

        /// <summary>
        /// 计算组合
        /// </summary>
        /// <param name="option"></param>
        /// <param name="caliberCombinations"></param>
        /// <param name="itemTargets"></param>
        public void ComputeDetailCombination(StyleOption option, DataTable caliberCombinations, ItemTargetCollection itemTargets)
        {
            //获取最终的组合结果(关系数据表).
            //构造各层次的关系数据表，然后通过笛卡尔乘积得到最终明细组合. 

            if (option.SubSumNeeded || option.HalfYearSumNeeded)
            {
                // Sum details are added to the structures before the cross join so that sum rows
                // appear among the combinations.
                AddSumDetail();
            }

            // Folds CrossJoin over the structures in order, starting from whatever
            // detailCombinations holds, which is null on a fresh instance. The product has one row
            // per choice of one detail in every structure; for example, 3 items by 4 periods give
            // 12 rows before filtering.
            foreach (Structure s in structures)
            {
                detailCombinations = s.CrossJoin(detailCombinations);
            }

            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(detailCombinations);

            //表头的横轴是自定义查询项的，并没有用到项目指标组合表. .
            //自定义查询的情况下, 预算项目作为一项结构, 标题的组合只有来自自定义查询的一项结构, 所以CrossJoin后的行集DetailCombinations不影响计算单元的取数的位置.
            //表头的横轴以预算项目、年月日、核算单位3项组合，需要项目指标组合表来过滤，程序中的操作是以项目指标组合表为基础进行的，
            //所以，不需要此方法来处理性能太低.
            if (itemGroup.FormInfo.Type == BGEnum.FormType.Ufida_NG)
            {
                // Ufida_NG forms keep only combinations present in the custom query result. Other
                // forms are filtered by the item/target/period indexes and then by caliber
                // combinations.
                RemoveTitleCombination_for_CustomQuery();
            }
            else
            {
                RemoveItemTargetPeriods(option.SubSumNeeded);

                RemoveCaliberCombination(caliberCombinations);
            }

            //如果需要逐次累计，就不需要合计行
            if (!option.SubSumNeeded)
            {
                AddTotalSumCombination();
            }
        }

        /// <summary>
        /// 获取缓存档案结构
        /// </summary>
        /// <returns></returns>
        private ArrayList GetArchiveStructures()
        {
            // Archive layers in structure order. RemoveCaliberCombination,
            // BuildDataRowIndexByArchiveCombination and GetCaliberCombinationCount build keys from
            // this list and rely on that order.
            ArrayList archiveStructures = new ArrayList();

            foreach (Structure s in structures)
            {
                if (s is ArchiveStructure)
                {
                    archiveStructures.Add(s);
                }
            }

            return archiveStructures;
        }

        private int GetCaliberSequenceInBudgetCell(string caliberKey)
        {
            // Uses the first row of the BgDatasCell query table to learn which of the three
            // caliber slots holds caliberKey; an empty table fails at Rows[0]. Example: a match in
            // cCaliberKey2 returns 2, which GetIndexColumns turns into cCaliberCode2. No match
            // throws AppException.
            DataRow drCell = (this.itemGroup.QueryResultData as DataSet).Tables["BgDatasCell"].Rows[0];

            for (int i = 1; i <= 3; i++)
            {
                if (drCell["cCaliberKey" + i.ToString()].ToString() == caliberKey)
                {
                    return i;
                }
            }

            throw new AppException("在预算查询结果中找不到口径(" + caliberKey + ")", 0);
        }

        /// <summary>
        /// 行集(计算单元的指针)中的列名标识的构成因素.
        /// 每个成员的名称都是行集中的字段名
        /// </summary>
        /// <returns></returns>
        private ArrayList GetIndexColumns()
        {
            // Names the query-result columns that make up a combination key: one name per
            // structure, and two for a period (type and period).
            // RemoveTitleCombination_for_CustomQuery joins these values and compares them with a
            // join of all DetailCombinations columns, so both must give equal strings for matching
            // rows. Structures of any other kind add nothing.
            ArrayList columns = new ArrayList();

            foreach (Structure structure in Structures)
            {
                if (structure is ItemStructure)
                {
                    columns.Add("cItemCode");
                }
                else if (structure is TargetStructure)
                {
                    columns.Add("cTargetCode");
                }
                else if (structure is PeriodStructure)
                {
                    columns.Add("iPeriodType");
                    columns.Add("iPeriod");
                }
                else if (structure is ArchiveStructure)
                {
                    ArchiveStructure archiveStructure = (ArchiveStructure)structure;
                    int position = this.GetCaliberSequenceInBudgetCell(archiveStructure.Key);
                    columns.Add("cCaliberCode" + position.ToString());
                }
            }

            return columns;
        }

        private void RemoveTitleCombination_for_CustomQuery()
        {
            // Keeps only header combinations that occur in the custom query result. It records
            // each surviving row's index so GetCellPositionForQueryResult can find the position of
            // a query row.
            ArrayList alColumns = this.GetIndexColumns();

            Hashtable ht = new Hashtable();
            //用检索出来的行的主键标识为Key逐个组装，Value都是True. 实际中以Key的存在为标准.
            StringBuilder sb = new StringBuilder();
            string dtCellKey = "";
            DataRow drCell;

            DataTable dataTableBgDatasCell = (this.itemGroup.QueryResultData as DataSet).Tables["BgDatasCell"];
            string tailCellPosition = this.GetType().Name;
            // Each query row gets a column named after this subclass that holds its key. Adding
            // the same column name to the table a second time throws DuplicateNameException.
            dataTableBgDatasCell.Columns.Add(tailCellPosition);
            foreach (DataRow dr in dataTableBgDatasCell.Rows)
            {
                drCell = dr;
                sb.Remove(0, sb.Length);
                foreach (string column in alColumns)
                {
                    // A '>' follows each value, so A01, 1 and 3 give "A01>1>3>". The combination
                    // key below is built the same way, so the two compare directly.
                    sb.Append(drCell[column].ToString()).Append(">");
                }
                dtCellKey = sb.ToString();
                drCell[tailCellPosition] = dtCellKey;
                if (!ht.ContainsKey(dtCellKey))
                {
                    ht.Add(dtCellKey, true);
                }
            }

            ArrayList removedRows = new ArrayList();
            // Counted before CombinationNote is added, so the scratch column is not part of the
            // key.
            int detailCombinationsColumns = this.detailCombinations.Columns.Count;
            this.detailCombinations.Columns.Add("CombinationNote");
            //注意，这里的CombinationNote必须是不重复的并且任何的组合都有效的字段，用filter的方式作为字段的名称不能用 .
            //自定义查询的情况下, BGCaliberCombination 字段没有实际含义.

            htRowIndexForCustomQuery = new Hashtable();
            int index = 0;
            foreach (DataRow dr in detailCombinations.Rows)
            {
                drCell = dr;
                sb.Remove(0, sb.Length);
                for (int i = 0; i < detailCombinationsColumns; i++)
                {
                    DataColumn column = this.detailCombinations.Columns[i];
                    sb.Append(drCell[column].ToString()).Append(">");
                }
                dtCellKey = sb.ToString();

                // Combinations absent from the query are collected for deletion; kept ones store
                // their key in CombinationNote.
                if (!ht.ContainsKey(dtCellKey))
                {
                    removedRows.Add(drCell);
                }
                else
                {
                    drCell["CombinationNote"] = dtCellKey;
                }
            }

            // Deleting inside the foreach above could take Added rows out of the collection being
            // enumerated, so deletion waits until here. AcceptChanges then removes the rows so the
            // indexes below are contiguous.
            foreach (DataRow dr in removedRows)
            {
                dr.Delete();
            }
            this.detailCombinations.AcceptChanges();

            // index counts surviving rows from 0, matching their positions in DetailCombinations.
            // A repeated key makes Add throw ArgumentException.
            foreach (DataRow dr in this.detailCombinations.Rows)
            {
                drCell = dr;
                htRowIndexForCustomQuery.Add(drCell["CombinationNote"].ToString(), index);
                index += 1;
            }
            // The scratch column is dropped so DetailCombinations keeps only structure columns for
            // WriteToCell and BuildRowIndex.
            this.detailCombinations.Columns.Remove("CombinationNote");
            this.detailCombinations.AcceptChanges();
        }

        /// <summary>
        /// 清除不符合口径组合的行记录
        /// </summary>
        /// <param name="caliberCombinations"></param>
        private void RemoveCaliberCombination(DataTable caliberCombinations)
        {
            // With fewer than two archive layers there is no combination to check, so nothing is
            // removed.
            ArrayList archiveStructures = GetArchiveStructures();
            if (archiveStructures.Count < 2)
            {
                return;
            }

            Hashtable htCombinationsFromDatabase = new Hashtable();

            StringBuilder sb = new StringBuilder();
            // Database combinations are keyed by the archive Key columns joined with '>', with the
            // last separator trimmed, such as "D01>P02". Only the first row per key is kept.
            foreach (DataRow dataRow in caliberCombinations.Rows)
            {
                sb.Remove(0, sb.Length);
                foreach (ArchiveStructure archiveStructure in archiveStructures)
                {
                    sb.Append(dataRow[archiveStructure.Key].ToString()).Append(">");
                }
                sb.Remove(sb.Length - ">".Length, ">".Length);

                if (!htCombinationsFromDatabase.ContainsKey(sb.ToString()))
                {
                    htCombinationsFromDatabase.Add(sb.ToString(), dataRow);
                }
            }

            // Groups DetailCombinations rows by their archive Id values in the same format, so a
            // group key equals a database key when the archive values agree.
            Hashtable htDataRowIndex = this.BuildDataRowIndexByArchiveCombination();
            if (htDataRowIndex.Count == 0)
            {
                return;
            }

            foreach (string key in htDataRowIndex.Keys)
            {
                ArchiveCombination combination = (ArchiveCombination)htDataRowIndex[key];

                // Sum groups are kept whether or not the database has them. Every row of a non-sum
                // group that is missing from the database is deleted.
                if (combination.IsSum)
                {
                    continue;
                }

                if (htCombinationsFromDatabase.ContainsKey(key))
                {
                    continue;
                }

                foreach (DataRow dataRow in combination.StructureRows)
                {
                    dataRow.Delete();
                }
            }

            // Deleted rows are physically removed only here, after the group table has been fully
            // walked.
            detailCombinations.AcceptChanges();
        }

        /// <summary>
        /// 去除不可用的组合
        /// 预算项目/指标有3种组合, 关系总共5种
        /// 预算项目+预算指标+年月     组合1
        /// 预算项目+年月             组合2             参照
        /// 预算项目                 组合3
        /// 预算指标+年月             组合4             参照类型
        /// 预算指标                 组合5
        /// </summary>
        private void RemoveItemTargetPeriods(bool bSubSumNeeded)
        {
            // Applies the one rule that matches which of Item, Target and Period exist. With a
            // single layer, or Item and Target without Period, nothing is removed. Each rule joins
            // the values with apostrophes, using only the first character of the period value, and
            // deletes rows whose key the item-target index lacks.
            ArrayList listDelRows = new ArrayList();
            string refType = "";
            Hashtable htDetailIndex = null;

            //预算项目+年月, 将出现预算项目+合计行
            if (structures.Contain("Item") && !structures.Contain("Target") && structures.Contain("Period"))
            {
                htDetailIndex = this.CurrentItemGroup.ItemTargets.GetItemPeriodIndex();

                // Select("") returns a separate array, so rows can be deleted while it is
                // enumerated. Item values containing two apostrophes are treated as sum rows and
                // kept, as in BuildDataRowIndexByArchiveCombination.
                DataRow[] drTempRow = detailCombinations.Select("");
                foreach (DataRow drItem in drTempRow)
                {
                    string strItemKey = drItem["Item"].ToString();
                    if (strItemKey.IndexOf("''") == -1)
                    {
                        // Only the first character of the period value is used, so item A01 with
                        // period "31" gives key "A01'3". An empty period value fails at [0].
                        string strPeriod = drItem["Period"].ToString()[0].ToString();

                        string detailKey = strItemKey + "'" + strPeriod;
                        if (!htDetailIndex.ContainsKey(detailKey))
                        {
                            drItem.Delete();
                        }
                    }
                }
                detailCombinations.AcceptChanges();
            }

            //预算指标+年月, 将出现预算指标+合计行
            if (!structures.Contain("Item") && structures.Contain("Target") && structures.Contain("Period"))
            {
                // Here no row is spared as a sum; target T1 with period "3" gives key "T1'3".
                htDetailIndex = this.CurrentItemGroup.ItemTargets.GetTargetPeriodIndex();

                DataRow[] drTempRow = detailCombinations.Select("");
                foreach (DataRow drItem in drTempRow)
                {
                    string strPeriod = drItem["Period"].ToString()[0].ToString();

                    string detailKey = drItem["Target"].ToString() + "'" + strPeriod;
                    if (!htDetailIndex.ContainsKey(detailKey))
                    {
                        drItem.Delete();
                    }
                }
                detailCombinations.AcceptChanges();
            }

            //预算项目+预算指标+年月  
            if (structures.Contain("Item") && structures.Contain("Target") && structures.Contain("Period"))
            {
                // Collects target/period keys that still have a surviving item row, so item-sum
                // rows are kept later only for those keys.
                Hashtable htHelp = new Hashtable();

                //预算指标+年月 明细组合
                //预算指标+合计+年月

                htDetailIndex = this.CurrentItemGroup.ItemTargets.GetItemTargetPeriodIndex();

                DataRow[] drTempRow = detailCombinations.Select("");
                ArrayList alTargetPeriods = new ArrayList();
                foreach (DataRow drItem in drTempRow)
                {
                    string strItemKey = drItem["Item"].ToString();
                    if (strItemKey.IndexOf("''") == -1)
                    {
                        string strPeriod = drItem["Period"].ToString()[0].ToString();

                        //按规定的顺序构造临时的明细关联.
                        string targetKey = drItem["Target"].ToString() + "'" + strPeriod;
                        // Key order is item, target, period, such as "A01'T1'3"; targetKey drops
                        // the item, giving "T1'3".
                        string detailKey = strItemKey + "'" + drItem["Target"].ToString() + "'" + strPeriod;
                        if (!htDetailIndex.ContainsKey(detailKey))
                        {
                            drItem.Delete();
                        }
                        else
                        {
                            if (!htHelp.ContainsKey(targetKey))
                            {
                                htHelp.Add(targetKey, targetKey);
                            }
                        }
                    }
                    else
                    {
                        // Item-sum rows are judged after all detail rows, because whether they
                        // stay depends on htHelp.
                        alTargetPeriods.Add(drItem);
                    }
                }

                this.RemoveItemSumRows_ItemTargetPeriod(alTargetPeriods, htHelp);
                detailCombinations.AcceptChanges();
            }
        }

        /// <summary>
        /// 去除不需要的预算项目合计行
        /// </summary>
        /// <param name="listSumItemRows"></param>
        /// <param name="htDetailIndex"></param>
        private void RemoveItemSumRows_ItemTargetPeriod(ArrayList listSumItemRows, Hashtable htDetailIndex)
        {
            // Deletes each item-sum row whose target and first period character have no surviving
            // item detail. AcceptChanges is left to the caller.
            foreach (DataRow drItemSum in listSumItemRows)
            {
                string strPeriod = drItemSum["Period"].ToString()[0].ToString();

                string checkValue = drItemSum["Target"].ToString() + "'" + strPeriod;
                if (!htDetailIndex.ContainsKey(checkValue))
                {
                    drItemSum.Delete();
                }
            }
        }

        private Hashtable GetItemTargetPeriodIndex(string code)
        {
            switch (code)
            {
                    //预算项目+年月, 将出现预算项目+合计行
                case "101":
                    return this.CurrentItemGroup.ItemTargets.GetItemPeriodIndex();
                //预算指标+年月, 将出现预算指标+合计行
                case "011":
                    return this.CurrentItemGroup.ItemTargets.GetTargetPeriodIndex();
                    //预算项目+预算指标+年月  
                case "111":
                    return this.CurrentItemGroup.ItemTargets.GetItemTargetPeriodIndex();
                default:
                    return null;
            }
        }

        /// <summary>
        /// 以档案组合为key建立计算单元的DataRow的索引
        /// </summary>
        /// <returns></returns>
        private Hashtable BuildDataRowIndexByArchiveCombination()
        {
            // Groups combination rows into ArchiveCombination objects keyed by archive Id values
            // joined with '>', with the trailing separator trimmed, such as "D01>P02". Rows that
            // differ only in non-archive layers share a group.
            ArrayList archiveStructures = GetArchiveStructures();

            Hashtable htCombinationDataRows = new Hashtable();

            StringBuilder sb = new StringBuilder();

            DataRow[] drTempRow = detailCombinations.Select("");
            foreach (DataRow dataRow in drTempRow)
            {
                sb.Remove(0, sb.Length);
                foreach (ArchiveStructure archiveStructure in archiveStructures)
                {
                    sb.Append(dataRow[archiveStructure.Id].ToString()).Append(">");
                }
                sb.Remove(sb.Length - ">".Length, ">".Length);

                // The Hashtable indexer returns null for a missing key, so a group is created the
                // first time its key is seen.
                object temp = htCombinationDataRows[sb.ToString()];

                if (temp == null)
                {
                    temp = new ArchiveCombination();

                    htCombinationDataRows.Add(sb.ToString(), temp);
                }

                ArchiveCombination archiveCombination = (ArchiveCombination)temp;

                archiveCombination.StructureRows.Add(dataRow);
            }

            // Detail groups start with ReferenceCount 1; a key containing two apostrophes is
            // flagged IsSum instead.
            foreach (string key in htCombinationDataRows.Keys)
            {
                ArchiveCombination archiveCombination = (ArchiveCombination)htCombinationDataRows[key];
                //如果当前行是合计行，将IsSum设为True, 否则设为普通行
                if (key.IndexOf("''") == -1)
                {
                    archiveCombination.ReferenceCount = 1;
                }
                else
                {
                    archiveCombination.IsSum = true;
                }
            }

            // With sub sums or half-year sums, each of a group's GetSumKeys candidates that exists
            // in the table gains one reference and is recorded in the group's
            // DirectSumCombinations.
            if (CurrentItemGroup.Option.SubSumNeeded || CurrentItemGroup.Option.HalfYearSumNeeded)
            {
                foreach (string key in htCombinationDataRows.Keys)
                {
                    ArchiveCombination combination = (ArchiveCombination)htCombinationDataRows[key];
                    ArrayList alSumKeys = GetSumKeys(key);
                    //如果不是明细行的话，将参照记数不为0的行继续向上求和
                    //这里的所有记数都是在“合计方式”选择“滚动合计”的情况下存在的。
                    foreach (string sumKey in alSumKeys)
                    {
                        if (htCombinationDataRows.ContainsKey(sumKey))
                        {
                            ArchiveCombination sumCombination = (ArchiveCombination)htCombinationDataRows[sumKey];

                            //指向返回行集的参照记数不为0的各个成员求和
                            sumCombination.ReferenceCount += 1;
                            //记录当前成员直接构成的行集
                            combination.DirectSumCombinations.Add(sumCombination);
                        }
                    }
                }
            }
            return htCombinationDataRows;
        }

        private ArrayList GetSumKeys(string key)
        {
            // Splits the key on apostrophes and, for each part, emits a copy with that part
            // replaced by two apostrophes, joined again with apostrophes. Example: "A'B" gives
            // "'''B" and "A'''".
            string[] keys = key.Split('\'');

            ArrayList alKeys = new ArrayList();

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < keys.Length; i++)
            {
                if (keys[i] == "''")
                {
                    continue;
                }

                // A fresh copy is made for each part, so each candidate differs from the key in
                // exactly one position.
                string[] childKeys = new string[keys.Length];
                keys.CopyTo(childKeys, 0);

                childKeys[i] = "''";

                sb.Remove(0, sb.Length);
                foreach (string k in childKeys)
                {
                    sb.Append(k).Append("'");
                }
                sb = sb.Remove(sb.Length - 1, 1);
                alKeys.Add(sb.ToString());
            }

            return alKeys;
        }

        private void HandleReferenceCount(ArchiveCombination combination)
        {
            combination.ReferenceCount -= 1;

            if (combination.ReferenceCount == 0)
            {
                foreach (ArchiveCombination child in combination.DirectSumCombinations)
                {
                    HandleReferenceCount(child);
                }
            }
        }

        /// <summary>
        /// 构造预算指标+年月与第10列的映射关系
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private Hashtable BuildTarget_TargetColumnIndex(ArrayList ids)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in this.detailCombinations.Rows)
            {
                sb.Remove(0, sb.Length);
                foreach (string id in ids)
                {
                    sb.Append(id).Append("'");
                }
                sb.Remove(sb.Length - 1, 1);
            }
            return null;
        }

        private void AddTotalSumCombination()
        {
        }

        /// <summary>
        /// 添加合计
        /// </summary>
        private void AddSumDetail()
        {
            // Only structures with more than one detail get a sum detail: the first structure gets
            // a total named 合计 and later ones a subtotal named 小计. Example: Item first with 3
            // details and Period with 1 detail adds only the total on Item.
            string subSumName = "小计";
            string totalSumName = "合计";

            for (int i = 0; i < structures.Count; i++)
            {
                if (structures[i].Details.Count > 1)
                {
                    if (i == 0)
                    {
                        //前面只有license字段, 增加合计
                        structures[i].AddSumDetail(totalSumName);
                    }
                    else
                    {
                        //前面已经有license字段, 只需要添加小计
                        structures[i].AddSumDetail(subSumName);
                    }
                }
            }
        }


        /// <summary>
        /// 构造索引
        /// </summary>
        /// <returns></returns>
        /// <remarks>关键字由当前计算单元的明细行的字段值按照表头顺序以从表头节点向表体从左向右的顺序组成. 
        /// 每个值用'>'符号连接.  key1 = 表头第1层节点的字段值 + '>' + 表头第2层节点的字段值 + '>' + ...。
        /// 调用端需要组装键值，参照<see cref="WriteFormula"/></remarks>
        public Hashtable BuildRowIndex()
        {
            // Values of every column are joined with '>', with no trailing separator, and mapped
            // to the row index; A01 and 3 give "A01>3". Two rows with identical values make Add
            // throw ArgumentException.
            Hashtable htInfo = new Hashtable();
            StringBuilder sbRowKey = new StringBuilder();

            int pointer = -1;
            foreach (DataRow dr in detailCombinations.Rows)
            {
                pointer++;
                sbRowKey.Remove(0, sbRowKey.Length);

                for (int i = 0; i < detailCombinations.Columns.Count; i++)
                {
                    sbRowKey.Append(dr[i].ToString()).Append(">");
                }
                sbRowKey.Remove(sbRowKey.Length - ">".Length, ">".Length);

                htInfo.Add(sbRowKey.ToString(), pointer);
            }

            return htInfo;
        }

        public void SetSubSumFormula(CellClass styleCell, FormTitle orther)
        {
            // For each recorded sum row, asks the structure of its sum layer for the child detail
            // codes. It rebuilds the sibling row key with each code in place of the sum value and
            // passes the row indexes that exist to WriteFormula. Example: row [T1, S] summing
            // layer 1 over a and b looks up "T1>a" and "T1>b"; codes whose rows were filtered out
            // are skipped.
            Hashtable ht = BuildRowIndex();

            // Refreshed for each row only when a Target layer exists; otherwise it stays empty for
            // every call.
            string targetCode_Save = "";
            StringBuilder sbRowKey = new StringBuilder();
            // Hashtable order is unspecified, so WriteFormula is called for the sum rows in no
            // fixed order.
            foreach (string key in htSumRows.Keys)
            {
                int iSumRow = Convert.ToInt32(key);

                DataRow dr = detailCombinations.Rows[iSumRow];
                // The layer recorded in htSumRows doubles as the column index in dr, because
                // layers and columns share one order.
                int structureIndex = (int)htSumRows[key];

                if (structures.Contain("Target"))
                {
                    targetCode_Save = dr["Target"].ToString();
                }
                string detailCode = dr[structureIndex].ToString();

                string[] childCodes = Structures[structureIndex].GetSumDetailCodes(detailCode, targetCode_Save);
                ArrayList detailRows = new ArrayList();

                foreach (string code in childCodes)
                {
                    sbRowKey.Remove(0, sbRowKey.Length);
                    for (int i = 0; i < dr.ItemArray.Length; i++)
                    {
                        //替换locateStructure的对应的响应.
                        if (i == structureIndex)
                        {
                            sbRowKey.Append(code);
                        }
                        else
                        {
                            sbRowKey.Append(dr[i].ToString());
                        }
                        sbRowKey.Append(">");
                    }
                    sbRowKey.Remove(sbRowKey.Length - ">".Length, ">".Length);

                    //从eft的行集中检索.
                    if (ht.ContainsKey(sbRowKey.ToString()))
                    {
                        detailRows.Add(ht[sbRowKey.ToString()]);
                    }
                }

                WriteFormula(styleCell, iSumRow, detailRows, orther);
            }
        }

        protected virtual void WriteFormula(CellClass styleCell, int iSumRow, ArrayList detailRows, FormTitle orther)
        {
        }
        //872
        public void SetSubSumFormula872(CellClass styleCell, FormTitle orther, Form form, DataTable ColsdetailCombinations)
        {
            //3,46,48,49转换%用，date:08.07.28
            int num = 0;
            // num and num2 end as the first row index whose TargetColumn differs from row 0, in
            // this header or in ColsdetailCombinations, or the row count when all rows match;
            // values 1,1,2,2 give 2. They are passed as offsets to the percent hooks and, once
            // non-zero, are not recomputed for later sum rows.
            int num2 = 0;

            string targetCode_Save = "";
            string targetcolcode = "";
            string formCode = form.Code;
            BGEnum.FormType formType = form.Type;//表单类型
            StringBuilder sbRowKey = new StringBuilder();
            ArrayList detailFlags = new ArrayList();
            // Row index keyed by '>'-joined values, used to find the child rows of each sum row.
            Hashtable ht = BuildRowIndex();

            //获取预算目标列结果集
            Hashtable TargetColumnList = new Hashtable();
            // Opens form access with the base login and no transaction to read which target
            // columns the form defines.
            FormAccess frmAccess = new FormAccess(this.GetLoginData(), null);
            TargetColumnCollection ocol = frmAccess.GetTargetColumns(formCode);

            // Maps each target column code from 1 to 9 that the form defines to its rank among the
            // defined codes; codes 1, 3 and 4 give 1->1, 3->2 and 4->3. The percent hooks receive
            // this map.
            int iRow = 0;
            //预算指标列作为y坐标
            for (int j = 1; j < 10; j++)
            {
                if (ocol.ContainsTargetColumn(j.ToString()))
                {
                    iRow++;
                    TargetColumnList.Add(j.ToString(), iRow);
                }
            }

            foreach (string key in htSumRows.Keys)
            {
                int iSumRow = Convert.ToInt32(key);

                DataRow dr = detailCombinations.Rows[iSumRow];
                int structureIndex = (int)htSumRows[key];

                if (structures.Contain("Target"))
                {
                    targetCode_Save = dr["Target"].ToString();
                }

                //逐行处理过程中记录的上一层的值, 如果上一层的值没有变化, 就不要重复扩展当前的部分明细
                string detailCode_Save = dr[structureIndex].ToString();

                //增加预算指标列的组合

                CaliberArchiveAccessFactory caliberAccess = new CaliberArchiveAccessFactory(this.LoginData, this.Transaction);
                // Archive definitions are loaded once per sum row and used below to decide which
                // child codes are parents of other child codes.
                ArchiveCollection aCollection = caliberAccess.GetArchives();

                //系统自定义表
                if (formType == BGEnum.FormType.System_Column_Target || formType == BGEnum.FormType.System_Column_Target_Archive)
                {
                    // For target-column forms, the TargetColumn layer is either on this header,
                    // where the sum row's own code is used, or on the other axis. In that case
                    // ColsdetailCombinations is scanned and the code is taken per column j below.
                    if (structures.Contain("TargetColumn"))
                    {
                        //先获取各类分类的数量.(以第一列为基准)
                        targetcolcode = detailCombinations.Rows[0]["TargetColumn"].ToString();
                        detailFlags.Add(targetcolcode);
                        for (int i = 1; i < detailCombinations.Rows.Count; i++)
                        {
                            if (detailCombinations.Rows[i]["TargetColumn"].ToString() != targetcolcode)
                            {
                                if (!detailFlags.Contains(detailCombinations.Rows[i]["TargetColumn"].ToString()))
                                    detailFlags.Add(detailCombinations.Rows[i]["TargetColumn"].ToString());

                                if (num == 0)
                                    num = i;
                            }
                        }
                        if (num == 0)
                            num = detailCombinations.Rows.Count;

                        targetcolcode = dr["TargetColumn"].ToString();
                    }
                    else
                    {
                        targetcolcode = ColsdetailCombinations.Rows[0]["TargetColumn"].ToString();
                        detailFlags.Add(targetcolcode);
                        for (int i = 1; i < ColsdetailCombinations.Rows.Count; i++)
                        {
                            if (ColsdetailCombinations.Rows[i]["TargetColumn"].ToString() != targetcolcode)
                            {
                                if (!detailFlags.Contains(ColsdetailCombinations.Rows[i]["TargetColumn"].ToString()))
                                    detailFlags.Add(ColsdetailCombinations.Rows[i]["TargetColumn"].ToString());

                                if (num2 == 0)
                                    num2 = i;
                            }
                        }
                        if (num2 == 0)
                            num2 = ColsdetailCombinations.Rows.Count;

                    }
                }

                //以第一列为基准，再算出第一行可能的个数.
                //获取每个预算指标所对应的按行计算的合计行明细值.
                for (int j = 0; j < GetdetailCombinationsNumber(orther); j++)
                {
                    // j walks the combinations of the other header, whose count comes from
                    // GetdetailCombinationsNumber. Target column codes 4, 5, 8 and 9 get a percent
                    // formula from a hook instead of a sum and skip the rest of the loop.
                    if (formType == BGEnum.FormType.System_Column_Target || formType == BGEnum.FormType.System_Column_Target_Archive)
                    {
                        if (structures.Contain("TargetColumn"))
                        {
                            if (((targetcolcode == "4" || targetcolcode == "5") || targetcolcode == "8") || targetcolcode == "9")
                            {
                                WriteFormulaPercent(styleCell, targetcolcode, orther, iSumRow, j, num, TargetColumnList);
                                continue;
                            }
                        }
                        else
                        {
                            DataRow dr_col = ColsdetailCombinations.Rows[j];
                            targetcolcode = dr_col["TargetColumn"].ToString();
                            if (((targetcolcode == "4" || targetcolcode == "5") || targetcolcode == "8") || targetcolcode == "9")
                            {
                                WriteFormulaPercentByRow(styleCell, targetcolcode, orther, iSumRow, j, num2, TargetColumnList);
                                continue;
                            }
                        }
                    }

                    // Without a Target layer here, the target comes from row j of the other
                    // header, so each column can sum different children.
                    if (!structures.Contain("Target"))
                    {
                        DataRow dr_col = ColsdetailCombinations.Rows[j];
                        targetCode_Save = dr_col["Target"].ToString();
                    }

                    string[] childCodes = Structures[structureIndex].GetSumDetailCodes(detailCode_Save, targetCode_Save);
                    ArrayList detailRows = new ArrayList();

                    foreach (string code in childCodes)
                    {
                        //判断ehr客户是否需要删除带'的合计行
                        bool isDel = false;
                        // A child code that is a proper prefix of another child code is skipped,
                        // so only the deepest codes are summed and a parent is not counted
                        // together with its child. Children 1, 1.1 and 1.2 sum 1.1 and 1.2. This
                        // applies to Item, Archive.Organ and sorted archives.
                        if ("Item" == detailCombinations.Columns[structureIndex].ColumnName)
                        {
                            foreach (string itemNum in childCodes)
                            {
                                string strItemNum = itemNum;
                                if (strItemNum.IndexOf(code) == 0 && strItemNum != code)
                                {
                                    isDel = true;
                                }
                            }
                            if (isDel)
                            {
                                continue;
                            }
                        }
                        else if ("Archive" == detailCombinations.Columns[structureIndex].ColumnName.Split('.')[0])
                        {
                            if ("Organ" == detailCombinations.Columns[structureIndex].ColumnName.Split('.')[1])
                            {
                                foreach (string organNum in childCodes)
                                {
                                    string strOrganNum = organNum;
                                    if (strOrganNum.IndexOf(code) == 0 && strOrganNum != code)
                                    {
                                        isDel = true;
                                    }
                                }
                                if (isDel)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                string archiveItem = detailCombinations.Columns[structureIndex].ColumnName.Split('.')[1];
                                if (aCollection.Contains(archiveItem))
                                {
                                    if (aCollection[archiveItem].IsSort)
                                    {
                                        foreach (string archiveNum in childCodes)
                                        {
                                            string strArchiveNum = archiveNum;
                                            if (strArchiveNum.IndexOf(code) == 0 && strArchiveNum != code)
                                            {
                                                isDel = true;
                                            }
                                        }
                                        if (isDel)
                                        {
                                            continue;
                                        }
                                    }
                                    else 
                                    {
                                        // Archives that have a sort archive compare with an
                                        // apostrophe appended, so A is skipped only when a child
                                        // such as A'01 exists.
                                        if (aCollection[archiveItem].HasSortArchive)
                                        {
                                            foreach (string archiveNum in childCodes)
                                            {
                                                string strArchiveNum = archiveNum;
                                                if (strArchiveNum.IndexOf(code+"'") == 0 && strArchiveNum != code)
                                                {
                                                    isDel = true;
                                                }
                                            }
                                            if (isDel)
                                            {
                                                continue;
                                            }
                                        }
                                        
                                    }
                                }
                            }
                        }
                        // Builds the sibling row key the same way as SetSubSumFormula.
                        sbRowKey.Remove(0, sbRowKey.Length);
                        for (int i = 0; i < dr.ItemArray.Length; i++)
                        {
                            //替换locateStructure的对应的响应.
                            if (i == structureIndex)
                            {
                                sbRowKey.Append(code);
                            }
                            else
                            {
                                sbRowKey.Append(dr[i].ToString());
                            }
                            sbRowKey.Append(">");
                        }
                        sbRowKey.Remove(sbRowKey.Length - ">".Length, ">".Length);

                        //从eft的行集中检索.
                        if (ht.ContainsKey(sbRowKey.ToString()))
                        {
                            detailRows.Add(ht[sbRowKey.ToString()]);
                        }
                    }

                    // j tells the hook which column of the other header the formula belongs to.
                    WriteFormula872(styleCell, iSumRow, detailRows, orther, j);
                }
            }
        }

        protected virtual void WriteFormula872(CellClass styleCell, int iSumRow, ArrayList detailRows, FormTitle orther, int i)
        {
        }


        protected virtual int GetdetailCombinationsNumber(FormTitle orther)
        {
            // With this base value the column loop in SetSubSumFormula872 runs zero times, so a
            // subclass must override it to get any formulas.
            return -1;
        }

        protected virtual void WriteFormulaPercentByRow(CellClass styleCell, string targetColumn, FormTitle orther, int iSumRow, int i, int offset, Hashtable TargetColumnList)
        {
        }

        protected virtual void WriteFormulaPercent(CellClass styleCell, string targetColumn, FormTitle orther, int iSumRow, int i, int offset, Hashtable TargetColumnList)
        {
        }

        /// <summary>
        /// 获取XML文档列表.
        /// </summary>
        /// <returns></returns>
        protected XmlDocument[] GetNoteDocs()
        {
            // One document per combination row, each a bare <ItemGroup Name="group"/> element that
            // WriteToCell fills. detailCombinations must already exist.
            XmlDocument[] xmlDocuments = new XmlDocument[detailCombinations.Rows.Count];
            for (int i = 0; i < detailCombinations.Rows.Count; i++)
            {
                xmlDocuments[i] = new XmlDocument();
                xmlDocuments[i].LoadXml("<ItemGroup/>");
                xmlDocuments[i].DocumentElement.SetAttribute("Name", this.CurrentItemGroup.Name);
            }

            return xmlDocuments;
        }

        /// <summary>
        /// 获取预算项目指标组合数
        /// </summary>
        /// <param name="itemTargets"></param>
        /// <returns></returns>
        public int GetItemTargetPeriodCombinationCount(ItemTargetCollection itemTargets)
        {
            // Counts valid item/target/period combinations on a fresh table, without using
            // DetailCombinations. The layers present are cross-joined in the fixed order Item,
            // Target, Period, and the result is 0 when none of the three exist.
            ArrayList alStructures = new ArrayList();
            if (structures.Contain("Item"))
            {
                alStructures.Add(structures["Item"]);
            }
            if (structures.Contain("Target"))
            {
                alStructures.Add(structures["Target"]);
            }
            if (structures.Contain("Period"))
            {
                alStructures.Add(structures["Period"]);
            }

            if (alStructures.Count == 0) return 0;

            //构造关系记录集合
            DataTable dt = null;
            foreach (Structure alStructure in alStructures)
            {
                dt = alStructure.CrossJoin(dt);
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(dt);


            //去除与预算项目指标不符合的领导关系
            if (alStructures.Count > 1)
            {
                // Filtering needs Period together with Item, Target or both. Item with Target
                // alone, or a single layer, is counted unfiltered.
                ArrayList orderKeys = new ArrayList();
                Hashtable htReferenceIndex = null;
                if (structures.Contain("Period") && structures.Contain("Item") && !structures.Contain("Target"))
                {
                    //预算项目 + 年月
                    orderKeys.Add("Item");
                    orderKeys.Add("Period");

                    htReferenceIndex = itemTargets.GetItemPeriodIndex();
                }
                if (structures.Contain("Period") && !structures.Contain("Item") && structures.Contain("Target"))
                {
                    //预算指标 + 年月
                    orderKeys.Add("Target");
                    orderKeys.Add("Period");

                    htReferenceIndex = itemTargets.GetTargetPeriodIndex();

                }
                if (structures.Contain("Period") && structures.Contain("Item") && structures.Contain("Target"))
                {
                    //预算项目 + 预算指标 + 年月
                    orderKeys.Add("Item");
                    orderKeys.Add("Target");
                    orderKeys.Add("Period");

                    htReferenceIndex = itemTargets.GetItemTargetPeriodIndex();
                }
                if (orderKeys.Count > 0)
                {
                    DataRow[] drs = dt.Select("");
                    StringBuilder sb = new StringBuilder();
                    foreach (DataRow dr in drs)
                    {
                        sb.Remove(0, sb.Length);
                        foreach (string key in orderKeys)
                        {
                            // Full values are joined with apostrophes in orderKeys order, such as
                            // "A01'T1'3".
                            sb.Append(dr[key].ToString()).Append("'");
                        }
                        sb.Remove(sb.Length - 1, 1);
                        if (!htReferenceIndex.ContainsKey(sb.ToString()))
                        {
                            dr.Delete();
                        }
                    }
                }
                // AcceptChanges removes the deleted rows, so Rows.Count counts only survivors.
                dt.AcceptChanges();
            }

            return dt.Rows.Count;
        }

        /// <summary>
        /// 获取口径组合数
        /// </summary>
        /// <param name="dtCaliberCombinations"></param>
        /// <returns></returns>
        public int GetCaliberCombinationCount(DataTable dtCaliberCombinations)
        {
            // Counts archive combinations that exist in dtCaliberCombinations by cross-joining the
            // archive layers into a fresh table. With two or more layers, it deletes rows whose
            // apostrophe-joined Id values match none of the joined Key values of the database
            // rows. No archive layers gives 0, and a single layer is counted unfiltered.
            ArrayList archiveStructures = GetArchiveStructures();
            if (archiveStructures.Count == 0) return 0;

            //构造关系记录集合
            DataTable dt = null;
            foreach (Structure structure in archiveStructures)
            {
                dt = structure.CrossJoin(dt);
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(dt);

            //去除与预算项目指标不符合的领导关系
            if (archiveStructures.Count > 1)
            {
                Hashtable htReferenceIndex = new Hashtable();

                StringBuilder sb = new StringBuilder();
                foreach (DataRow dataRow in dtCaliberCombinations.Rows)
                {
                    sb.Remove(0, sb.Length);
                    foreach (ArchiveStructure structure in archiveStructures)
                    {
                        sb.Append(dataRow[structure.Key].ToString()).Append("'");
                    }
                    sb.Remove(sb.Length - 1, 1);
                    if (!htReferenceIndex.ContainsKey(sb.ToString()))
                    {
                        htReferenceIndex.Add(sb.ToString(), true);
                    }
                }

                DataRow[] dataRows = dt.Select("");
                foreach (DataRow dataRow in dataRows)
                {
                    sb.Remove(0, sb.Length);
                    foreach (ArchiveStructure structure in archiveStructures)
                    {
                        sb.Append(dataRow[structure.Id].ToString()).Append("'");
                    }
                    sb.Remove(sb.Length - 1, 1);
                    if (!htReferenceIndex.ContainsKey(sb.ToString()))
                    {
                        dataRow.Delete();
                    }
                }

                dt.AcceptChanges();
            }

            return dt.Rows.Count;
        }

        /// <summary>
        /// 扩大比率的目标的Cell的精度
        /// </summary>
        public ArrayList GetTargetCellPrecisionList()
        {
            // Works only when a Target layer exists, giving each combination row a
            // TargetCellPrecision at row index + StartCellPos, chosen by its target type.
            // MoneyUnit and Actual use the group's MoneyUnitDigital, Yuan uses YuanDigital,
            // CompleteRate uses 2 with the flag false, and other types add nothing. Example: row 3
            // of a Yuan target with StartCellPos 1 gives position 4.
            ArrayList alResult = new ArrayList();

            if (this.Structures.Contain("Target"))
            {
                // Row indexes are string keys. Hashtable iteration order is unspecified, so the
                // result list is not in row order.
                Hashtable htRows = new Hashtable();
                int row = 0;
                foreach (DataRow dr in detailCombinations.Rows)
                {
                    htRows.Add(row.ToString(), dr);
                    row += 1;
                }

                if (Structures.Contain("TargetColumn"))
                {
                    // When a TargetColumn layer exists, rows with target column 4 or 5 are dropped
                    // first and get no entry.
                    RemoveDifferenceCompleteRateRows(htRows);
                }

                foreach (string key in htRows.Keys)
                {
                    DataRow dataRow = (DataRow)htRows[key];

                    string targetCode = dataRow["Target"].ToString();

                    BGEnum.TargetType targetType = BudgetTarget.GetTargetType(targetCode);

                    //此时的顺序假设和detailCombinations的顺序是一样的.由于还没有提取预算, 计算单元的行数等于详细的行数.
                    TargetCellPrecision aCellPrecision = null;

                    switch (targetType)
                    {
                        case BGEnum.TargetType.MoneyUnit:
                        case BGEnum.TargetType.Actual:
                            aCellPrecision = new TargetCellPrecision(Convert.ToInt32(key) + this.StartCellPos, this.itemGroup.MoneyUnitDigital, true);
                            break;

                        case BGEnum.TargetType.Yuan:
                            aCellPrecision = new TargetCellPrecision(Convert.ToInt32(key) + this.StartCellPos, this.itemGroup.YuanDigital, true);
                            break;

                        case BGEnum.TargetType.CompleteRate:
                            //得到CompleteRate需要先提取预算数，然后求完成的百分比，目标中需要显示详细到1的完成进度的百分比，
                            //因此属性名不叫CompleteRatePrecision是不合适的
                            aCellPrecision = new TargetCellPrecision(Convert.ToInt32(key) + this.StartCellPos, 2, false);
                            break;
                    }

                    if (aCellPrecision != null)
                    {
                        alResult.Add(aCellPrecision);
                    }
                }
            }

            return alResult;
        }

        /// <summary>
        /// 去除差异完成率不需要放大显示的行
        /// 
        /// 差异完成率4和差异完成率5
        /// </summary>
        /// <param name="ht"></param>
        private void RemoveDifferenceCompleteRateRows(Hashtable ht)
        {
            ArrayList alRemovable = new ArrayList();
            // Keys are collected first because removing from a Hashtable while enumerating it
            // throws InvalidOperationException.
            foreach (string key in ht.Keys)
            {
                DataRow dr = (DataRow)ht[key];

                string temp = dr["TargetColumn"].ToString();
                if (temp == "4" || temp == "5")
                {
                    alRemovable.Add(key);
                }
            }
            foreach (string key in alRemovable)
            {
                ht.Remove(key);
            }
        }
        #endregion
    }
}
