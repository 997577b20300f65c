/*
 * Builds consolidation arguments for a user, returns formula-set XML, runs the consolidation
 * helper, and reads sheet, alias and report data for consolidation templates. Every method builds
 * a fresh access or rules object from the connection string held by SystemBase and disposes access
 * objects in using blocks, so calls share no state beyond that string. The two argument builders
 * read the work-parameter tables, sort the child rows by join firm code, and route each row by
 * BranchSortID and Version into comma-joined lists through GetJoinInfomation. Those lists are then
 * split into parallel arrays keyed by ReportInfoEnum in JoinFirmInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using SELSARO.SYDAFEN.GenerateEliminationItem;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Enum;

namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 模拟审计系统
    /// </summary>
    public class ConsolidateSystem : SystemBase
    {
        /// <summary>
        /// The connection string goes to SystemBase, and every method below reads it back through
        /// GetAccConnStr rather than keeping its own copy.
        /// </summary>
        public ConsolidateSystem(string accConnStr)
            : base(accConnStr)
        { }

        /// <summary>
        /// 输出取数公式套
        /// </summary>
        /// <param name="userCode">模拟审计客户端的Id</param>
        /// <param name="type">数据类型 1.合并前单户数据取数公式2.合并数据取数公式3.合并抵销数据取数公式(判断是集中抵销还是个别抵销)4.均衡差额表取数公式5.单户数据公式6.基本公式</param>
        /// <param name="dealFirmName">单位名称</param>
        /// <param name="dealFirmCode">单位识别码</param>
        /// <returns>单户数据公式</returns>
        public StringBuilder GetDraftXmlData(string userCode, Common.Enum.DraftTypeEnum type, string dealFirmName, string dealFirmCode)
        {
            try
            {
                // If the user has no work-parameter row, GetConsolidateArguments returns an almost
                // empty object, so only the firm name and code set below reach Draft in that case.
                ConsolidateArguments args = GetConsolidateArguments(userCode);
                args.DealFirmName = dealFirmName;
                args.DealFirmCode = dealFirmCode;
                // A new Draft is created for each call over the same connection string, and
                // nothing is cached between calls.
                SELSARO.SYDAFEN.BusinessRules.Draft d = new SELSARO.SYDAFEN.BusinessRules.Draft(this.GetAccConnStr());
                return d.GetDraftXmlData(args, type);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 输出取数公式套
        /// </summary>
        /// <param name="args">取数公式套输出参数</param>
        /// <param name="type">数据类型 1.合并前单户数据取数公式2.合并数据取数公式3.合并抵销数据取数公式(判断是集中抵销还是个别抵销)4.均衡差额表取数公式5.单户数据公式6.基本公式</param>
        /// <returns>取数公式套</returns>
        public StringBuilder GetDraftXmlData(SELSARO.SYDAFEN.Common.Data.ConsolidateArguments args, Common.Enum.DraftTypeEnum type)
        {
            try
            {
                // This follows the same path as the overload above, but it uses the caller's args
                // as given and does no lookup by user code.
                return new SELSARO.SYDAFEN.BusinessRules.Draft(this.GetAccConnStr()).GetDraftXmlData(args, type);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public StringBuilder GetRegulateDraftXmlData(SELSARO.SYDAFEN.Common.Data.ConsolidateArguments args)
        {
            // The regulate output always uses the simple draft type (single-household data),
            // whatever the args hold.
            SELSARO.SYDAFEN.Common.Enum.DraftTypeEnum type = Common.Enum.DraftTypeEnum.Simple;

            try
            {
                return new SELSARO.SYDAFEN.BusinessRules.Draft(this.GetAccConnStr()).GetDraftXmlData(args, type);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过模板的sampleID和撞"sydafen_consolidatesheet"表的sheetAttribID
        /// 转化为简单模板的sheetName
        /// </summary>
        /// <param name="sampleID">模板ID</param>
        /// <param name="sheetID">sheet列表</param>
        /// <returns>简单模板的sheetName列表</returns>
        public string GetSheetNameByID(int sampleID, string sheetID)
        {
            // Builds the result by appending each sheet name and a comma, then trims the final
            // comma; for sheetID "3,7" with rows 3 → "A" and 7 → "B", the result is "A,B".
            string strSheetName = String.Empty;
            // Split always yields at least one element, so the loop runs at least once; an empty
            // sheetID yields one empty id.
            string[] sheetIDArray = sheetID.Split(',');
            //获得模板中所有的sheet
            DataSet ds = GetConsolidateSheetIDBySampleID(sampleID);
            //拼成sheetName字符串,用","分隔
            for (int i = 0; i < sheetIDArray.Length; i++)
            {
                // The id is placed unquoted into a DataTable filter expression, and dr[0] expects
                // at least one match, so every id in the list must exist as a SheetAttribID in the
                // template.
                DataRow[] dr = ds.Tables[0].Select("SheetAttribID=" + sheetIDArray[i]);
                strSheetName = strSheetName + dr[0]["SName"].ToString() + ",";
            }
            // Every pass of the loop appends a trailing comma, so after at least one pass this
            // check always finds one to remove.
            if ((strSheetName.Length > 0) && (strSheetName.LastIndexOf(",") == strSheetName.Length - 1))
                strSheetName = strSheetName.Substring(0, strSheetName.Length - 1);

            return strSheetName;
        }

        /// <summary>
        /// 取得某单户所有取出数据
        /// </summary>
        /// <param name="dealFirmCode">单户识别码</param>
        /// <param name="period">期间版本</param>
        /// <param name="sampleID">模板ID</param>
        /// <param name="sheetIDString">sheetIDString以逗号分割的某类型sheetid的字符串</param>
        /// <param name="aliaString">aliaString以逗号分割的某类型aliastring的字符串</param>
        /// <param name="version">版本列表</param>
        /// <returns>数据集</returns>
        public string GetConsolidateString(string dealFirmCode, string period, string sampleID, string sheetIDString, string aliaString, string version)
        {
            DataSet myDataSet = new DataSet();
            using (ReportAccess myReportAccess = new ReportAccess(this.GetAccConnStr()))
            {
                // The two lists are split separately and passed to GetConsolidateData as separate
                // arrays.
                string[] strSheetIDArray = sheetIDString.Split(',');
                string[] strAliaArray = aliaString.Split(',');
                myDataSet = myReportAccess.GetConsolidateData(dealFirmCode, period, sampleID, strSheetIDArray, strAliaArray, version);
            }

            //去掉值为0的情况,否则单元格会以0显示
            for (int j = 0; j < myDataSet.Tables.Count; j++)
            {
                for (int i = 0; i < myDataSet.Tables[j].Columns.Count; i++)
                {

                    // Only the first row of each table is examined, so every table must have at
                    // least one row; non-null values must convert to decimal. Example: first-row
                    // values 0, 12.5 and DBNull become DBNull, 12.5 and DBNull.
                    if (myDataSet.Tables[j].Rows[0][i] != System.DBNull.Value && Convert.ToDecimal(myDataSet.Tables[j].Rows[0][i]) == Convert.ToDecimal(0))
                    {
                        myDataSet.Tables[j].Rows[0][i] = System.DBNull.Value;
                    }
                }
            }
            // The blanks set above are written into the attribute-style XML by DataSetToAttrXml.
            return CommonFunction.DataSetToAttrXml(myDataSet);
        }

        /// <summary>
        /// 检查指标勾对表合并数据
        /// </summary>
        public string GetConsolidateAlias(int sampleID, string sheetName)
        {
            // For each sheet name in order, this collects the SName of every SampleAlias row whose
            // CellCoor begins with that name followed by "!", so the aliases come out grouped by
            // sheet in input order.
            StringBuilder strSheetName = new StringBuilder();
            string[] sheetNameArray = sheetName.Split(',');
            DefineDraftData defineSampleDraftData;
            using (DefineDraftAccess myDefineDraftAccess = new DefineDraftAccess(this.GetAccConnStr()))
            {
                // The access object is disposed right after loading, and the definition data is
                // then filtered in memory.
                defineSampleDraftData = myDefineDraftAccess.GetDefineSampleDraftDataBySampleID(sampleID);
            }
            for (int i = 0; i < sheetNameArray.Length; i++)
            {
                // The LIKE pattern "name!%" matches coordinates such as "BS!A1" for sheet "BS"; a
                // sheet listed twice contributes its aliases twice.
                DataRow[] aliaRow = defineSampleDraftData.Tables["SampleAlias"].Select("CellCoor like '" + sheetNameArray[i] + "!%'");
                foreach (DataRow row in aliaRow)
                {
                    strSheetName.Append(row["SName"].ToString() + ",");
                }
            }
            //去掉最后一个分割字符
            if (strSheetName.Length > 0 && strSheetName[strSheetName.Length - 1] == ',')
                strSheetName.Remove(strSheetName.Length - 1, 1);
            return strSheetName.ToString();
        }

        /// <summary>
        /// 取得指定模板的SheetName数据集
        /// </summary>
        public DataSet GetConsolidateSheetIDBySampleID(int sampleID)
        {
            using (ConsolidateAccess myConsolidateAccess = new ConsolidateAccess(this.GetAccConnStr()))
            {
                // The DataSet is returned after the access object is disposed; GetSheetNameByID
                // reads SheetAttribID and SName from its first table.
                return myConsolidateAccess.GetConsolidateSheetIDBySampleID(sampleID);
            }
        }

        /// <summary>
        /// 初始化合并参数
        /// </summary>
        /// <param name="userCode">客户端模拟userguid</param>
        /// <param name="showErr">true是前台页面,false是后台</param>
        /// <returns></returns>
        public ConsolidateWorkParaData BuildConsolidateWorkParaByUserCode(string userCode, bool showErr)
        {
            // GetConsolidateArguments passes false and BuildConsolidateArguments passes true;
            // otherwise the two builders take their data from this same call.
            ConsolidateWorkParaSystem system = new ConsolidateWorkParaSystem(this.GetAccConnStr());
            return system.BuildConsolidateWorkParaByUserCode(userCode, showErr);
        }

        /// <summary>
        /// 通过客户端模拟用户自主的userGuid来获取合并参数
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public ConsolidateWorkParaData GetConsolidateWorkParaByUserCode(string userCode)
        {
            // This reads the stored parameters straight through the access layer, without the
            // building step that BuildConsolidateWorkParaByUserCode performs through
            // ConsolidateWorkParaSystem.
            using (ConsolidateWorkParaAccess myConsolidateWorkParaAccess = new ConsolidateWorkParaAccess(this.GetAccConnStr()))
            {
                return myConsolidateWorkParaAccess.GetConsolidateWorkParaByUsercCode(userCode);
            }
        }

        /// <summary>
        /// 调用合并公式
        /// </summary>
        /// <param name="args">模拟审计参数</param>
        /// <returns>执行结果</returns>
        public bool CallBizObject(ConsolidateArguments args)
        {
            try
            {
                // A fresh helper is created for each call with no connection string passed in; its
                // boolean result is returned unchanged.
                SELSARO.SYDAFEN.BusinessRules.ConsolidateHelper helper
                    = new SELSARO.SYDAFEN.BusinessRules.ConsolidateHelper();
                return helper.ExecuteConsolidation(args);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 调用抵销均衡公式
        /// </summary>
        /// <param name="args">模拟审计参数</param>
        /// <returns>执行结果</returns>
        public bool CallRegulateBizObject(ConsolidateArguments args)
        {
            try
            {
                // This makes the same ExecuteConsolidation call as CallBizObject, so any
                // difference between the two runs has to come from the contents of args.
                SELSARO.SYDAFEN.BusinessRules.ConsolidateHelper helper
                    = new SELSARO.SYDAFEN.BusinessRules.ConsolidateHelper();
                return helper.ExecuteConsolidation(args);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获得计算公式的基本信息
        /// </summary>
        /// <returns>基本信息</returns>
        public ConsolidateArguments GetConsolidateArguments(string userCode)
        {
            ConsolidateArguments myArgs = new ConsolidateArguments();
            // The Add lists hold the full joined-firm list and the vertical (BranchSortID 0)
            // parties; the XX lists hold the horizontal (non-zero BranchSortID) parties. Each is a
            // comma-joined string built by GetJoinInfomation.
            string joinFirmCodeAdd = "";
            string joinFirmNameAdd = "";
            string joinAccountCodeAdd = "";
            string joinAccountNameAdd = "";
            string joinCompensationFirmCodeAdd = "";
            string joinCompensationFirmNameAdd = "";

            string joinFirmCodeXX = "";
            string joinFirmNameXX = "";
            string joinAccountCodeXX = "";
            string joinAccountNameXX = "";
            string joinCompensationFirmCodeXX = "";
            string joinCompensationFirmNameXX = "";
            string joinVersionXX = "";

            ConsolidateWorkParaData paraSystemData;
            paraSystemData = this.BuildConsolidateWorkParaByUserCode(userCode, false);
            // With no master row, the method returns a fresh object without WorkData, sample or
            // period fields and with an empty JoinFirmInfo, instead of reading Rows[0].
            if (paraSystemData.ConsolidateWorkPara.Rows.Count == 0)
                return myArgs;

            myArgs.WorkData = paraSystemData;
            // All scalar fields come from the first master row; SampleID, InstanceID, FirmSortID
            // and SortID must hold integer-convertible values or Convert.ToInt32 throws.
            myArgs.SampleName = paraSystemData.ConsolidateWorkPara.Rows[0]["SampleName"].ToString();
            myArgs.SampleID = Convert.ToInt32(paraSystemData.ConsolidateWorkPara.Rows[0]["SampleID"]);
            myArgs.SampleType = paraSystemData.ConsolidateWorkPara.Rows[0]["SampleType"].ToString();
            myArgs.InstanceID = Convert.ToInt32(paraSystemData.ConsolidateWorkPara.Rows[0]["InstanceID"]);
            myArgs.FirmSortID = Convert.ToInt32(paraSystemData.ConsolidateWorkPara.Rows[0]["FirmSortID"]);
            myArgs.CategoryName = paraSystemData.ConsolidateWorkPara.Rows[0]["SortName"].ToString();
            myArgs.CategoryID = Convert.ToInt32(paraSystemData.ConsolidateWorkPara.Rows[0]["SortID"]);
            myArgs.ParentFirmName = paraSystemData.ConsolidateWorkPara.Rows[0]["FatherFirmName"].ToString();
            myArgs.ParentFirmCode = paraSystemData.ConsolidateWorkPara.Rows[0]["FatherFirmCode"].ToString();
            myArgs.FisPeriod = paraSystemData.ConsolidateWorkPara.Rows[0]["During"].ToString();
            myArgs.ReportPeriod = paraSystemData.ConsolidateWorkPara.Rows[0]["DuringInPage"].ToString();
            // WorkParaStatus is pipe-delimited, so "1|0|2" becomes ["1","0","2"], and an empty
            // value becomes one empty string.
            myArgs.WorkParaStatusList = paraSystemData.ConsolidateWorkPara.Rows[0]["WorkParaStatus"].ToString().Split(Convert.ToChar("|"));

            DataView childraArray = new DataView(paraSystemData.ConsolidateWorkParaSon);
            // Sorting fixes the order of the rows, so every list comes out in join firm code
            // order. Because codes, names and versions for a row are appended in the same pass,
            // index i in each list refers to the same child row.
            childraArray.Sort = "JoinFirmCode";
            foreach (DataRowView drv in childraArray)
            {
                // Version must be an integer string; int.Parse throws on null or non-numeric
                // values.
                int paraVersion = int.Parse(drv.Row["Version"].ToString());

                // Every child row lands in the joined-firm lists, whatever its branch or version.
                this.GetJoinInfomation(drv.Row, ref joinFirmCodeAdd, "JoinFirmCode");
                this.GetJoinInfomation(drv.Row, ref joinFirmNameAdd, "JoinFirmName");


                // Horizontal rows go to three buckets: version above 1 goes to the current-data
                // lists with their versions, version 1 to the related-company lists, and version 0
                // to the related-subsidiary lists. Negative versions go to none of them.
                if (int.Parse(drv.Row["BranchSortID"].ToString()) != 0)//横抵销
                {
                    if (paraVersion > 1)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinCompensationFirmCodeXX, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinCompensationFirmNameXX, "JoinFirmName");
                        // The version list is filled only in this branch, in step with the two
                        // lists above it, so its array lines up with RelatedCurrentDataCode by
                        // index.
                        this.GetJoinInfomation(drv.Row, ref joinVersionXX, "Version");
                    }
                    else if (paraVersion == 1)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinFirmCodeXX, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinFirmNameXX, "JoinFirmName");
                    }
                    else if (paraVersion == 0)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinAccountCodeXX, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinAccountNameXX, "JoinFirmName");
                    }
                }
                else if (int.Parse(drv.Row["BranchSortID"].ToString()) == 0)//竖抵销
                {
                    // Vertical rows with version 1 become current-data parties and rows with
                    // version 0 become subsidiaries; any other version appears only in the
                    // joined-firm lists. Example: rows A(branch 0, v0), B(branch 2, v3), C(branch
                    // 0, v1) give joined "A,B,C", subsidiary "A", related current-data "B" with
                    // version "3", and current-data "C".
                    if (paraVersion == 1)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinCompensationFirmCodeAdd, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinCompensationFirmNameAdd, "JoinFirmName");
                    }
                    else if (paraVersion == 0)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinAccountCodeAdd, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinAccountNameAdd, "JoinFirmName");
                    }
                }
            }

            #region 合并方
            // Each pair of arrays is added only when its code list is non-empty. Names and codes
            // must not contain commas, or the split arrays stop lining up by index.
            if (joinFirmCodeAdd.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.JoinFirmName, joinFirmNameAdd.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.JoinFirmCode, joinFirmCodeAdd.Split(Convert.ToChar(",")));
            }
            #endregion

            #region 子公司方
            if (joinAccountCodeAdd.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.SubsidiaryName, joinAccountNameAdd.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.SubsidiaryCode, joinAccountCodeAdd.Split(Convert.ToChar(",")));
            }
            #endregion

            #region 本期个别财务报表方
            if (joinCompensationFirmCodeAdd.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.CurrentDataName, joinCompensationFirmNameAdd.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.CurrentDataCode, joinCompensationFirmCodeAdd.Split(Convert.ToChar(",")));
            }
            #endregion

            #region 横抵销的关联公司方
            if (joinFirmCodeXX.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedCompanyName, joinFirmNameXX.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedCompanyCode, joinFirmCodeXX.Split(Convert.ToChar(",")));
            }
            #endregion

            #region 横抵销的关联子公司方
            if (joinAccountCodeXX.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedSubsidiaryCode, joinAccountCodeXX.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedSubsidiaryName, joinAccountNameXX.Split(Convert.ToChar(",")));
            }
            #endregion

            #region 横抵销的本期个别财务报表方
            if (joinCompensationFirmCodeXX.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedCurrentDataName, joinCompensationFirmNameXX.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedCurrentDataCode, joinCompensationFirmCodeXX.Split(Convert.ToChar(",")));
                // Only this group carries a version array, taken from the joinVersionXX list built
                // alongside the related current-data codes.
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedJoinFirmVersion, joinVersionXX.Split(Convert.ToChar(",")));
            }
            #endregion

            return myArgs;
        }

        /// <summary>
        /// 生成合并方参数对象
        /// </summary>
        /// <returns></returns>
        public ConsolidateArguments BuildConsolidateArguments(string userCode)
        {

            // This builds the same structure as GetConsolidateArguments, using the HX lists for
            // the horizontal parties.
            string joinFirmCodeAdd = "";
            string joinFirmNameAdd = "";
            string joinAccountCodeAdd = "";
            string joinAccountNameAdd = "";
            string joinCompensationFirmCodeAdd = "";
            string joinCompensationFirmNameAdd = "";

            //横抵销的两方
            string joinFirmCodeHX = "";
            string joinFirmNameHX = "";
            string joinAccountCodeHX = "";
            string joinAccountNameHX = "";
            string joinCompensationFirmCodeHX = "";
            string joinCompensationFirmNameHX = "";
            string joinVersionHX = "";

            ConsolidateArguments myArgs = new ConsolidateArguments();

            //获取合并工作参数
            ConsolidateWorkParaData paraSystemData;
            // Unlike GetConsolidateArguments, this passes true for showErr and has no check for an
            // empty master table, so it expects at least one ConsolidateWorkPara row before
            // Rows[0] is read.
            paraSystemData = this.BuildConsolidateWorkParaByUserCode(userCode, true);

            myArgs.WorkData = paraSystemData;
            myArgs.SampleName = paraSystemData.ConsolidateWorkPara.Rows[0]["SampleName"].ToString();
            myArgs.SampleID = Convert.ToInt32(paraSystemData.ConsolidateWorkPara.Rows[0]["SampleID"]);
            myArgs.SampleType = paraSystemData.ConsolidateWorkPara.Rows[0]["SampleType"].ToString();
            myArgs.InstanceID = Convert.ToInt32(paraSystemData.ConsolidateWorkPara.Rows[0]["InstanceID"]);
            myArgs.FirmSortID = Convert.ToInt32(paraSystemData.ConsolidateWorkPara.Rows[0]["FirmSortID"]);
            myArgs.CategoryName = paraSystemData.ConsolidateWorkPara.Rows[0]["SortName"].ToString();
            myArgs.CategoryID = Convert.ToInt32(paraSystemData.ConsolidateWorkPara.Rows[0]["SortID"]);
            myArgs.ParentFirmName = paraSystemData.ConsolidateWorkPara.Rows[0]["FatherFirmName"].ToString();
            myArgs.ParentFirmCode = paraSystemData.ConsolidateWorkPara.Rows[0]["FatherFirmCode"].ToString();
            myArgs.FisPeriod = paraSystemData.ConsolidateWorkPara.Rows[0]["During"].ToString();
            myArgs.ReportPeriod = paraSystemData.ConsolidateWorkPara.Rows[0]["DuringInPage"].ToString();
            myArgs.WorkParaStatusList = paraSystemData.ConsolidateWorkPara.Rows[0]["WorkParaStatus"].ToString().Split(Convert.ToChar("|"));

            DataView childraArray = new DataView(paraSystemData.ConsolidateWorkParaSon);
            childraArray.Sort = "JoinFirmCode";
            foreach (DataRowView drv in childraArray)
            {
                // Here the joined-firm lists are appended before Version is parsed. An unparsable
                // Version still throws and ends the whole build.
                this.GetJoinInfomation(drv.Row, ref joinFirmCodeAdd, "JoinFirmCode");
                this.GetJoinInfomation(drv.Row, ref joinFirmNameAdd, "JoinFirmName");

                int paraVersion = int.Parse(drv.Row["Version"].ToString());

                // Routing is identical to GetConsolidateArguments: for horizontal rows, version
                // above 1, 1 and 0 pick the three HX buckets, and for vertical rows, versions 1
                // and 0 pick the current-data and subsidiary buckets.
                if (int.Parse(drv.Row["BranchSortID"].ToString()) != 0)//横抵销
                {
                    if (paraVersion > 1)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinCompensationFirmCodeHX, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinCompensationFirmNameHX, "JoinFirmName");
                        this.GetJoinInfomation(drv.Row, ref joinVersionHX, "Version");
                    }
                    else if (paraVersion == 1)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinFirmCodeHX, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinFirmNameHX, "JoinFirmName");
                    }
                    else if (paraVersion == 0)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinAccountCodeHX, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinAccountNameHX, "JoinFirmName");
                    }

                }
                else if (int.Parse(drv.Row["BranchSortID"].ToString()) == 0)//竖抵销
                {
                    if (paraVersion == 1)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinCompensationFirmCodeAdd, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinCompensationFirmNameAdd, "JoinFirmName");
                    }
                    else if (paraVersion == 0)
                    {
                        this.GetJoinInfomation(drv.Row, ref joinAccountCodeAdd, "JoinFirmCode");
                        this.GetJoinInfomation(drv.Row, ref joinAccountNameAdd, "JoinFirmName");
                    }
                }
            }

            #region 合并方
            // These blocks repeat the ReportInfoEnum mapping used by GetConsolidateArguments, key
            // for key, so both builders give the same JoinFirmInfo shape for the same rows.
            if (joinFirmCodeAdd.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.JoinFirmName, joinFirmNameAdd.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.JoinFirmCode, joinFirmCodeAdd.Split(Convert.ToChar(",")));
            }
            #endregion

            #region 子公司方
            if (joinAccountCodeAdd.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.SubsidiaryName, joinAccountNameAdd.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.SubsidiaryCode, joinAccountCodeAdd.Split(Convert.ToChar(",")));
            }
            #endregion

            #region 本期个别财务报表方
            if (joinCompensationFirmCodeAdd.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.CurrentDataName, joinCompensationFirmNameAdd.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.CurrentDataCode, joinCompensationFirmCodeAdd.Split(Convert.ToChar(",")));

            }
            #endregion

            #region 横抵销的关联公司方
            if (joinFirmCodeHX.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedCompanyName, joinFirmNameHX.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedCompanyCode, joinFirmCodeHX.Split(Convert.ToChar(",")));
            }
            #endregion

            #region 横抵销的关联子公司方
            if (joinAccountCodeHX.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedSubsidiaryCode, joinAccountCodeHX.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedSubsidiaryName, joinAccountNameHX.Split(Convert.ToChar(",")));
            }
            #endregion

            #region 横抵销的本期个别财务报表方
            if (joinCompensationFirmCodeHX.Length > 0)
            {
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedCurrentDataName, joinCompensationFirmNameHX.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedCurrentDataCode, joinCompensationFirmCodeHX.Split(Convert.ToChar(",")));
                myArgs.JoinFirmInfo.Add(ReportInfoEnum.RelatedJoinFirmVersion, joinVersionHX.Split(Convert.ToChar(",")));
            }
            #endregion

            return myArgs;
        }

        /// <summary>
        /// 生成数据联查参数
        /// </summary>
        /// <param name="strFieldList"></param>
        /// <param name="dr"></param>
        /// <param name="strFieldName"></param>
        /// <returns></returns>
        private void GetJoinInfomation(DataRow dr, ref string strFieldList, string strFieldName)
        {
            // A comma is added only when the list is already non-empty, so "" plus "A" gives "A"
            // and then "A" plus "B" gives "A,B". Because of this, a leading empty value leaves no
            // entry: "" then "" then "B" gives "B".
            if (strFieldList != "")
                strFieldList = strFieldList + ",";
            // Convert.ToString turns DBNull into an empty string, so a null field after the first
            // entry adds an empty slot, as in "A,,B".
            strFieldList = strFieldList + Convert.ToString(dr[strFieldName]);
        }

        /// <summary>
        ///获取全业参数
        /// </summary>
        /// <param name="strUserCode"></param>
        /// <returns></returns> 
        public int GetQYPara(string strUserCode)
        {
            int intQyPara = 0;
            try
            {
                using (ConsolidateWorkParaAccess myAssessConsParaAccess = new ConsolidateWorkParaAccess(this.GetAccConnStr()))
                {
                    // The value comes straight from the access layer; the initial 0 is always
                    // overwritten on success.
                    intQyPara = myAssessConsParaAccess.GetQYPara(strUserCode);
                    return intQyPara;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改全业参数
        /// </summary>
        /// <param name="strUserCode">用户代码</param>
        /// <param name="intQyPara">全业参数值</param>
        public bool InsertQYPara(string strUserCode, int intQyPara)
        {
            try
            {
                using (ConsolidateWorkParaAccess myAssessConsParaAccess = new ConsolidateWorkParaAccess(this.GetAccConnStr()))
                {
                    // The boolean from the access layer is returned unchanged.
                    return myAssessConsParaAccess.InsertQYPara(strUserCode, intQyPara);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过合并模板SampleID获得对应合并模板的SampleGuid
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        public string GetGuidBySampleID(int sampleID)
        {
            try
            {
                using (SampleAttribAccess myAccess = new SampleAttribAccess(this.GetAccConnStr()))
                {
                    SampleAttribData MyData = myAccess.LoadSampleAttribByID(sampleID);
                    // The GUID comes from the first SampleAttrib row; if the ID has no row,
                    // Rows[0] throws and the exception propagates to the caller.
                    return MyData.SampleAttrib.Rows[0]["SampleGuid"].ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获得集团合并模板sheetID数组
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        public string[] GetConsolidationSampleSheetArrayData(int sampleID)
        {
            string[] MyArray = null;
            using (SampleEditAccess myAccess = new SampleEditAccess(this.GetAccConnStr()))
            {
                // The array comes directly from the access layer and is returned after that object
                // is disposed.
                MyArray = myAccess.GetConsolidationSampleSheetArrayData(Convert.ToInt32(sampleID));
            }

            return MyArray;
        }

        /// <summary>
        /// 取得指定简单模板的数据
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="firmCodeArray"></param>
        /// <param name="aliasArray"></param>
        /// <param name="period"></param>
        /// <param name="version"></param>
        /// <returns>数据集</returns>
        public System.Data.DataSet GetSampleDataByAliasAndFirmList(string sampleID, string[] firmCodeArray, string[] aliasArray, string period, string[] version)
        {
            using (ReportAccess myAccess = new ReportAccess(this.GetAccConnStr()))
            {
                // Unlike GetConsolidateString, this takes firm codes, aliases and versions as
                // ready arrays and returns the raw DataSet, with no zero blanking or XML
                // conversion.
                return myAccess.GetSimpleDate(sampleID, firmCodeArray, aliasArray, period, version);
            }
        }
        /// <summary>
        /// 根据模板和单户识别码定位两个特殊值（预计可回收金额，预计不可回收金额）
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="parentFirmCode"></param>
        /// <returns></returns>
        public System.Data.DataSet GetTwoSpecailValue(string sampleID, string parentFirmCode, string period)
        {
            using (ReportAccess myAccess = new ReportAccess(this.GetAccConnStr()))
            {
                // The period is passed through together with the template and the parent firm
                // code, with no processing here.
                return myAccess.GetTwoSpecialValueFromParent(sampleID, parentFirmCode, period);
            }
        }
        //导出的表使用该方法过滤
        internal DataView FilterData(DataTable dt, string Filter)
        {
            // The view sits over the given table rather than a copy, and setting RowFilter with an
            // invalid expression throws.
            DataView dv = new DataView(dt);
            dv.RowFilter = Filter;
            return dv;
        }
    }
}
