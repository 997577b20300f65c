/*
 * Exposes analysis-form operations by building a fresh AnalysisFormRules, TargetAccess or
 * FormAccess from the base class's login data on each call and forwarding to it. Nothing is kept
 * between calls, so the methods can be called in any order. Save paths take XML text and parse it
 * into an AnalysisFormContent before the rules layer sees it, while read paths return objects.
 * GetFormContent adds a type check, so a code that resolves to some other kind of form content is
 * reported as a deleted analysis table.
 */
using System.Collections;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 分析表操作设计
    /// </summary>
    public class FormAnalysisFacade : FacadeBase
    {
        /// <summary>
        /// 分析表操作构造函数
        /// </summary>
        /// <param name="objLogin">部件登录数据</param>
        public FormAnalysisFacade(LoginData objLogin)
            : base(objLogin)
        {
        }
        /// <summary>
        /// 取可以选取的分析指标xml
        /// </summary>
        /// <returns></returns>
        public TargetCollection GetAnalysisTargets()
        {
            // Every access and rules object in this class gets the login data plus a null second
            // argument and is discarded after the call, so no connection or cache is shared
            // between methods.
            TargetAccess targetAccess = new TargetAccess(GetLoginData(), null);
            return targetAccess.GetAnalysisTargets();
        }
        /// <summary>
        /// 取指标栏目列表
        /// </summary>
        /// <returns></returns>
        public TargetColumnCollection GetTargetColumns()
        {
            FormAccess formAccess = new FormAccess(GetLoginData(), null);
            return formAccess.GetTargetColumns();
        }
        /// <summary>
        /// 保存分析表设计区
        /// </summary>
        /// <param name="xmlFormContent">formconten的XmlString字符串</param>
        public void SaveAnalysisForm(string xmlFormContent)
        {
            AnalysisFormContent formContent = new AnalysisFormContent();
            // ReadXml fills the empty content object from the string, so the rules layer receives
            // only the parsed object and never the raw XML.
            formContent.ReadXml(xmlFormContent);
            AnalysisFormRules rules = new AnalysisFormRules(GetLoginData(), null);
            // The true flag is passed to SaveFormContent unchanged, and what it switches on is
            // decided inside the rules layer.
            rules.SaveFormContent(formContent, true);
        }
        /// <summary>
        /// 删除明细表窗口内容
        /// </summary>
        /// <param name="formCode">窗体编码</param>
        public void Delete(string formCode)
        {
            // The variable is typed as the FormCommonRules base, but the instance is an
            // AnalysisFormRules, so Delete runs whatever that subclass provides for it.
            FormCommonRules rules = new AnalysisFormRules(GetLoginData(), null);
            rules.Delete(formCode);
        }
        /// <summary>
        /// 保存样式信息
        /// </summary>
        /// <param name="formCode">窗体编码</param>
        /// <param name="styleOption">样式设置的Xml字符串。由如下信息构成：
        /// 是否允许弹出样式设置界面、样式设置界面选择的样式、样式设置界面选择的样式文件</param>
        /// <param name="styleFile">样式文件。内部含有有效的样式设置和该表的表内栏目设置</param>
        public void SaveStyleFile(string formCode, string styleOption, string styleFile)
        {
        }

        /// <summary>
        /// 取分析表窗口内容
        /// </summary>
        /// <param name="formCode">窗体编码</param>
        /// <returns>窗体内容对象</returns>
        public AnalysisFormContent GetFormContent(string formCode)
        {
            FormAccess access = new FormAccess(GetLoginData(), null);
            // FormAccess can return any FormContent for the code, and only an AnalysisFormContent
            // is accepted. Any other result, including null (an is test is false for null), raises
            // AppException saying the analysis table was deleted.
            FormContent formContent = access.GetFormContent(formCode);
            if (formContent is AnalysisFormContent)
                return (AnalysisFormContent)formContent;
            else
                throw new AppException(string.Format("分析表({0})已经删除！", formCode));
        }
        /// <summary>
        /// 汇总查询
        /// </summary>
        public string Query(string formCode, string analysisCondition)
        {
            return null;
        }

        public string FormAnalyQuery(string cellFile, string startMonth, string endMonth)
        {
            // Months arrive as strings. Only the exact pair "1" and "12" counts as the full year,
            // and it returns the cell file untouched without calling the rules layer. A pair such
            // as "01" and "12" does not match and goes through conversion below.
            if (startMonth == "1" && endMonth == "12")
                return cellFile;
            AnalysisFormRules objr = new AnalysisFormRules(GetLoginData(), null);
            // Any other range, such as "3" to "6", is converted to 3 and 6 with
            // DataTypeConvert.ConvertToInt32 and passed to the rules layer along with the cell
            // file.
            return objr.FormAnalyQuery(cellFile, SystemFramework.Utility.DataTypeConvert.ConvertToInt32(startMonth), SystemFramework.Utility.DataTypeConvert.ConvertToInt32(endMonth));
            
        }

        public string CombinationCell(ArrayList strCellList, string versionCodes)
        {
            AnalysisFormRules objr = new AnalysisFormRules(GetLoginData(), null);
            // The third argument to Combination is fixed to the literal "TargetColumn", so callers
            // of this method cannot pick another value.
            return objr.Combination(strCellList, versionCodes, "TargetColumn");
        }

        /// <summary>
        /// 隐藏分析表列
        /// </summary>
        /// <param name="cellFile">表样</param>
        /// <param name="colnames">列名</param>
        /// <returns></returns>
        public string HideCols(string cellFile, string[] colnames)
        {
            AnalysisFormRules objrules = new AnalysisFormRules(GetLoginData(), null);
            // The column names are passed through as given, and the returned string is the cell
            // file produced by the rules layer.
            return objrules.HideCols(cellFile, colnames);
        }

        /// <summary>
        /// 取导入模版窗对象
        /// </summary>
        /// <param name="formCode"></param>
        /// <param name="versionCode"></param>
        /// <returns></returns>
        public AnalysisFormContent GetFormContentForImport(string formCode, string versionCode)
        {
            AnalysisFormRules objRule = new AnalysisFormRules(GetLoginData(), null);
            // The rules layer decides which content to load for the form and version pair, and the
            // result is returned as is.
            return objRule.GetFormContentForImport(formCode, versionCode);
        }

        /// <summary>
        /// 增加抬头上面显示的组织名称
        /// </summary>
        /// <param name="objCell"></param>
        /// <param name="OrganName"></param>
        public CELL50LibU.CellClass WriteHeadAnalyOgran(CELL50LibU.CellClass objCell, string OrganName)
        {
            AnalysisFormRules objRule = new AnalysisFormRules(GetLoginData(), null);
            // The cell object comes back from the rules layer, and whether it is the same instance
            // as objCell is decided there.
            return objRule.WriteHeadAnalyOgran(objCell, OrganName);
        }

        /// <summary>
        /// 当前表单的数据脏标志(在编制主页面中突出显示已编制的分析表)
        /// </summary>
        /// <param name="formCode">表单编码(窗口编码)</param>
        public bool IsDirty(string formCode)
        {
            AnalysisFormRules objRule = new AnalysisFormRules(GetLoginData(), null);
            // The dirty flag comes straight from the rules layer and is not cached here.
            return objRule.IsDirty(formCode);
        }

        /// <summary>
        /// 当前编制单位还没有分析表(格式)的操作权限
        /// </summary>
        /// <param name="formCode">(格式)编码</param>
        /// <param name="OrganName">编制单位名称</param>
        /// <returns>没有操作权限返回true,否则返回false</returns>
        public bool HasAuth(string formCode, string OrganName)
        {
            AnalysisFormRules objRule = new AnalysisFormRules(GetLoginData(), null);
            // The boolean is passed through unchanged. Its sense, true meaning no permission
            // according to the summary, therefore comes from HasAuth in the rules layer.
            return objRule.HasAuth(formCode, OrganName);
        }
    }
}
