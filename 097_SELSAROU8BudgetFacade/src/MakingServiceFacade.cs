/*
 * Groups budget-making services: copying version data, running an analysis query over one or more
 * versions, testing whether a form's style includes the organ archive, and serialising data to
 * Cell script text. AnalyQuery runs the rules query once per comma-separated version and renders
 * each result through WriteToCell. It then validates and combines the results and finally passes
 * them to FormAnalysisFacade. WriteToCell reads the instance fields versionCode, organCode,
 * isGroup, isGroupCompare and isAuthShow, so these must be set before it is called.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
using System.Collections;

using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.SystemFramework;

using UFIDA.U8.Framework.Expr;


namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// Failing calls copy the rules' ShareString into this.ShareString; AnalyQuery instead returns
    /// its errors as text.
    /// </summary>
    public class MakingServiceFacade : FacadeBase
    {
        /// <summary>
        /// 构造函数；
        /// </summary>
        /// <param name="objLogin"></param>
        public MakingServiceFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        #region 版本预算数据复制
        /// <summary>
        /// 版本预算数据复制；
        /// </summary>
        /// <param name="sVer"></param>
        /// <param name="dVer"></param>
        /// <returns></returns>
        public bool VersionDataCopy(string sVer, string dVer) 
        {
            using (MakingServiceRules DbOp = new MakingServiceRules(this.GetLoginData()))
            {
                // The rules object carries the failure message in ShareString, which is copied
                // only when the copy fails.
                if (DbOp.VersionDataCopy(sVer, dVer)) return true;
                else
                {
                    this.ShareString = DbOp.ShareString;
                    return false;
                }
            }
        }
        #endregion

        #region 编制访问查询接口
        /// <summary>
        /// 预算编制查询；
        /// </summary>
        /// <param name="formCode"></param>
        /// <param name="versionCodes"></param>
        /// <param name="periodType"></param>
        /// <param name="startMonth"></param>
        /// <param name="endMonth"></param>
        /// <param name="inputType"></param>
        /// <param name="organCode"></param>
        /// <returns></returns>
        public string AnalyQuery(string formCode, string versionCodes, 
            string periodType, string startMonth, string endMonth,
            string inputType, string organCode)
        {
            string strRet = "";
            // Version codes are comma-separated; each one is queried and rendered separately.
            string[] verNames = versionCodes.Split(",".ToCharArray());
            MakingServiceRules rOp = new MakingServiceRules(this.GetLoginData());
            FormAnalysisFacade anlFace = new FormAnalysisFacade(this.GetLoginData());

            ArrayList localCells = new ArrayList();

            // Stored on the instance because WriteToCell reads organCode from the field rather
            // than from a parameter.
            this.organCode = organCode;

            try
            {
                for (int i = 0; i < verNames.Length; i++)
                {
                    string haveOrganDimCell = "";

                    AnalysisCondition condition = new AnalysisCondition();
                    condition.VersionCode = verNames[i];
                    condition.StartMonth = Convert.ToInt32(startMonth);
                    condition.EndMonth = Convert.ToInt32(endMonth);


                    condition.PeriodType = BGEnum.ToPeriodType(Convert.ToInt16(periodType));

                    //从界面选择编制打开
                    base.isAuthShow = true;
                    //2004.7.20号增加，从UFO运营那里同过的编制查询接口，不需要进行分割，但是，暴露此接口与总体设计有冲突，但是时间太紧。
                    rOp.AuthControlType = AuthType.Qeury;
                    //
                    BudgetDataCell bCell = rOp.AnalyQuery(formCode, condition, organCode);
                    // A version with no rows aborts the whole query; the exception reaches the
                    // catch below and becomes an "Err:" string.
                    if (bCell.Tables[0].Rows.Count == 0)
                        throw new AppException("FormAnalysis.001", new string[0]);

                    haveOrganDimCell = WriteToCell(bCell, Convert.ToInt32(inputType), formCode);

                    // Only the first version's rendered cell is checked for too many columns or a
                    // dirty group table, and only when several versions are combined; it also
                    // becomes the result when there is just one version.
                    if (i == 0)
                    {
                        AnalysisFormRules afRuler = new AnalysisFormRules(this.GetLoginData(), null);
                        if (verNames.Length > 1)
                        {
                            if (afRuler.TooMuchCols(haveOrganDimCell, verNames.Length))
                                throw new AppException("FormAnalysis.002", new string[0]);
                            if (afRuler.IsGroupDirtyTable(haveOrganDimCell))
                                throw new AppException("FormAnalysis.003", new string[0]);
                        }
                        strRet = haveOrganDimCell;
                    }
                    localCells.Add(haveOrganDimCell);
                }

                if (verNames.Length > 1)
                {
                    // With several versions, the rendered cells are merged in version order before
                    // the final analysis pass.
                    strRet = anlFace.CombinationCell(localCells, versionCodes);
                }
                strRet = anlFace.FormAnalyQuery(strRet, startMonth, endMonth);
                return strRet;
            }
            catch (Exception e)
            {
                // Any failure, including a bad month or period number in Convert, is returned as
                // "Err:" plus the message, so callers must test the prefix rather than catch an
                // exception.
                return "Err:" + e.Message;
            }
        }

        /// <summary>
        /// 判断表中是否包括机构；
        /// </summary>
        /// <param name="formCode"></param>
        /// <returns></returns>
        public bool TableHasOrgan(string formCode) 
        {
            bool bRet = false;
            FormFacade facade = new FormFacade(this.GetLoginData());
            StyleData data = facade.GetStyleData(formCode);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(data.StyleOption);
            // Archive children of RowTitle are checked first, then those of ColTitle; the first
            // one keyed "Organ" returns true. Both nodes must exist, or a null root throws.
            XmlNode root = doc.DocumentElement.SelectSingleNode("RowTitle");
            XmlNode node;
            foreach (XmlNode archiveNode in root.ChildNodes)
            {
                node = archiveNode;
                if (node.Name == "Archive")
                {
                    if (node.Attributes["Key"].Value.ToString() == "Organ")
                    {
                        return true;
                    }
                }
            }
            XmlNode root2 = doc.DocumentElement.SelectSingleNode("ColTitle");
            foreach (XmlNode archiveNode in root2.ChildNodes)
            {
                node = archiveNode;
                if (node.Name == "Archive")
                {
                    if (node.Attributes["Key"].Value.ToString() == "Organ")
                    {
                        return true;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Column indexes into each data row; when set, TurnToCell(DataSet) writes only these
        /// columns, so column j + 1 of the output receives source column _ExportOrder[j].
        /// </summary>
        int[] _ExportOrder;//是否采用导出顺序
        internal int[]  ExportOrder
        {
            set { _ExportOrder = value; }
        }

        /// <summary>
        /// 为了解决先取公式解析所需数据，
        /// 取出来后，封装为XML
        /// 再根据XML解析为CELL格式，效率地下，所以摘出来
        /// </summary>
        /// <param name="xmlStr"></param>
        internal string TurnToCell(string xmlStr)
        {
            StringBuilder strBuilder = new StringBuilder();
            int i, j;
            string strCell = "";

            XmlDocument docFunc = new XmlDocument();
            docFunc.LoadXml(xmlStr);
            XmlNode rootFunc = docFunc.DocumentElement;

            //增加一行。为了数据的统一。
            strBuilder.Append(".SetRows " + (rootFunc.ChildNodes.Count + 1).ToString() + ",0\n");
            // Each child of the root becomes a row and each grandchild a cell. For example, two
            // rows of three values give ".SetRows 3,0" followed by six ".s" lines covering rows 1
            // to 2 and columns 1 to 3.
            for (i = 0; i <= rootFunc.ChildNodes.Count - 1; i++)
            {
                for (j = 0; j <= rootFunc.ChildNodes[i].ChildNodes.Count - 1; j++)
                {
                    strCell = rootFunc.ChildNodes[i].ChildNodes[j].InnerText;
                    strCell = strCell.Replace("\"", "\"\"");
                    // Doubling the quotes keeps a value such as a"b inside the quoted script
                    // literal as "a""b".
                    strBuilder.Append(".s " + (j + 1) + "," + (i + 1) + ",0,\"" + strCell + "\"\n");
                }
            }
            return strBuilder.ToString();            
        }

        /// <summary>
        /// 把DataSet内见的数据，流化为CELL串
        /// </summary>
        /// <param name="ds"></param>
        internal string TurnToCell(DataSet ds)
        {
            int i, j;
            string sRow, sValue;
            string strPro, strEnd;
            strPro =  "with oCell\n";
            strEnd = "\nend with";
            
            // A null DataSet, or one with no tables, produces an empty with/end with block.
            if (ds == null) return strPro + strEnd;
            else if (ds.Tables.Count == 0) return strPro+ strEnd;

            StringBuilder strBuilder = new StringBuilder(ds.Tables[0].Rows.Count * 21);
            // The row count is written as text such as "5+1", leaving the addition to the script
            // that runs it; an empty table still gets this line before the block is closed.
            strBuilder.Append(".SetRows " + ds.Tables[0].Rows.Count + "+1,0\n");
            if (ds.Tables[0].Rows.Count == 0)
            {
                strBuilder.Append(strEnd);
                return strPro + strBuilder.ToString();
            }
            DataView dv = ds.Tables[0].DefaultView;

            i = 1;
            foreach (DataRowView drv in dv)
            {
                sRow = Convert.ToString(i++);

                // Without an export order, every column of the table is written in its own order.
                if (_ExportOrder != null)// 清单配置字段的导出
                {
                    for (j = 0; j < _ExportOrder.Length; j++)
                    {
                        sValue = drv[_ExportOrder[j]].ToString();
                        sValue = sValue.Replace("\"", "\"\"");
                        strBuilder.Append(".s " + (j + 1) + "," + sRow + ",0,\"" + sValue + "\"\n");
                    }
                }
                else                     // 表样结构全部导出
                {
                    for (j = 0; j < dv.Table.Columns.Count; j++)
                    {
                        sValue = drv[j].ToString();
                        sValue = sValue.Replace("\"", "\"\"");
                        strBuilder.Append(".s " + (j + 1) + "," + sRow + ",0,\"" + sValue + "\"\n");
                    }
                }
            }
            strBuilder.Append(strEnd);
             return strPro + strBuilder.ToString();
        }

        /// <summary>
        /// 将DataSet中的数据，汇总到CELL格中；
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public string WriteToCell(DataSet ds, 
            int inputType, string formCode)
        {
            //计算基础对象；
            MakingCellStreamMaking makingRule = new MakingCellStreamMaking(this.GetLoginData());
            // The data-permission callback is attached only when isAuthShow is set; AnalyQuery
            // sets it before calling here.
            if (isAuthShow) makingRule.ShowEvent = new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            //为预算数据赋值；
            makingRule.Data = ds;
            makingRule.InputType = inputType;
            makingRule.formCode = formCode;
            makingRule.versionCode = this.versionCode;
            makingRule.organCode = this.organCode;
            makingRule.IsGroup = this.isGroup;
            makingRule.IsGroupCompare = this.isGroupCompare; 
            
            //操作基类；
            SELSARO.U8.Budget.SystemFramework.Utility.CellOperation operCell = new SELSARO.U8.Budget.SystemFramework.Utility.CellOperation(makingRule);
            // Any error from the rendering run is reported through makingRule.ErrorMessage,
            // checked below, and rethrown as an Exception.
            operCell.OperateNotCell();

            if (makingRule.ErrorMessage.Length > 0)
            {
                throw new Exception(makingRule.ErrorMessage);
            }
            // For MidStat and TotalStat forms only the Base64 cell is returned; all other input
            // types also get "<data>" followed by the Const text.
            if (inputType != (int)BGEnum.FormType.MidStat && inputType != (int)BGEnum.FormType.TotalStat)
                return makingRule.Base64Str + "<data>" + makingRule.Const;
            else
                return makingRule.Base64Str;
        }

        /// <summary>
        /// These defaults are copied into MakingCellStreamMaking on every WriteToCell call; callers
        /// set them first to scope the rendering.
        /// </summary>
        internal string versionCode = "";
        internal string organCode = "";
        internal bool isGroup = false;
        internal bool isGroupCompare = false;

        #endregion
    }
}
