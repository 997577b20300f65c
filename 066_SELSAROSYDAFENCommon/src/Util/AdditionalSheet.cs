/*
 * Extends an Excel XML spreadsheet template, held as an XmlDocument, with up to three extra
 * worksheets (investment, sales and internal trade), and builds XML fragments that map data fields
 * to cell addresses on those sheets. AddAdditionalSheets chooses sheets by flag strings. Each
 * Add*Table method first makes sure the extra cell styles exist through AddStyles, then clones the
 * document's first Worksheet, fills it from a fixed template string and grows prototype rows and
 * columns from the firm list and the consolidation item list. GetAdditionalRefXml uses the same
 * flags and the same row and column layout to emit DataSet rows whose values are references such
 * as sheet!b4, and TrimXml strips the DataSet root from them. Flags on the instance keep the
 * styles and each sheet from being appended more than once.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Specialized;
using System.Web.UI;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
	/// <summary>
	/// 报表提交中使用到的额外的报表，投资表、销售表和内部往来表的处理类
	/// </summary>
	public class AdditionalSheet
	{
		/// <summary>
		/// Shared by all three Add*Table methods, so the style nodes are appended to the document
		/// once, whichever sheet is requested first; it stays false if the template has no usable
		/// Style element.
		/// </summary>
		private bool isStylesAdded = false;               //是否已经添加了额外表所要求的样式
		/// <summary>
		/// Each of these three flags turns a repeated request for its sheet into a no-op, so
		/// calling AddAdditionalSheets twice on one instance does not append duplicate worksheets.
		/// </summary>
		private bool isInvestAdded = false;               //是否已经添加了投资表
		private bool isSellAdded = false;                 //是否已经添加了销售表
		private bool isTradeAdded = false;                //是否已经添加了内部往来表

		/// <summary>
		/// The caller's template document, changed in place; AddAdditionalSheets returns this same
		/// object rather than a copy.
		/// </summary>
		private XmlDocument CellDom;
		/// <summary>
		/// Maps a style ID to the inner XML of its Style element; the keys must match the
		/// ss:StyleID values used in the three sheet templates below.
		/// </summary>
		private StringDictionary AllStyles;
		/// <summary>
		/// Read from its "ReportFirmList" table: ReportFirmName labels one data row per firm, and
		/// ReportFirmCode is written into the reference XML.
		/// </summary>
		private ReportFirmListData FirmInfo;
		/// <summary>
		/// Read from its "ConsolidateItem" table: ConsolidateItemName heads one trade column per
		/// item, IsInclude ("Y" or not) picks the impairment-cell style, and ConsolidateItemCode
		/// goes into the reference XML.
		/// </summary>
		private ConsolidateItemData ConsoItemInfo;

		/// <summary>
		/// True once the investment worksheet has been appended to CellDom.
		/// </summary>
		public bool IsInvestAdded
		{
			get
			{
				return this.isInvestAdded;
			}
		}

		/// <summary>
		/// True once the sales worksheet has been appended to CellDom.
		/// </summary>
		public bool IsSellAdded
		{
			get
			{
				return this.isSellAdded;
			}
		}

		/// <summary>
		/// True once the internal trade worksheet has been appended to CellDom.
		/// </summary>
		public bool IsTradeAdded
		{
			get
			{
				return this.isTradeAdded;
			}
		}

		#region 构造器

		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="cell">报表模版.xml文件，以XmlDocument存储的</param>
		/// <param name="firmInfo">单位信息集合</param>
		/// <param name="consoitemInfo">合并项目信息集合</param>
		public AdditionalSheet(XmlDocument cell,ReportFirmListData firmInfo,ConsolidateItemData consoitemInfo)
		{
			// The document is kept by reference, so every sheet added later changes the caller's
			// XmlDocument.
			this.CellDom = cell;
			FirmInfo = firmInfo;
			ConsoItemInfo = consoitemInfo;

			#region 初始化所有样式
			// Only the style bodies are built here; AddStyles later wraps each one in a cloned
			// Style element whose first attribute is set to the key.
			AllStyles = new StringDictionary();

			// Used by the merged title cell on the first row of each sheet.
			AllStyles.Add("topcenter","<Alignment ss:Horizontal=\"Center\" ss:Vertical=\"Bottom\"/>"
							+"   <Borders/>"
							+"   <Interior ss:Color=\"#FFFFFF\" ss:Pattern=\"Solid\"/>"
							+"   <NumberFormat/>"
							+"   <Protection ss:Protected=\"0\"/>");

			// Used on the company-name row; its grey bottom border separates that row from the
			// header.
			AllStyles.Add("topleft","<Alignment ss:Vertical=\"Bottom\"/>"
							+"   <Borders>"
							+"    <Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"2\""
							+"     ss:Color=\"#808080\"/>"
							+"   </Borders>"
							+"   <Interior ss:Color=\"#FFFFFF\" ss:Pattern=\"Solid\"/>"
							+"   <NumberFormat/>"
							+"   <Protection ss:Protected=\"0\"/>");

			// Same as topleft but right-aligned, used for the unit cell at the right end of the
			// company-name row.
			AllStyles.Add("topright","<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>"
							+"   <Borders>"
							+"    <Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"2\""
							+"     ss:Color=\"#808080\"/>"
							+"   </Borders>"
							+"   <Interior ss:Color=\"#FFFFFF\" ss:Pattern=\"Solid\"/>"
							+"   <NumberFormat/>"
							+"   <Protection ss:Protected=\"0\"/>");
	
			// Left-most header cell; shaded and with a heavier top border, matching
			// firstrownormal, which adds a left border.
			AllStyles.Add("firstrowleft","<Alignment ss:Vertical=\"Bottom\"/>"
							+"   <Borders>"
							+"    <Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"2\""
							+"     ss:Color=\"#808080\"/>"
							+"   </Borders>"
							+"   <Interior ss:Color=\"#CCCCFF\" ss:Pattern=\"Solid\"/>"
							+"   <NumberFormat/>"
							+"   <Protection ss:Protected=\"0\"/>");
					
			// Header cells after the first column.
			AllStyles.Add("firstrownormal","<Alignment ss:Vertical=\"Bottom\"/>"
							+"   <Borders>"
							+"    <Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"2\""
							+"     ss:Color=\"#808080\"/>"
							+"   </Borders>"
							+"   <Interior ss:Color=\"#CCCCFF\" ss:Pattern=\"Solid\"/>"
							+"   <NumberFormat/>"
							+"   <Protection ss:Protected=\"0\"/>");
					
			// Left column of the data rows that holds the firm name or a row label.
			AllStyles.Add("blueleft","<Alignment ss:Vertical=\"Bottom\"/>"
							+"   <Borders>"
							+"    <Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"   </Borders>"
							+"   <Interior ss:Color=\"#CCCCFF\" ss:Pattern=\"Solid\"/>"
							+"   <NumberFormat/>"
							+"   <Protection ss:Protected=\"0\"/>");
					
			// Shaded right-aligned cell; the trade sheet also assigns it to impairment cells of
			// items whose IsInclude is not "Y", marking them as not to be filled.
			AllStyles.Add("bluenormal","<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>"
							+"   <Borders>"
							+"    <Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"   </Borders>"
							+"   <Interior ss:Color=\"#CCCCFF\" ss:Pattern=\"Solid\"/>"
							+"   <NumberFormat/>"
							+"   <Protection ss:Protected=\"0\"/>");
					
			// Input cell for amounts, shown with two decimals.
			AllStyles.Add("whitenormal","<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>"
							+"   <Borders>"
							+"    <Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"   </Borders>"
							+"   <Interior/>"
							+"   <NumberFormat ss:Format=\"0.00_ \"/>"
							+"   <Protection ss:Protected=\"0\"/>");
					
			// Input cell for ratios; shown as a percent, so a value of 0.25 displays as 25%, which
			// matches the 0 to 1 validation limits in the templates.
			AllStyles.Add("whitenormalpercent","<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>"
							+"   <Borders>"
							+"    <Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"    <Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>"
							+"   </Borders>"
							+"   <Interior/> "
							+"   <NumberFormat ss:Format=\"Percent\"/>"
							+"   <Protection ss:Protected=\"0\"/>");
			#endregion

		}
		#endregion

		#region 处理投资表的方法

/// <summary>
/// Template for the investment sheet: title row, company/unit row, header row and one prototype
/// data row that AddInvestTable replaces with one row per firm. The ExpandedRowCount and the
/// DataValidation Range given here are overwritten once the firm count is known. The ss prefix is
/// used but not declared in this string.
/// </summary>
private const String investInner="<Table ss:ExpandedColumnCount=\"5\" ss:ExpandedRowCount=\"4\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"14.25\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\">"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"64.5\" />"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"80.25\" />"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"74.25\" />"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"84\" />"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"84\" />"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"24\">"
		+"<Cell ss:MergeAcross=\"3\" ss:StyleID=\"topcenter\"><Data ss:Type=\"String\">投资表</Data></Cell>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"topleft\"><Data ss:Type=\"String\">公司名称：</Data></Cell>"
		+"<Cell ss:StyleID=\"topleft\" />"
		+"<Cell ss:StyleID=\"topleft\" />"
		+"<Cell ss:StyleID=\"topright\" />"
		+"<Cell ss:StyleID=\"topright\"><Data ss:Type=\"String\">单位：元</Data></Cell>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"firstrowleft\"><Data ss:Type=\"String\">对方公司</Data></Cell>"
		+"<Cell ss:StyleID=\"firstrownormal\"><Data ss:Type=\"String\">直接持股比例(%)</Data></Cell>"
		+"<Cell ss:StyleID=\"firstrownormal\"><Data ss:Type=\"String\">长期投资帐面值</Data></Cell>"
		+"<Cell ss:StyleID=\"firstrownormal\"><Data ss:Type=\"String\">长期投资减值准备</Data></Cell>"
		+"<Cell ss:StyleID=\"firstrownormal\"><Data ss:Type=\"String\">投资收益</Data></Cell>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"blueleft\"><Data ss:Type=\"String\">firmname</Data></Cell>"
		+"<Cell ss:StyleID=\"whitenormalpercent\" />"
		+"<Cell ss:StyleID=\"whitenormal\" />"
		+"<Cell ss:StyleID=\"whitenormal\" />"
		+"<Cell ss:StyleID=\"whitenormal\" />"
		+"</Row>"
		+"</Table>"
		+"<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">"
		+"<PageSetup>"
		+"<Header x:Margin=\"0.51180999999999988\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" />"
		+"<Footer x:Margin=\"0.51180999999999988\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" />"
		+"<PageMargins x:Bottom=\"0.98424999999999996\" x:Left=\"0.74802999999999997\" x:Right=\"0.74802999999999997\" x:Top=\"0.98424999999999996\""
		+" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" />"
		+"</PageSetup>"
		+"<Unsynced />"
		+"<ApplyAutomaticOutlineStyles />"
		+"<NoSummaryRowsBelowDetail />"
		+"<NoSummaryColumnsRightDetail />"
		+"<Print>"
		+"<PrintErrors>Blank</PrintErrors>"
		+"<ValidPrinterInfo />"
		+"<PaperSizeIndex>9</PaperSizeIndex>"
		+"<HorizontalResolution>600</HorizontalResolution>"
		+"<VerticalResolution>600</VerticalResolution>"
		+"<Gridlines />"
		+"</Print>"
		+"<PageBreakZoom>60</PageBreakZoom>"
		+"<Panes>"
		+"<Pane>"
		+"<Number>3</Number>"
		+"<ActiveRow>0</ActiveRow>"
		+"<ActiveCol>0</ActiveCol>"
		+"</Pane>"
		+"</Panes>"
		+"<ProtectObjects>False</ProtectObjects>"
		+"<ProtectScenarios>False</ProtectScenarios>"
		+"</WorksheetOptions>"
		+"<DataValidation xmlns=\"urn:schemas-microsoft-com:office:excel\">"
	    +"<Range>R4C2:R6C2</Range>"
		+"<Type>Decimal</Type>"
		+"<Min>1E-5</Min>"
		+"<Max>1</Max>"
		+"<ErrorMessage>投资表中直接持股比例只能填入大于0且小于等于1的数值或为空</ErrorMessage>"
		+"</DataValidation>";

		/// <summary>
		/// 产生投资表的XML字符串，并添加到报表模版中
		/// </summary>
		private void AddInvestTable()
		{
			//如果已经添加了投资表就不再添加
			if (isInvestAdded)
				return ;
			//如果还没有添加过样式
			if (!isStylesAdded)
			{
				// The int result is ignored; success is read from isStylesAdded, and if no styles
				// could be added the sheet is not appended at all.
				AddStyles();
				if (!isStylesAdded)
				{
					isInvestAdded = false;
					return;
				}
			}

			// Each firm row here becomes one data row of the sheet, in table order.
			DataRowCollection al = FirmInfo.Tables["ReportFirmList"].Rows;

			// Cloning the first existing worksheet copies its element name, namespace and
			// attributes, so the new sheet matches the template's own worksheets; only ss:Name is
			// changed.
			XmlNodeList allWorksheets = CellDom.GetElementsByTagName("Worksheet");
			XmlElement cloneWorksheet = (XmlElement)allWorksheets[0].Clone();
			cloneWorksheet.Attributes["ss:Name"].InnerText = "投资表";
			// The clone is placed in the document before its InnerXml is set, so the prefixes the
			// template uses but does not declare are resolved from the declarations in scope
			// around it.
			CellDom.DocumentElement.AppendChild(cloneWorksheet);
			// Replaces everything the clone copied from the first worksheet with the fixed
			// investment template.
			cloneWorksheet.InnerXml = investInner;

			//设置表格大小
			cloneWorksheet.FirstChild.Attributes["ss:ExpandedRowCount"].InnerText = (al.Count+3).ToString();

			//多行情况下，添加行
			XmlNode rowClone = cloneWorksheet.FirstChild.LastChild.Clone();
			// The last child of the Table is the prototype firm row; it is taken out and cloned
			// once per firm. With two firms the sheet gets rows 4 and 5 for data, matching
			// ExpandedRowCount 2+3=5; with no firms only the three heading rows remain.
			cloneWorksheet.FirstChild.RemoveChild(cloneWorksheet.FirstChild.LastChild);
			// Only the first cell's Data text is changed per firm; the styled empty input cells
			// are kept from the prototype.
			XmlNode cloneRow;
			for (int i=0;i<al.Count;i++)
			{
				cloneRow = rowClone.Clone();
				cloneRow.FirstChild.FirstChild.InnerText = al[i]["ReportFirmName"].ToString();
				cloneWorksheet.FirstChild.AppendChild(cloneRow);
			}

			//设置值域
			cloneWorksheet.GetElementsByTagName("DataValidation")[0].FirstChild.InnerText = "R4C2:R"+(3+al.Count)+"C2";
			// Set only after the whole sheet is built, so a failure in AddStyles leaves the flag
			// false.
			isInvestAdded = true;
		}

		#endregion

		#region 处理销售表的方法
/// <summary>
/// Template for the sales sheet, laid out like the investment one but with four columns; the
/// margin-rate column uses the percent style and is the one that is validated. This string declares
/// its own ss and default namespaces.
/// </summary>
private const string sellInner="<Table ss:ExpandedColumnCount=\"4\" ss:ExpandedRowCount=\"4\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"14.25\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\">"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"64.5\" />"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"84\" />"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"109.5\" />"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"123\" />"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"24\">"
		+"<Cell ss:MergeAcross=\"3\" ss:StyleID=\"topcenter\"><Data ss:Type=\"String\">销售表</Data></Cell>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"topleft\"><Data ss:Type=\"String\">公司名称：</Data></Cell>"
		+"<Cell ss:StyleID=\"topleft\" />"
		+"<Cell ss:StyleID=\"topleft\" />"
		+"<Cell ss:StyleID=\"topright\"><Data ss:Type=\"String\">单位：元</Data></Cell>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"firstrowleft\"><Data ss:Type=\"String\">对方公司</Data></Cell>"
		+"<Cell ss:StyleID=\"firstrownormal\"><Data ss:Type=\"String\">本期内部销售收入</Data></Cell>"
		+"<Cell ss:StyleID=\"firstrownormal\"><Data ss:Type=\"String\">综合内部销售毛利率(%)</Data></Cell>"
		+"<Cell ss:StyleID=\"firstrownormal\"><Data ss:Type=\"String\">期末未对外销售的内部存货</Data></Cell>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"blueleft\"><Data ss:Type=\"String\">firmname</Data></Cell>"
		+"<Cell ss:StyleID=\"whitenormal\" />"
		+"<Cell ss:StyleID=\"whitenormalpercent\" />"
		+"<Cell ss:StyleID=\"whitenormal\" />"
		+"</Row>"
		+"</Table>"
		+"<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">"
		+ "<PageSetup>"
		+ "<Header x:Margin=\"0.51180999999999988\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" />"
		+ "<Footer x:Margin=\"0.51180999999999988\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" />"
		+ "<PageMargins x:Bottom=\"0.98424999999999996\" x:Left=\"0.74802999999999997\" x:Right=\"0.74802999999999997\" x:Top=\"0.98424999999999996\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" />"
		+ "</PageSetup>"
		+ "<Unsynced />"
		+ "<ApplyAutomaticOutlineStyles />"
		+ "<NoSummaryRowsBelowDetail />"
		+ "<NoSummaryColumnsRightDetail />"
		+ "<Print>"
		+ "<PrintErrors>Blank</PrintErrors>"
		+ "<ValidPrinterInfo />"
		+ "<PaperSizeIndex>9</PaperSizeIndex>"
		+ "<HorizontalResolution>600</HorizontalResolution>"
		+ "<VerticalResolution>600</VerticalResolution>"
		+ "<Gridlines />"
		+ "</Print>"
		+ "<PageBreakZoom>60</PageBreakZoom>"
		+ "<Panes>"
		+ "<Pane>"
		+ "<Number>3</Number>"
		+ "<ActiveRow>0</ActiveRow>"
		+ "</Pane>"
		+ "</Panes>"
		+ "<ProtectObjects>False</ProtectObjects>"
		+ "<ProtectScenarios>False</ProtectScenarios>"
		+ "</WorksheetOptions>"
		+"<DataValidation xmlns=\"urn:schemas-microsoft-com:office:excel\">"
		+"<Range>R4C3:R6C3</Range>"
		+"<Type>Decimal</Type>"
		+"<Min>-1</Min>"
		+"<Max>1</Max>"
		+"<ErrorMessage>销售表中综合内部销售毛利率只能填入－1到1之间的数值或为空</ErrorMessage>"
		+"</DataValidation>";
		/// <summary>
		/// 产生销售表的XML字符串
		/// </summary>
		private void AddSellTable()
		{
			//如果已经添加了销售表就不再添加
			if (isSellAdded)
				return ;
			//如果还没有添加过样式
			if (!isStylesAdded)
			{
				// As in AddInvestTable, failure shows only through isStylesAdded and stops the
				// sheet from being appended.
				AddStyles();
				if (!isStylesAdded)
				{
					isSellAdded = false;
					return;
				}
			}

			// One sales data row is produced per firm, starting at sheet row 4.
			DataRowCollection al = FirmInfo.Tables["ReportFirmList"].Rows;

			XmlNodeList allWorksheets = CellDom.GetElementsByTagName("Worksheet");
			// The first worksheet is cloned for its element and attributes, renamed, appended, and
			// then has its content replaced.
			XmlElement cloneWorksheet = (XmlElement)allWorksheets[0].Clone();
			cloneWorksheet.Attributes["ss:Name"].InnerText = "销售表";
			CellDom.DocumentElement.AppendChild(cloneWorksheet);
			// Replaces the cloned content with the fixed sales template.
			cloneWorksheet.InnerXml = sellInner;

			//设置表格大小
			cloneWorksheet.FirstChild.Attributes["ss:ExpandedRowCount"].InnerText = (al.Count+3).ToString();

			//多行情况下，添加行
			XmlNode rowClone = cloneWorksheet.FirstChild.LastChild.Clone();
			// The prototype firm row is removed and then copied per firm, as in AddInvestTable.
			cloneWorksheet.FirstChild.RemoveChild(cloneWorksheet.FirstChild.LastChild);
			// Each copy gets only a new firm name in its first cell.
			XmlNode cloneRow;
			// With three firms the data rows are 4 to 6, and the validation below becomes
			// R4C3:R6C3 on the margin-rate column.
			for (int i=0;i<al.Count;i++)
			{
				cloneRow = rowClone.Clone();
				cloneRow.FirstChild.FirstChild.InnerText = al[i]["ReportFirmName"].ToString();
				cloneWorksheet.FirstChild.AppendChild(cloneRow);
			}

			//设置值域
			cloneWorksheet.GetElementsByTagName("DataValidation")[0].FirstChild.InnerText = "R4C3:R"+(3+al.Count)+"C3";
			// Marks the sales sheet as added so later calls skip it.
			isSellAdded = true;
		}
		#endregion

		#region 处理内部往来表的方法
		/// <summary>
		/// Template for the internal trade sheet. Its children are rebuilt by AddTradeTable from
		/// fixed positions: three Column elements at indexes 0 to 2, then title, company/unit,
		/// item-name header, impairment and prototype firm rows at indexes 3 to 7. The last cell of
		/// the header, impairment and firm rows serves as the prototype for each per-item column.
		/// </summary>
		private string tradeInner=
		"<Table ss:ExpandedColumnCount=\"3\" ss:ExpandedRowCount=\"5\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"12\">"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"64.5\"/>"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"75.75\"/>"
		+"<Column ss:AutoFitWidth=\"0\" ss:Width=\"60\"/>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"24.5625\">"
		+"<Cell ss:MergeAcross=\"2\" ss:StyleID=\"topcenter\"><Data ss:Type=\"String\">内部往来表</Data></Cell>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"topleft\"><Data ss:Type=\"String\">公司名称：</Data></Cell>"
		+"<Cell ss:StyleID=\"topleft\"/>"
		+"<Cell ss:StyleID=\"topright\"><Data ss:Type=\"String\">单位：元</Data></Cell>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"firstrowleft\"><Data ss:Type=\"String\">对方公司</Data></Cell>"
		+"<Cell ss:StyleID=\"firstrownormal\"><Data ss:Type=\"String\">科目什么名称</Data></Cell>"
		+"<Cell ss:StyleID=\"firstrownormal\"><Data ss:Type=\"String\">应付账款</Data></Cell>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"blueleft\"><Data ss:Type=\"String\">减值准备(%)</Data></Cell>"
		+"<Cell ss:StyleID=\"whitenormalpercent\"/>"
		+"<Cell ss:StyleID=\"bluenormal\"/>"
		+"</Row>"
		+"<Row ss:AutoFitHeight=\"0\" ss:Height=\"13.5\">"
		+"<Cell ss:StyleID=\"blueleft\"><Data ss:Type=\"String\">firmname</Data></Cell>"
		+"<Cell ss:StyleID=\"whitenormal\"/>"
		+"<Cell ss:StyleID=\"whitenormal\"/>"
		+"</Row>"
		+"</Table>"
		+"<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">"
		+ "<Selected/>"
		+ "<Panes>"
		+ "<Pane>"
		+ "<Number>3</Number>"
		+ "<ActiveRow>12</ActiveRow>"
		+ "<ActiveCol>2</ActiveCol>"
		+ "</Pane>"
		+ "</Panes>"
		+ "<ProtectObjects>False</ProtectObjects>"
		+ "<ProtectScenarios>False</ProtectScenarios>"
		+ "</WorksheetOptions>"
		+"<DataValidation xmlns=\"urn:schemas-microsoft-com:office:excel\">"
		+"<Range>R4C2:R4C4</Range>"
		+"<Type>Decimal</Type>"
		+"<Min>-1</Min>"
		+"<Max>1</Max>"
		+"<ErrorMessage>内部往来表中减值准备只能填入－1到1之间的数值或为空</ErrorMessage>"
		+"</DataValidation>";

		/// <summary>
		/// 处理添加内部往来表到模版中
		/// </summary>
		private void AddTradeTable()
		{
			//如果已经添加了内部往来表就不再添加
			if (isTradeAdded)
				return ;
			//如果还没有添加过样式
			if (!isStylesAdded)
			{
				// Same style precondition as the other two sheets.
				AddStyles();
				if (!isStylesAdded)
				{
					isTradeAdded = false;
					return;
				}
			}

			// Firms give the data rows, starting at row 5 on this sheet.
			DataRowCollection firms = FirmInfo.Tables["ReportFirmList"].Rows;

			// Consolidation items give the data columns, starting at column 2.
			DataRowCollection ritems = ConsoItemInfo.Tables["ConsolidateItem"].Rows;

			XmlNodeList allWorksheets = CellDom.GetElementsByTagName("Worksheet");
			// Cloned from the first worksheet, renamed, appended and refilled, as for the other
			// sheets.
			XmlElement cloneWorksheet = (XmlElement)allWorksheets[0].Clone();
			cloneWorksheet.Attributes["ss:Name"].InnerText = "内部往来表";
			CellDom.DocumentElement.AppendChild(cloneWorksheet);
			// After this line the Table is the clone's first child, which every step below relies
			// on.
			cloneWorksheet.InnerXml = tradeInner;



			//计算内部往来表所要的行列数
			int ru_count = ritems.Count;
			// Four fixed rows (title, company/unit, item names, impairment) plus one per firm;
			// with 3 firms this is 7.
			int rf_count = firms.Count + 4;
			// One label column plus one per item; with 2 items this is 3.
			int rc_count = ru_count + 1;

			//设置表格大小
			cloneWorksheet.FirstChild.Attributes["ss:ExpandedRowCount"].InnerText   = rf_count.ToString();
			// The template's ExpandedColumnCount of 3 is replaced by the computed width.
			cloneWorksheet.FirstChild.Attributes["ss:ExpandedColumnCount"].InnerText= rc_count.ToString();

			//克隆表格节点，其子节点为<Column>和<Row>节点
			XmlNode cloneNodeOfTable = cloneWorksheet.FirstChild.Clone();
			//去除原本表格节点的所有子节点
			cloneWorksheet.FirstChild.RemoveAll();
			//复制第一列
			cloneWorksheet.FirstChild.AppendChild(cloneNodeOfTable.FirstChild.Clone());
			//添加多列各个单元格
			XmlNode cloneColumnCell;
			// The live table is emptied and rebuilt from this snapshot; the snapshot's child
			// indexes are what the ChildNodes[3] to ChildNodes[6] lookups below depend on.
			for (int i=0;i<ru_count;i++)
			{
				// Each item column copies the first Column element and then gets its own width.
				cloneColumnCell = cloneNodeOfTable.FirstChild.Clone();
				cloneWorksheet.FirstChild.AppendChild(cloneColumnCell);
				//设置宽度
				int length = ritems[i]["ConsolidateItemName"].ToString().Length;
				// Width is 12 per character of the item name, so a four-character name gives 48.
				string width = (length*12).ToString();
				// The width set on this copy does not affect the first column, which keeps the
				// template width.
				cloneColumnCell.Attributes["ss:Width"].InnerText = width;
			}
			//复制标题这一行
			XmlNode rtllClone = cloneNodeOfTable.ChildNodes[3].Clone();
			// Merges the title across every column: with 2 items rc_count is 3 and MergeAcross
			// becomes 2.
			rtllClone.FirstChild.Attributes["ss:MergeAcross"].InnerText = (rc_count - 1).ToString();
			cloneWorksheet.FirstChild.AppendChild(rtllClone);

			//复制‘公司名称|单位'这一行
			XmlNode ritemCodeClone = cloneNodeOfTable.ChildNodes[4].Clone();
			// The blank middle cell is kept as a prototype and removed, leaving the company label
			// and unit cells.
			XmlNode lableClone = ritemCodeClone.ChildNodes[1].Clone();
			ritemCodeClone.RemoveChild(ritemCodeClone.ChildNodes[1]);
			//添加中间的单元格
			for (int i=2;i<rc_count;i++)
			{
				// Inserts rc_count-2 blanks before the unit cell, so the row again has rc_count
				// cells and the unit stays in the last column; with 2 items one blank is inserted.
				ritemCodeClone.InsertBefore(lableClone.Clone(), ritemCodeClone.LastChild);
			}
			cloneWorksheet.FirstChild.AppendChild(ritemCodeClone);

			//复制‘内部往来科目名称’这一行
			XmlNode ritemNameClone = cloneNodeOfTable.ChildNodes[5].Clone();
			// The last header cell is the prototype for item-name cells; removing the last two
			// cells leaves only the firm-column label in the first cell.
			XmlNode itemCloneCellItemName = ritemNameClone.LastChild.Clone();
			for(int i=0;i<2;i++)
			 ritemNameClone.RemoveChild(ritemNameClone.LastChild);
			for (int i=0;i<ru_count;i++)
			{
				XmlNode itemCloneX = itemCloneCellItemName.Clone();
				// Header cell j shows the name of item j, so column 2+j belongs to item j, the
				// same order GetTradeRefXml uses.
				itemCloneX.FirstChild.InnerText = ritems[i]["ConsolidateItemName"].ToString();
				ritemNameClone.AppendChild(itemCloneX);
			}
			cloneWorksheet.FirstChild.AppendChild(ritemNameClone);

			//复制‘减值准备'这一行，按内部往来科目是否参与合并设置样式
			XmlNode ritemIsIncludeClone = cloneNodeOfTable.ChildNodes[6].Clone();
			// The impairment row is rebuilt the same way: keep the label cell and append one cell
			// per item.
			itemCloneCellItemName = ritemIsIncludeClone.LastChild.Clone();
			for(int i=0;i<2;i++)
			 ritemIsIncludeClone.RemoveChild(ritemIsIncludeClone.LastChild);
			for (int i=0;i<ru_count;i++)
			{
				XmlNode itemCloneX = itemCloneCellItemName.Clone();
				string IsInclude = ritems[i]["IsInclude"].ToString();
				// Only an exact "Y" gives the percent input style; any other value, including an
				// empty one, gives the shaded style.
				if (IsInclude == "Y")
				{
					itemCloneX.Attributes["ss:StyleID"].InnerText = "whitenormalpercent";
				}
				else
				{
					itemCloneX.Attributes["ss:StyleID"].InnerText = "bluenormal";
				}
				ritemIsIncludeClone.AppendChild(itemCloneX);
			}
			cloneWorksheet.FirstChild.AppendChild(ritemIsIncludeClone);

			//复制‘对方公司名称’这一行
			XmlNode firmRowClone = cloneNodeOfTable.LastChild;
			itemCloneCellItemName = firmRowClone.LastChild.Clone();
			// Removes the template's two value cells and appends ru_count new ones, so each firm
			// row has exactly rc_count cells.
			for(int i=0;i<2;i++)
				firmRowClone.RemoveChild(firmRowClone.LastChild);
			for (int i=0;i<ru_count;i++)
			{
				firmRowClone.AppendChild(itemCloneCellItemName.Clone());
			}

			// Each firm's copy differs only in the name in its first cell; with 3 firms they land
			// on rows 5 to 7.
			for (int i=0;i<firms.Count;i++)
			{
				XmlNode rowClone = firmRowClone.Clone();
				rowClone.FirstChild.FirstChild.InnerText = firms[i]["ReportFirmName"].ToString();
				cloneWorksheet.FirstChild.AppendChild(rowClone);
			}

			// Validation covers the impairment row only: with 2 items it becomes R4C2:R4C3.
			cloneWorksheet.GetElementsByTagName("DataValidation")[0].FirstChild.InnerText = "R4C2:R4C"+rc_count;
			isTradeAdded = true;
		}
		#endregion

		#region 添加新的样式、并添加额外表到报表模版xml中
		/// <summary>
		/// Adds every AllStyles entry to the document's first Styles element by cloning an existing
		/// Style element, setting its first attribute to the key and replacing its content. Returns
		/// 0 on success or when already done, and -1 when the Styles element has no child to clone.
		/// </summary>
		private int AddStyles()
		{
			if (isStylesAdded)
				return 0;

			//将所有的样式，添加到family=excel的格式中
			XmlNodeList styleNodes = CellDom.GetElementsByTagName("Styles");
			// With two or more existing styles the second is cloned; with exactly one the first is
			// cloned. Either way only the element shell is reused, since InnerXml is replaced.
			if (styleNodes[0].ChildNodes.Count >= 2)
			{	
				foreach (object stylekey in this.AllStyles.Keys)
				{
					string style = (string)stylekey;

					XmlNode cloneStyleNode = styleNodes[0].ChildNodes[1].Clone();
					// The first attribute of the clone is assumed to be its ID and is overwritten
					// with the key.
					cloneStyleNode.Attributes[0].InnerText = style;
					styleNodes[0].AppendChild(cloneStyleNode);
					// The clone is appended before InnerXml is set, so the ss prefix in the style
					// body resolves from the document.
					cloneStyleNode.InnerXml = AllStyles[style];
				}

				isStylesAdded = true;
				return 0;
			}
			else if (styleNodes[0].ChildNodes.Count == 1)
			{
				foreach (object stylekey in this.AllStyles.Keys)
				{
					string style = (string)stylekey;

					XmlNode cloneStyleNode = styleNodes[0].ChildNodes[0].Clone();
					cloneStyleNode.Attributes[0].InnerText = style;
					styleNodes[0].AppendChild(cloneStyleNode);
					cloneStyleNode.InnerXml = AllStyles[style];
				}

				isStylesAdded = true;
				return 0;
			}
			else
			{
				// Leaves the flag false so each Add*Table method gives up without appending its
				// sheet.
				isStylesAdded = false;
				return -1;
			}
		}
		#endregion

		#region 产生额外表的RefXml的方法


		/// <summary>
		/// 产生投资表Ref映射XML
		/// </summary>
		private string GetInvestRefXml()
		{
			// The DataSet has no name of its own, so its XML root carries the default name that
			// TrimXml strips.
			DataSet ds = new DataSet();
			// The table name becomes the element name of every row in the fragment, and the column
			// names become its child elements.
			DataTable dtAdd = ds.Tables.Add("Invest");
			dtAdd.Columns.Add("OtherFirmCode");
			dtAdd.Columns.Add("OtherFirmName");
			dtAdd.Columns.Add("InvestShare");
			dtAdd.Columns.Add("InvestValue");
			dtAdd.Columns.Add("InvestDevalueArranged");
			dtAdd.Columns.Add("InvestmentIncome");

			

			DataRowCollection firmRow = FirmInfo.Tables["ReportFirmList"].Rows;

			#region 当行项目
			// Firm i maps to sheet row 4+i, the row AddInvestTable gives that firm. For i=0 the
			// share cell is 投资表!b4 and the income cell is 投资表!e4.
			for (int i=0;i<firmRow.Count;i++)
			{
				string InvestShareRef = "投资表!b" + (4+i).ToString();
				string InvestValueRef = "投资表!c" + (4+i).ToString();
				string InvestDevalueArrangedRef = "投资表!d" + (4+i).ToString();
				string InvestmentIncomeRef = "投资表!e" + (4+i).ToString();

				dtAdd.Rows.Add(new string[] 
					{firmRow[i]["ReportFirmCode"].ToString(),
					 firmRow[i]["ReportFirmName"].ToString(),
					 InvestShareRef,
					 InvestValueRef,
					 InvestDevalueArrangedRef,
					 InvestmentIncomeRef});	
			}
			#endregion

			// With no firms the DataSet XML has no rows and TrimXml returns an empty string.
			return TrimXml(ds.GetXml());
		}

		/// <summary>
		/// 产生销售Ref映射XML
		/// </summary>
		private string GetSellRefXml()
		{
			DataSet ds = new DataSet();
			// One Sell row per firm, with column names used as element names.
			DataTable dtAdd = ds.Tables.Add("Sell");
			dtAdd.Columns.Add("OtherFirmCode");
			dtAdd.Columns.Add("OtherFirmName");
			dtAdd.Columns.Add("SellIncome");
			dtAdd.Columns.Add("SellGrossProfitsRate");
			dtAdd.Columns.Add("SellInnerStock");

			

			DataRowCollection firmRow = FirmInfo.Tables["ReportFirmList"].Rows;

			#region 当行项目
			// Firm i maps to row 4+i on the sales sheet: columns b, c and d hold income, margin
			// rate and unsold internal stock, as in the sales template's header row.
			for (int i=0;i<firmRow.Count;i++)
			{
				string SellIncomeRef = "销售表!b" + (4+i).ToString();
				string SellGrossProfitsRateRef = "销售表!c" + (4+i).ToString();
				string SellInnerStockRef = "销售表!d" + (4+i).ToString();

				dtAdd.Rows.Add(new string[] 
					{firmRow[i]["ReportFirmCode"].ToString(),
					 firmRow[i]["ReportFirmName"].ToString(),
					 SellIncomeRef,
					 SellGrossProfitsRateRef,
					 SellInnerStockRef});	
			}
			#endregion

			// Strips the DataSet root so the rows can be joined with the other fragments.
			return TrimXml(ds.GetXml());
		}

		/// <summary>
		/// 产生内部往来表Ref映射XML
		/// </summary>
		private string GetTradeRefXml()
		{
			DataSet ds = new DataSet();
			// One Trade row per pair of firm and item, identified by firm code and item code.
			DataTable dtAdd = ds.Tables.Add("Trade");
			dtAdd.Columns.Add("OtherFirmCode");
			dtAdd.Columns.Add("OtherFirmName");
			dtAdd.Columns.Add("ItemCode");
			dtAdd.Columns.Add("TradeValue");

			DataRowCollection firmRow = FirmInfo.Tables["ReportFirmList"].Rows;
			DataRowCollection itemRow = ConsoItemInfo.Tables["ConsolidateItem"].Rows;
			
			// Firms are the outer loop, so rows are grouped by firm and, within a firm, follow
			// item order.
			for (int i=0;i<firmRow.Count;i++)
			{
				for (int j=0;j<itemRow.Count;j++)
				{
					// Item j maps to the column letter with code j+98, so j=0 gives b and j=2
					// gives d; firm i maps to row 5+i. For instance firm 0 with item 1 is
					// 内部往来表!c5.
					string ValueRef = "内部往来表!" + ((char)(j+98)).ToString() + (5+i).ToString();

					dtAdd.Rows.Add(new string[] 
						{firmRow[i]["ReportFirmCode"].ToString(),
						 firmRow[i]["ReportFirmName"].ToString(),
						 itemRow[j]["ConsolidateItemCode"].ToString(),
						 ValueRef});	
				}
			}
			return TrimXml(ds.GetXml());
		}

		/// <summary>
		/// 产生内部往来表中减值准备的Ref映射XML
		/// </summary>
		private string GetReadyRateRefXml()
		{
			// One ReadyRate row per included item, pointing to its impairment cell on row 4.
			DataSet ds = new DataSet();
			DataTable dtAdd = ds.Tables.Add("ReadyRate");
			dtAdd.Columns.Add("ItemCode");
			dtAdd.Columns.Add("ReadyRateValue");

			DataRowCollection itemRow = ConsoItemInfo.Tables["ConsolidateItem"].Rows;
			for (int j=0;j<itemRow.Count;j++)
			{
				// Only items whose IsInclude is exactly "Y" get a reference, matching the cells
				// that AddTradeTable styles as inputs.
				if (itemRow[j]["IsInclude"].ToString() == "Y")
				{
	
					// The letter still comes from the item's index j, so skipped items leave gaps:
					// with IsInclude values Y, N, Y the references are b4 and d4.
					string ValueRef = "内部往来表!" + ((char)(j+98)).ToString() + "4";

					dtAdd.Rows.Add(new string[] 
						{itemRow[j]["ConsolidateItemCode"].ToString(),
						 ValueRef});	
				}
			}
			return TrimXml(ds.GetXml());
		}
		#endregion
		#region 处理修剪产生的映射XML字符串
		/// <summary>
		/// 去除掉DataSet.GetXml()所产生字符串开头和结尾的DataSet根节点标记，只保留其中的数据行
		/// </summary>
		private String TrimXml(String str)
		{
			// The offsets assume the root wrapper of a DataSet with its default name: 14
			// characters are dropped at the start and 13 at the end (27 in total). Any string
			// shorter than 28 characters, such as the self-closing root of a DataSet with no rows,
			// gives an empty string.
			if (str.Length < 28)
				return "";
			else
				return str.Substring(14,str.Length-27);
		}
		#endregion

		
		#region 调用方法

		/// <summary>
		/// 处理添加，各个可以添加的额外表。投资表、销售表、内部往来表
		/// </summary>
		public XmlDocument AddAdditionalSheets(string invest,string sell,string trade)
		{
			// Each flag is compared without regard to case against a fixed word; any other value
			// skips that sheet. Sheets are appended in the order investment, sales, trade.
			if (invest.ToLower() == "invest")
				AddInvestTable();
			if (sell.ToLower() == "sell")
				AddSellTable();
			if (trade.ToLower() == "trade")
				AddTradeTable();
			// Returns the same document passed to the constructor, now changed in place.
			return CellDom;
		}

		/// <summary>
		/// 产生额外表的Ref字符串，如果没有要求添加额外表，那么输出的字符串为空
		/// </summary>
		public string GetAdditionalRefXml(string invest,string sell,string trade)
		{
			// Builds the fragments from the flags alone, whether or not the matching sheets were
			// added, so callers should pass the same flags to both public methods.
			string addRefXml = "";
			if (invest.ToLower() == "invest")
				addRefXml += GetInvestRefXml();
			if (sell.ToLower() == "sell")
				addRefXml += GetSellRefXml();
			if (trade.ToLower() == "trade")
			{
				// The trade sheet needs two fragments: per-firm item values and per-item
				// impairment rates.
				addRefXml += GetTradeRefXml();
				addRefXml += GetReadyRateRefXml();
			}
			// Concatenated rows of the requested tables with no enclosing root; empty when no flag
			// matches.
			return addRefXml;
		}
		

		
		#endregion

	}
}
