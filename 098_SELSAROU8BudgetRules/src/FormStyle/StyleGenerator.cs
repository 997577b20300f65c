/*
 * Builds a spreadsheet form style from a style XML document and returns it as a byte buffer.
 * CreateStyle reads the Form and StyleOption settings and sets the currency precision. It splits
 * the archive calibers into structures and their combinations, then hands the shared cell object
 * and these results to each item group in turn, each starting where the previous one ended. It
 * then adds the footer for some form types, the header, blank-area formatting and grid lines, and
 * saves the cell to StyleFile. Any exception's message goes to Error instead of being thrown; the
 * private helpers rely on CreateStyle's earlier steps having filled the fields.
 */
using System;
using System.Collections;
using System.Xml;
using System.Data;

using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;

using CELL50LibU;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
	public class StyleGenerator
	{
		private SELSARO.U8.Budget.BO.Form form;

		private string cXmlStyle;
		private XmlDocument docStyle;
		private StyleOption styleOption;

		/// <summary>
		/// Null until CreateStyle completes without an exception.
		/// </summary>
		private byte[] styleFile;

		private LoginData loginData;
		private CELL50LibU.CellClass styleCell;

		/// <summary>
		/// Filled by AnalysisArchive and shared with every item group: the archive structures,
		/// their caliber contents and the remaining caliber combinations.
		/// </summary>
		private ArrayList archiveStructures;
		private ArchiveContentCollection caliberContents;
		private DataTable caliberCombinations;

		/// <summary>
		/// Stays empty on success; CreateStyle overwrites it with the exception message.
		/// </summary>
		private string error = "";
		/// <summary>
		/// Set only by the three-argument constructor; otherwise null and passed as null to every
		/// item group.
		/// </summary>
		private BudgetDataCell queryResultData;

		/// <summary>
		/// Decimal places for yuan amounts and for the form's money unit, read from the option data
		/// by SetMoneyUnitDigital.
		/// </summary>
		private int iYuanDigital;
		private int iMoneyUnitDigital;

	
		public StyleGenerator(LoginData loginData, XmlDocument docStyle)
		{
			this.loginData = loginData;
			this.docStyle = docStyle;
		}
		public StyleGenerator(LoginData loginData, XmlDocument docStyle, BudgetDataCell queryResultData)
		{
			this.loginData = loginData;
			this.docStyle = docStyle;
			this.queryResultData = queryResultData;
		}
		/// <summary>
		/// The XML text is parsed here, so malformed XML throws from the constructor and not inside
		/// CreateStyle's catch.
		/// </summary>
		public StyleGenerator(LoginData loginData, string cXmlStyle)
		{
			this.loginData = loginData;
			docStyle = new XmlDocument();
			docStyle.LoadXml(cXmlStyle);
		}

		public string Error
		{
			get
			{
				return error;
			}
		}
		public byte[] StyleFile
		{
			get
			{
				return styleFile;
			}
		}

		/// <summary>
		/// Reads the precision options from the database; yuan precision is always taken, the money
		/// unit picks which key sets iMoneyUnitDigital, and any other unit gets 2 places. It
		/// switches on form.MoneyUnit, so form must be read first.
		/// </summary>
		private void SetMoneyUnitDigital()
		{
			OptionDataCollection odcOption = new OptionDataAccess(loginData,(TransactionWrapper)null).GetOptionDatas();
			iYuanDigital = Convert.ToInt32(odcOption["iYuanPrecision"].Value);
			switch (form.MoneyUnit)
			{
				case MoneyUnit.Yuan:
					iMoneyUnitDigital = Convert.ToInt32(odcOption["iYuanPrecision"].Value);
					break;
				case MoneyUnit.QianYuan:
					iMoneyUnitDigital = Convert.ToInt32(odcOption["iQianYuanPrecision"].Value);
					break;
				case MoneyUnit.WanYuan:
					iMoneyUnitDigital = Convert.ToInt32(odcOption["iWanYuanPrecision"].Value);
					break;
				default:
					iMoneyUnitDigital = 2;
					break;
			}
		}

		/// <summary>
		/// 生成表样
		/// </summary>
		public void CreateStyle()
		{
			try
			{
				// Every later step writes into this one cell object, which the finally block
				// disposes.
				styleCell = CellFunction.GetCellFromStream(null);

				form = new SELSARO.U8.Budget.BO.Form();
				// The form must be read before SetMoneyUnitDigital and the form-type checks below.
				form.ReadXml(docStyle.DocumentElement);

				//计算币种的小数位
				SetMoneyUnitDigital();

				// Only budget transaction and the two adjustment form types ask item groups to add
				// their own sum row and column notes.
				bool IsSumRowColNoteNeeded = false;
				if (form.Type == FormType.BudgetTransaction
					|| form.Type == FormType.BudgetAdjustment
					|| form.Type == FormType.SubBudgetAdjustment)
				{
					//分项预算和基础表统计批注需要单独添加
					IsSumRowColNoteNeeded = true;
				}
				StyleOption option = GetStyleOption();

				//设置单元格格式
				InitCell(option);

				// Item groups move option.StartX as they lay out side by side, so the first data
				// column is saved here and restored before the footer, header and grid lines.
				int iTempStartX = option.StartX;

				// Must run before the group loop: it fills archiveStructures, caliberContents and
				// caliberCombinations, which each group receives.
				AnalysisArchive();
				ArrayList itemGroups = GetItemGroups();

				//计算数据列小数位
				SetMoneyUnitDigital();

				foreach (ItemGroup itemGroup in itemGroups)
				{
					itemGroup.YuanDigital = iYuanDigital;
					itemGroup.MoneyUnitDigital = iMoneyUnitDigital;
					itemGroup.QueryResultData = queryResultData;
					itemGroup.FormInfo = form;

					itemGroup.Option = option;
					itemGroup.CaliberContents = caliberContents;
					itemGroup.ArchiveStructures = archiveStructures;
					itemGroup.CaliberCombinations = caliberCombinations;
					itemGroup.CellObject = styleCell;

					itemGroup.IsSumRowColNoteNeeded = IsSumRowColNoteNeeded;

					// Each group writes into the shared cell and may add columns and rows to it.
					itemGroup.Create();

					// The next group starts at the current column count, just past this group's
					// columns; e.g. if the sheet has 8 columns after the first group, the second
					// starts at column 8.
					option.StartX = styleCell.GetCols(0);
				}

				option.StartX = iTempStartX;
				// endY is taken before the footer row is inserted, so the final grid line spans
				// only the data rows.
				int endY = styleCell.GetRows(0);

				//单据尾
				if (form.Type == FormType.AnnualBudget || form.Type == FormType.BudgetRelaGJ)
				{
					// The footer runs before the header, so the last-column money-unit label in
					// WriteFormHead already sees any column the footer inserted.
					WriteFormEnd(option);
				}

				//单据头
				WriteFormHead(option);

				//添加表格线
				DrawGridLineForBlankArea(option);

				//添加表格线
				styleCell.DrawGridLine(option.StartX,option.StartY,styleCell.GetCols(0)-1,endY-1, 1, 2, -1);  

				//返回表样字节流
				object oBuf = null;
				// SaveToBuffer fills the object by reference; the cast expects a byte array back.
				styleCell.SaveToBuffer(ref oBuf);
				styleFile = (byte[])oBuf;
			}
			catch(Exception ex)
			{
				// Nothing is rethrown; callers must check Error and a null StyleFile after
				// CreateStyle.
				error = ex.Message;
			}

			finally
			{
				CellFunction.Dispose(styleCell);
			}
		}

		/// <summary>
		/// Sizes the sheet to StartY rows and StartX columns so the first item group begins at the
		/// first free row and column, hides sheet labels, grid lines and page breaks, and writes a
		/// fixed marker note into cell (0,0).
		/// </summary>
		private void InitCell(StyleOption option)
		{
			styleCell.SetRows(option.StartY, 0);
			styleCell.SetCols(option.StartX, 0);
			styleCell.ShowSheetLabel(0, 0);
			styleCell.ShowGridLine(0, 0);
			styleCell.ShowPageBreak(0);
			
			//用于标记单据id，用于判断是否单据允许反编
			styleCell.SetCellNote(0,0,0,"6F3FA5E9-B735-46B5-81F9-FA97AEC95AFA");

		}

		/// <summary>
		/// 给空白区域(没有具体数据的区域)增加单元格格式
		/// </summary>
		/// <param name="option"></param>
		private void DrawGridLineForBlankArea(StyleOption option)
		{
			// Marks every cell above the data rows (rows 1 to StartY-1) read-only across all
			// columns, then the cells left of the data columns below them, and draws lines for
			// both blank blocks; loops start at 1, leaving row and column 0 untouched.
			int iCols = styleCell.GetCols(0);
			for(int i=1; i<iCols; i++)
			{
				for(int j=1; j<option.StartY; j++)
				{
					styleCell.SetCellInput(i,j,0,5);//只读属性
				}
			}

			//左上角表头空白区
			styleCell.DrawGridLine(1,1,iCols-1,option.StartX-1, 0, 1, -1);  


			//左下角空白区域
			int iRows = styleCell.GetRows(0);
			for(int i=1; i<option.StartX; i++)
			{
				for(int j=option.StartY; j<iRows; j++)
				{
					styleCell.SetCellInput(i,j,0,5);//只读属性
				}
			}
			styleCell.DrawGridLine(1,option.StartY,option.StartX-1, iRows-1, 0, 1, -1);  
		}
		/// <summary>
		/// Fills the three rows just above the data area from the bottom up. Row StartY-1 holds the
		/// organisation label (annual, GJ-related and data-import forms) and the money unit in the
		/// last column; StartY-2 holds the year and StartY-3 the form name. With StartY 5, these
		/// are rows 4, 3 and 2.
		/// </summary>
		private void WriteFormHead(StyleOption option)
		{
			//编制机构，查询机构
			if (form.Type == FormType.AnnualBudget
				|| form.Type == FormType.BudgetRelaGJ
				|| form.Type == FormType.DataImport)
			{
				int x = option.StartX;
				int y = option.StartY-1;

				//第一格写"编制机构:"
				if(form.Type == FormType.DataImport)
				{
					styleCell.S(x, y, 0, "查询机构:");
				}
				else
				{
					styleCell.S(x, y, 0, "编制机构:");
				}
				


				styleCell.SetCellFontStyle(x,y,0,2);

				// Each header cell carries an XML note whose element name tags its role, here
				// Organ with an empty Name attribute.
				string note = "<Organ Name=''/>";
				styleCell.SetCellNote(x,y,0,note);

			}

			
			// Taken after all item groups and the footer have run, so this is the right edge of
			// the whole sheet.
			int iCol = styleCell.GetCols(0)-1;					//最后一列
			int iRow = option.StartY-1;							
			string moneyh="";
			// A unit other than these three leaves the label as the bare prefix.
			switch (form.MoneyUnit)
			{
				case MoneyUnit.Yuan:
				{
					moneyh="元";
					break;
				}
				case MoneyUnit.QianYuan:
				{
					moneyh="千元";
					break;
				}
				case MoneyUnit.WanYuan:
				{
					moneyh="万元";
					break;
				}
			}
			styleCell.S(iCol,iRow,0,"金额单位:" + moneyh);
			styleCell.SetCellFontStyle(iCol,iRow,0,2);

			string note3 = "<MoneyUnit Name=''/>";
			styleCell.SetCellNote(iCol,iRow,0,note3);


			//第二行写"年度"
			int x1 = option.StartX;
			int y1 = iRow-1;
			styleCell.S(x1,y1,0,loginData.YearID+"年度");	

			styleCell.SetCellFontStyle(x1,y1,0,2);

			string note1 = "<Year Name=''/>";
			styleCell.SetCellNote(x1, y1, 0, note1);

			// Merging from the first data column to the last column makes the year span the width
			// of all groups.
			styleCell.SetCellAlign(x1, y1, 0, 4);
			//横向合并单元格
			styleCell.MergeCells(x1, y1, styleCell.GetCols(0)-1 , y1);


			//第三行写表单名
			int x2 = option.StartX;
			int y2 = y1-1;
			styleCell.S(x2, y2, 0, form.Name);		
			//添加单据名字体格式
			styleCell.SetCellFontSize(x2,y2,0,12);
			styleCell.SetCellFontStyle(x2,y2,0,2);
			styleCell.SetRowHeight(1,50,y2,0);//增加单据名称行的行高

			string note2 = "<FormName Name=''/>";
			styleCell.SetCellNote(x2, y2, 0, note2);

			styleCell.SetCellAlign(x2, y2, 0, 36);
			//横向合并单元格
			styleCell.MergeCells(x2, y2, styleCell.GetCols(0)-1 , y2);

			//将左上角空白区域变色
			int iCols = styleCell.GetCols(0);
			for(int i=1; i<iCols; i++)
			{
				for(int j=1; j<option.StartY; j++)
				{
					styleCell.SetCellInput(i,j,0,5);//只读属性
				}
			}

			//添加左上角切分区
			styleCell.DrawGridLine(x2, y2, iCols-1,option.StartY-1, 1, 1, -1); 
		}

		/// <summary>
		/// 单据尾
		/// </summary>
		private void WriteFormEnd(StyleOption option)
		{
			// Appends one row after the last data row and resets every cell in it, column 0
			// included, to a plain read-only cell with no note. It then writes the making,
			// submitting and approving user labels into the first three data columns.
			int iRow = styleCell.GetRows(0);
			styleCell.InsertRow(iRow,1,0);


			int iCols = styleCell.GetCols(0);
			for (int j=0;j<iCols;j++)
			{
				styleCell.SetNormalCell(j,iRow,0);
				styleCell.SetCellInput(j,iRow,0,5);
				styleCell.SetCellNote(j,iRow,0,"");
			}

			//画表格线
			styleCell.DrawGridLine(option.StartX, iRow, iCols-1,iRow, 0, 1, -1); 

			int x = option.StartX;
			int y = iRow;
			//编制人
			styleCell.S(x, y, 0, "编制人:");

			styleCell.SetCellFontStyle(x,y,0,2);				//设置字形
			styleCell.SetCellNumType(x,y,0,7);					//设置日期格式
			string note1 = "<MakingUser Name=''/>";
			styleCell.SetCellNote(x,y,0,note1);

			int x1 = option.StartX+1;
			styleCell.S(x1, y, 0, "提交人:");
			styleCell.SetCellFontStyle(x1,y,0,2);				//设置字形
			styleCell.SetCellNumType(x1,y,0,7);				//设置日期格式
			string note2 = "<SubmitUser Name=''/>";
			styleCell.SetCellNote(x1, y, 0, note2);

			// When there are only two data columns, StartX+2 equals the column count, so a column
			// is inserted for the approver and marked read-only from row 1 down; e.g. StartX 3
			// with 5 columns gives x2 = 5 = iCols.
			int x2 = option.StartX+2;
			//将表格撑宽
			if(x2 == iCols)
			{
				styleCell.InsertCol(x2,1,0);

				//加边框
				int iTempRows = styleCell.GetRows(0);
				for(int i=1; i<iTempRows; i++)
				{
					styleCell.SetCellInput(x2,i,0,5);//只读属性
				}		
			}
			styleCell.S(x2,y,0, "审批人:");
			styleCell.SetCellFontStyle(x2,y,0,2);				//设置字形
			styleCell.SetCellNumType(x2,y,0,7);				//设置日期格式

			string note3 = "<ApproveUser Name=''/>";
			styleCell.SetCellNote(x2, y, 0, note3);

		}

		/// <summary>
		/// StartX, StartY, IsSubSumNeeded and IsHalfYearSumNeeded must exist, or the exception ends
		/// up in Error; IsIndentNeeded is optional, but when present its IndentNum attribute is
		/// required.
		/// </summary>
		private StyleOption GetStyleOption()
		{
			XmlNode node = docStyle.DocumentElement.SelectSingleNode("StyleOption");
			StyleOption option = new StyleOption();
			option.StartX = Convert.ToInt32(node.SelectSingleNode("StartX").InnerText);
			//报表需要多空一行
			option.StartY = Convert.ToInt32(node.SelectSingleNode("StartY").InnerText)+3;
			option.SubSumNeeded = Convert.ToBoolean(node.SelectSingleNode("IsSubSumNeeded").InnerText);
			option.HalfYearSumNeeded = Convert.ToBoolean(node.SelectSingleNode("IsHalfYearSumNeeded").InnerText);

			XmlNode indentNode = node.SelectSingleNode("IsIndentNeeded");
			if (indentNode != null)
			{
				option.IndentNeeded = Convert.ToBoolean(indentNode.InnerText);
				option.IndentNum = int.Parse(indentNode.Attributes["IndentNum"].Value.ToString());
			}


			
			XmlNode rowNode = node.SelectSingleNode("RowTitle");
			AddStructureIds(option.RowStructureIds,rowNode);

			XmlNode colNode = node.SelectSingleNode("ColTitle");			
			AddStructureIds(option.ColStructureIds,colNode);

			return option;
		}

		/// <summary>
		/// Adds one id per child of the title node in document order: the element name, or
		/// "Archive." plus its Key for Archive elements, matching the Id AnalysisArchive gives each
		/// archive structure.
		/// </summary>
		private void AddStructureIds(ArrayList structureIds,XmlNode titleNode)
		{
			foreach (XmlNode structureNode in titleNode.ChildNodes)
			{
				string parent_key = structureNode.Name;
				if (structureNode.Name == "Archive")
				{
					parent_key = "Archive." + structureNode.Attributes["Key"].Value;
				}
				structureIds.Add(parent_key);
			}
		}

		#region 建立itemGroup

		/// <summary>
		/// Creates one ItemGroup per Item/Group element anywhere under StyleOption, in document
		/// order, paired with the Constitute/ItemGroup node of the same name; a name with no such
		/// node leaves ItemGroupNode null.
		/// </summary>
		private ArrayList GetItemGroups()
		{
			ArrayList itemGroups = new ArrayList();

			XmlNode styleOptionNode = docStyle.DocumentElement.SelectSingleNode("StyleOption");
			XmlNodeList nodes = styleOptionNode.SelectNodes(".//Item/Group");
			foreach (XmlNode node in nodes)
			{
				string name = node.InnerText;
				XmlNode structureNode = docStyle.DocumentElement.SelectSingleNode("Constitute/ItemGroup[@Name='"+name+"']");
				ItemGroup itemGroup = new ItemGroup(loginData);
				itemGroup.Name = name;
				itemGroup.ItemGroupNode = structureNode;

				itemGroups.Add(itemGroup);
			}
			return itemGroups;
		}

		#endregion

		#region 分析档案

		#region 从xml中分析出结构
		//分析档案
		private void AnalysisArchive()
		{
			// Builds one ArchiveStructure per ArchiveContent node, in order, each with one detail
			// per data row: column 0 is the code, column 1 the name, the rest extra values. It
			// then computes the combinations of all archives' details and deletes those listed
			// under DelCombinations.
			archiveStructures = new ArrayList();
			caliberContents = new ArchiveContentCollection(); //档案口径
			XmlNode archiveContentsNode = docStyle.SelectSingleNode("Form/Constitute/ArchiveContents");             //档案口径节点列表
			XmlNodeList archiveContentNodes = archiveContentsNode.SelectNodes("ArchiveContent");
			// Starts at -1 so the first structure gets Order 0.
			int index = -1;
			foreach (XmlNode archiveContentNode in archiveContentNodes)
			{
				index ++;
				
				ArchiveContent archiveContent = new ArchiveContent();
				archiveContent.ReadXml(archiveContentNode);
				caliberContents.Add(archiveContent);

				#region 横纵向结构节点

				//显示在表格中的档案结构
				ArchiveStructure archiveStructure = new ArchiveStructure();
				archiveStructure.Key = archiveContent.Archive.Key;
				archiveStructure.Order = index;

				//区分报表以及其他，个标识不一样
				archiveStructure.Id = "Archive." + archiveStructure.Key;

				archiveStructure.Name = archiveContent.Archive.Name;
				archiveStructure.Columns = archiveContent.Archive.Columns;
				archiveStructures.Add(archiveStructure);

				//添加档案值列(不反编,标识不显示)
				archiveStructure.ColumnData = archiveContent.ColumnData;

				// Details are built before the virtual column is removed below, so each detail
				// still keeps that column's values.
				foreach (DataRow dr in archiveStructure.ColumnData.Rows)
				{
					StructureDetail detail = new StructureDetail();
					detail.Code = dr[0].ToString();
					detail.Name = dr[1].ToString();

					int columnCount = archiveStructure.ColumnData.Columns.Count;
					for (int i=2;i<columnCount;i++)
					{
						detail.AddColumnValue(dr[i].ToString());
					}
					archiveStructure.Details.Add(detail);
				}

				#region//删除值列(不反编,标识不显示)
				// Only the first virtual column is removed; the break ends the loop right after
				// the collection is changed.
				foreach (ArchiveColumn column in archiveStructure.Columns)
				{
					if (column.Type == ColumnType.Virtual)
					{
						archiveStructure.ColumnData.Columns.Remove(column.ColumnName);
						archiveStructure.Columns.Remove(column.ColumnCode);
						break;
					}
				}
				#endregion

				#endregion
			}

			// With no archive nodes, caliberCombinations is never computed and stays null.
			if (archiveContentNodes.Count > 0)
			{
				ComputeCaliberCombinations();

				// Keys each combination row by its column values joined with an apostrophe, the
				// trailing one trimmed; e.g. codes 01 and A give 01'A. Two equal keys make
				// Hashtable.Add throw.
				Hashtable htCaliberCombinations = new Hashtable();
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				foreach (DataRow dr in caliberCombinations.Rows)
				{
					sb.Remove(0,sb.Length);
					for (int i=0;i<dr.Table.Columns.Count;i++)
					{
						sb.Append(dr[i].ToString()).Append("'");
					}
					sb.Remove(sb.Length-1,1);
					htCaliberCombinations.Add(sb.ToString(),dr);
				}

				//通过占位的方式来设置拖的方式删除组合
				//注意:拖拽要放在最后一步,不然这一步设置的拖拽可能会被取消
				XmlNodeList delNodes = archiveContentsNode.SelectNodes("DelCombinations/Row");                          //删除的子目组合
				// Each deleted combination is rebuilt as the same key from its children's Code
				// attributes, so their order must follow the archive order; keys not found are
				// skipped.
				foreach (XmlNode styleNode in delNodes)
				{
					sb.Remove(0,sb.Length);
					foreach (XmlNode codeNode in styleNode.ChildNodes)
					{
						sb.Append(codeNode.Attributes["Code"].Value).Append("'");
					}
					sb.Remove(sb.Length-1,1);
					DataRow dr = (DataRow)htCaliberCombinations[sb.ToString()];
					if (dr != null)
					{
						// Rows are only marked deleted here; AcceptChanges then drops them from
						// the table.
						dr.Delete();
					}
				}
				caliberCombinations.AcceptChanges();
			}
		}

		#endregion

		#region 计算口径组合
		/// <summary>
		/// Turns each structure's details into a table named by the archive's Key, in archive
		/// order, and passes the list to DkjAlgorithm.Compute to produce caliberCombinations.
		/// </summary>
		private void ComputeCaliberCombinations()
		{
			ArrayList dts = new ArrayList();

			foreach (ArchiveStructure structure in archiveStructures)
			{
				dts.Add(structure.Details.ToDataTable(structure.Key));
			}

			caliberCombinations = DkjAlgorithm.Compute(dts);		
		}
		#endregion

		#endregion
	}
}
