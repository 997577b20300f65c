/*
 * Drives one survey report through Excel automation. The template is opened, TemplateReader turns
 * it into templates, the Render is bound to the first two sheets and fills them from the
 * DataSource, and the workbook is saved if asked before Excel is shown.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	public partial class Render
	{
		/// <summary>
		/// 生成调查分析报表：用 Excel 打开报表模板（安装目录 crm 下的 SurveyRptDisplay.xls，或 templatePath 指定的），
		/// 读入模板区域，把数据源渲染到第一张（主表）和第二张（明细）工作表，然后显示 Excel；
		/// outputFile 不为空时另存为该文件。
		/// </summary>
		public static void MakeReport(string templatePath, string outputFile, bool isDetail, DataSource source)
		{
			Render render = new Render();
			// A null or empty path falls back to SurveyRptDisplay.xls appended straight to what
			// GetSysPath returns.
			if (templatePath == null || templatePath.Length == 0)
			{
				templatePath = render.GetSysPath() + "SurveyRptDisplay.xls";
			}
			Excel.ApplicationClass app = new Excel.ApplicationClass();
			app.WorkbookBeforeClose += new Excel.AppEvents_WorkbookBeforeCloseEventHandler(app_WorkbookBeforeClose);
			Excel.Workbook book = app.Workbooks.Open(templatePath);
			TemplateCollection templates = new TemplateReader().GenerateTemplateCollection(book);
			// Excel indexes sheets from 1, so these are the first and second sheets, and the
			// template needs at least two.
			render.InitRender((Excel.Worksheet)book.Worksheets[1], (Excel.Worksheet)book.Worksheets[2], isDetail);
			render.Rend(templates, source);
			if (outputFile != null && outputFile.Length > 0)
			{
				book.SaveAs(outputFile);
			}
			// Excel is left running and visible for the user, so the workbook is not closed here.
			app.Visible = true;
		}
	}
}
