/*
 * Builds the XML packages that a group budget account sends down to a subordinate organization,
 * and sends them by mail, by network or as file bytes. The full system package wraps a header plus
 * the form list, version, formula, project, budget type and hypothesis sections in one Root
 * element. The form, project and budget type sections are filtered by a draw-up organization
 * chosen from the login's group-version flag. Smaller packages carry only the hypothesis,
 * organization or custom-file section behind their own header. Only the system-level downloads
 * then mark the sent forms through SetMakingFlag, inside a transaction opened by GetTransCommand.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common;
using static SELSARO.U8.Budget.Common.BGEnum;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.SystemFramework;
using System.Data.SqlClient;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 备注	： 集团系统规则类
    /// </summary>
    public class GroupSystemRules : GroupBGRules
    {
        #region 全局变量
        /// <summary>
        /// Login context kept from the constructor. Its IsGroupVer flag picks the draw-up
        /// organization used by the form, project and budget type queries, and it is passed to
        /// every GroupBGAccess and OptionRules created here.
        /// </summary>
        private LoginData mLogin;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public GroupSystemRules(LoginData login)
            : base(login)
        {
            this.mLogin = login;
        }

        #region 下发数据组合XML

        /// <summary>
        /// 下发表
        /// </summary>
        /// <returns></returns>
        private string GetFormList(string organCode)
        {
            // A null form set is an error, not an empty section. Because GetSystemDownContext
            // reads the form list first, this AppException stops a system download before any
            // other section is read or anything is sent.
            DataSet ds = GetFormListData(organCode);
            if (ds != null)
                return ds.GetXml();
            else
                throw new AppException("没有输入表下发!");
        }
        /// <summary>
        /// Public because SetMakingFlag reads the same form list again, so the forms it flags are
        /// the same forms that were put into the package.
        /// </summary>
        public DataSet GetFormListData(string organCode)
        {
            // The group version uses the owner organization as the draw-up organization and other
            // versions use the superior organization. GetProject and GetBgType repeat the same
            // choice, so all three sections are filtered alike.
            DrawUpOrganizationEnum upOrganIndex;
            if (this.mLogin.IsGroupVer)
                upOrganIndex = DrawUpOrganizationEnum.OwnerOrgan;
            else
                upOrganIndex = DrawUpOrganizationEnum.SuperOrgan;
            string draw = "";
            ArchiveRules rule = new ArchiveRules(this.AccountSqlConnectionString);
            // ArchiveRules turns the enum into an organization code on the account database. That
            // code and the target organCode together filter the forms.
            draw = rule.GetDrawUpOrganization(upOrganIndex);
            DataSet ds = new DataSet();
            // The access object is disposed when the using block ends, but the data set it
            // returned is still handed back. Both callers test it for null before using it.
            using (BgFormAccess formAccess = new BgFormAccess(base.AccountSqlConnectionString))
            {
                ds = formAccess.GetBgFormData(organCode,draw);
            }

            return ds;
        }


        /// <summary>
        /// 获取假设分析内容
        /// </summary>
        /// <returns></returns>
        private string GetHypothesis()
        {
            HypothesisData dtHypothesis = new HypothesisData();
            DataSet ds = new DataSet();
            using (HypothesisAccess dtaccess = new HypothesisAccess(AccountSqlConnectionString))
            {
                // A missing hypothesis set is not an error here. The empty NewDataSet element is
                // used instead, so the section still appears inside Root.
                ds = dtaccess.GetDownHypData();
            }

            if (ds != null)
            {
                return ds.GetXml();
            }
            else
            {
                return "<NewDataSet></NewDataSet>";
            }
        }

        /// <summary>
        /// 自定义文件
        /// </summary>
        /// <returns></returns>
        private string GetCustomFile()
        {
            DataSet ds = null;
            if (ds != null)
            {
                return ds.GetXml();
            }
            else
            {
                return "<NewDataSet></NewDataSet>";
            }
        }

        /// <summary>
        /// 获取版本信息表
        /// </summary>
        /// <returns></returns>
        private string GetVersion()
        {
            DataSet ds = new DataSet();
            using (VersionAccess dtaccess = new VersionAccess(AccountSqlConnectionString))
            {
                // Version data follows the same pattern as the hypothesis section: the XML of the
                // returned set, or an empty NewDataSet element.
                ds = dtaccess.GetDownVersionData();
            }
            if (ds != null)
            {
                return ds.GetXml();
            }
            else
            {
                return "<NewDataSet></NewDataSet>";
            }
        }

        /// <summary>
        /// 获得公式编辑定义
        /// </summary>
        /// <returns></returns>
        private string GetFormula()
        {
            FormulaData dtFormula = new FormulaData();
            // Formula data is exported through FormulaRules rather than an access class.
            FormulaRules myFrm = new FormulaRules(this.AccountSqlConnectionString);

            dtFormula = myFrm.ExportFormulaData();
            // A null result is replaced by the XML of a new FormulaData, so the section keeps that
            // type's layout instead of becoming a bare NewDataSet.
            if (dtFormula != null)
            {
                return dtFormula.GetXml();
            }
            else
            {
                return new FormulaData().GetXml();
            }
        }

        /// <summary>
        /// 获取预算项目
        /// </summary>
        /// <returns></returns>
        private string GetProject(string organCode)
        {
            DrawUpOrganizationEnum upOrganIndex;
            if (this.mLogin.IsGroupVer)
                upOrganIndex = DrawUpOrganizationEnum.OwnerOrgan;
            else
                upOrganIndex = DrawUpOrganizationEnum.SuperOrgan;
            string draw = "";
            ArchiveRules rule = new ArchiveRules(this.AccountSqlConnectionString);
            draw = rule.GetDrawUpOrganization(upOrganIndex);
            ProjectData dtProject = new ProjectData();
            using (ProjectAccess dtaccess = new ProjectAccess(AccountSqlConnectionString))
            {
                // Projects are filtered by the target organization and the draw-up organization
                // chosen above.
                dtProject = dtaccess.ProjectForDistribute(organCode, draw);
            }
            if (dtProject != null)
            {
                // Projects are serialized through the base helper GetXmlStringFormDataTable rather
                // than GetXml. A null result falls back to an empty NewDataSet element.
                return GetXmlStringFormDataTable(dtProject);
            }
            else
            {
                return "<NewDataSet></NewDataSet>";
            }
        }

        /// <summary>
        /// 获取预算体系
        /// </summary>
        /// <returns></returns>
        private string GetBgType(string sOrgCode)
        {
            DrawUpOrganizationEnum upOrganIndex;
            if (this.mLogin.IsGroupVer)
                upOrganIndex = DrawUpOrganizationEnum.OwnerOrgan;
            else
                upOrganIndex = DrawUpOrganizationEnum.SuperOrgan;
            string draw = "";
            ArchiveRules rule = new ArchiveRules(this.AccountSqlConnectionString);
            draw = rule.GetDrawUpOrganization(upOrganIndex);
            GenreData dtGenreData = new GenreData();
            using (GenreAccess dtaccess = new GenreAccess(AccountSqlConnectionString))
            {
                // Budget types use the same filter and the same serialization as projects.
                dtGenreData = dtaccess.GenreForDistribute(sOrgCode, draw);
            }
            if (dtGenreData != null)
            {
                return GetXmlStringFormDataTable(dtGenreData);
            }
            else
            {
                return "<NewDataSet></NewDataSet>";
            }
        }

        /// <summary>
        /// 获取整个系统的下发信息
        /// </summary>
        /// <param name="superOrganCode">上级机构编码</param>
        /// <param name="organCode">下级机构编码</param>
        /// <param name="audit">审批权限</param>
        /// <param name="downDate">下发日期</param>
        /// <returns></returns>
        private string GetSystemDownContext(string superOrganCode, string organCode,
            string audit, string downDate)
        {
            // Sections are read in this order. Only GetFormList can throw for missing data; every
            // other section falls back to an empty element.
            string SFormList = GetFormList(organCode);
            string SVersion = GetVersion();
            string SFormula = GetFormula();
            string SProject = GetProject(organCode);
            string SBgType = GetBgType(organCode);
            string SHypothesis = GetHypothesis();

            // The header is built by the base class with code 2 for this package. When the package
            // is sent, transport code 1 is used. The other packages pair 14 with 13, 16 with 15
            // and 18 with 17.
            string sBGHead = CreateHeadDataSet(superOrganCode, organCode, 2, downDate, audit);

            //连接文件头与下发内容
            string context = "<Root>";

            // Layout: Root, then the header, form list, version, formula, project, budget type and
            // hypothesis fragments, in that order. The parts are joined as plain strings, so each
            // fragment must already be well-formed XML for the result to parse.
            context += sBGHead;
            context += SFormList;
            context += SVersion;
            context += SFormula;
            context += SProject;
            context += SBgType;
            context += SHypothesis;

            context += "</Root>";
            return context;
        } 

        #endregion

        #region 假设分析下发

        /// <summary>
        /// 获得假设分析下发上下文
        /// </summary>
        /// <param name="superOrganCode">上级企业编码</param>
        /// <param name="OrganCode">下级企业编码</param>
        /// <param name="date">日期</param>
        /// <returns></returns>
        private string GetHypothesisDownContext(string superOrganCode, string OrganCode, string date)
        {
            // The hypothesis package reuses the same section builder as the full system package,
            // but carries only that section behind its own header.
            string SHypothesis = GetHypothesis();

            string sHead = CreateHeadDataSet(superOrganCode, OrganCode, 14, date, "");
            //连接文件头
            string context = "<Root>";
            context += sHead;
            context += SHypothesis;
            context += "</Root>";
            return context;
        }

        #region Private Function
        /// <summary>
        /// 集团本版获得预算机构下发的XML
        /// </summary>
        /// <param name="superOrganCode"></param>
        /// <param name="OrganCode"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public string GetOrganContext(string superOrganCode, string OrganCode, string date)
        {
            // Organization package: a header with code 16 followed by the XML of this
            // organization's data.
            string sHead = CreateHeadDataSet(superOrganCode, OrganCode, 16, date, "");

            OptionRules opTRules = new OptionRules(this.mLogin);
            // The data comes from OptionRules.ExportOrganDataByOrganCode, built with this login,
            // for the target organization code only.
            OrganData dtOrgan = opTRules.ExportOrganDataByOrganCode(OrganCode);

            return "<Root>" + sHead + dtOrgan.GetXml() + "</Root>";
        }

        /// <summary>
        /// 获得自定义文件的上下文
        /// </summary>
        /// <param name="superOrganCode"></param>
        /// <param name="OrganCode"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        private string GetCustomFileDownContext(string superOrganCode, string OrganCode, string date)
        {
            string sCustomFile = GetCustomFile();
            string sHead = CreateHeadDataSet(superOrganCode, OrganCode, 18, date, "");

            // Same Root layout as the other packages: the header with code 18, then the
            // custom-file section.
            return "<Root>" + sHead + sCustomFile + "</Root>";
        }

        #endregion
        #endregion

        #region 邮件下发
        /// <summary>
        /// 实现预算目标下发的邮件功能:
        /// <p>1.将下发的数据导出到xml中；</p>
        /// <p>2.通过Access类实现的队邮件的操作；</p>
        /// <p>3.下发成功后设置未制单标志。</p>
        /// </summary>
        /// <param name="superOrganCode">企业编码</param>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="OrganName">机构名称</param>
        /// <param name="cEmail">邮件</param>
        /// <param name="auditAuth">审核权限</param>
        /// <param name="date">下发日期</param>
        /// <param name="fileName">导出文件名称</param>
        /// <returns>返回错误信息，如果为空，操作正确；非空，失败</returns>
        public string SystemDown_Mail(string superOrganCode, string OrganCode,
            string OrganName, string cEmail, string auditAuth, string date, string fileName)
        {
            string result = "";
            GroupSystemAccess groupSystemAccess = new GroupSystemAccess(this.mLogin);
            // The whole package is built, and any AppException raised, before the mail access
            // object is created.
            string context = GetSystemDownContext(superOrganCode, OrganCode, auditAuth, date);

            using (GroupBGAccess access = new GroupBGAccess(this.mLogin))
            {
                // Transport code 1 is used for the system package. An empty string returned from
                // Down_Mail means success.
                result = access.Down_Mail(1, OrganCode, cEmail, date, context, auditAuth, fileName);
            }
            // Any non-empty result is returned as the error text and the forms are left unflagged.
            // On success the returned value becomes SetMakingFlag's result.
            if (result == "")
            {
                //下发成功后，将下发涉及的下级表的启用状态置为为按不启用
                //在下发成功前置为不启用，会导致下发失败但已经将表状态置为不启用，用户手工处理后又找不到
                result = this.SetMakingFlag(OrganCode);
            }
            return result;
        }
        #endregion
        #region 网络下发
        /// <summary>
        /// 获取系统级下发文件内容
        /// </summary>
        /// <param name="OrganCode"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public string SystemDown(string superOrganCode, string OrganCode, string auditAuth, string date,
            string URL)
        {
            string result = "";
            // Same flow as SystemDown_Mail, except the package is posted to URL through Down
            // instead of being mailed.
            string context = GetSystemDownContext(superOrganCode, OrganCode, auditAuth, date);

            using (GroupBGAccess access = new GroupBGAccess(this.mLogin))
            {
                result = access.Down(1, OrganCode, date, context, URL, auditAuth);
            }
            if (result == "")
            {
                //下发成功后，将下发涉及的下级表的启用状态置为为按不启用
                //在下发成功前置为不启用，会导致下发失败但已经将表状态置为不启用，用户手工处理后又找不到
                result = this.SetMakingFlag(OrganCode);
            }

            return result;
        }

        /// <summary>
        /// 下发系统级数据
        /// </summary>
        /// <param name="superOrganCode"></param>
        /// <param name="OrganCode"></param>
        /// <param name="auditAuth"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public byte[] SystemDown_File(string superOrganCode, string OrganCode, string auditAuth, string date)
        {
            // The file variant has no sending step, so the forms are flagged as soon as the
            // package is built.
            string context = this.GetSystemDownContext(superOrganCode, OrganCode, auditAuth, date);
            string echo = this.SetMakingFlag(OrganCode);
            // The bytes are returned only when SetMakingFlag returns an empty string; otherwise
            // the method returns null. A failure inside SetMakingFlag is raised as an exception
            // instead.
            if (echo == "")
            {
                return this.GetFile(context);
            }
            return null;
        }
        #region 集团内部专用

        /// <summary>
        /// 在集团板该读方式实现假设分析的下发功能:
        /// <p>1.将下发的数据导出到xml中；</p>
        /// <p>2.通过Access类实现的网络的操作。</p>
        /// </summary>
        /// <param name="superOrganCode">企业编码</param>
        /// <param name="organCode">机构编码</param>
        /// <param name="date">下发日期</param>
        /// <param name="URL">HTTP形式的网络地址</param>
        /// <returns>返回错误信息，如果为空，操作正确；非空，失败</returns>
        public string HypothesisDown(string superOrganCode, string organCode, string date, string URL)
        {
            // The hypothesis, organization and custom-file downloads never call SetMakingFlag.
            // Only the system-level downloads change the status of forms.
            string context = GetHypothesisDownContext(superOrganCode, organCode, date);
            using (GroupBGAccess access = new GroupBGAccess(this.mLogin))
            {
                // The result of Down is returned directly: empty for success, or the error text.
                return access.Down(13, organCode, date, context, URL, "");
            }
        }


        /// <summary>
        /// 在集团板该方式实现假设分析的邮件下发功能:
        /// <p>1.将下发的数据导出到xml中；</p>
        /// <p>2.通过Access类实现邮件的操作。</p>
        /// </summary>
        /// <param name="superOrganCode">企业编码</param>
        /// <param name="organCode">机构编码</param>
        /// <param name="email">邮件</param>
        /// <param name="date">下发日期</param>
        /// <param name="fileName">要发送的文件名</param>
        /// <returns>返回错误信息，如果为空，操作正确；非空，失败</returns>
        public string HypothesisDown_Mail(string superOrganCode, string organCode, string email, string date,
            string fileName)
        {
            string context = GetHypothesisDownContext(superOrganCode, organCode, date);
            using (GroupBGAccess access = new GroupBGAccess(this.mLogin))
            {
                return access.Down_Mail(13, organCode, email, date, context, "", fileName);
            }
        }

        /// <summary>
        /// 在集团板以文件的方式实现假设分析的下发功能
        /// </summary>
        /// <param name="superOrganCode">企业编码</param>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="date">下发日期</param>
        /// <returns>返回下发文件内容</returns>
        public byte[] HypothesisDown_File(string superOrganCode, string OrganCode, string date)
        {
            string context = GetHypothesisDownContext(superOrganCode, OrganCode, date);
            // The package bytes are returned without any status change.
            return this.GetFile(context);
        }

        /// <summary>
        /// 在集团板该读方式实现预算机构的下发功能:
        /// <p>1.将下发的数据导出到xml中；</p>
        /// <p>2.通过Access类实现的网络的操作。</p>
        /// </summary>
        /// <param name="superOrganCode">企业编码</param>
        /// <param name="organCode">机构编码</param>
        /// <param name="date">下发日期</param>
        /// <param name="URL">HTTP形式的网络地址</param>
        /// <returns></returns>
        public string OrganDown(string superOrganCode, string organCode, string date, string URL)
        {
            string context = GetOrganContext(superOrganCode, organCode, date);
            using (GroupBGAccess access = new GroupBGAccess(this.mLogin))
            {
                // Transport code 15 goes with the organization header code 16. The result string
                // is returned unchanged.
                return access.Down(15, organCode, date, context, URL, "");
            }
        }

        /// <summary>
        /// 在集团板该方式实现预算机构的邮件下发功能:
        /// <p>1.将下发的数据导出到xml中；</p>
        /// <p>2.通过Access类实现邮件的操作。</p>
        /// </summary>
        /// <param name="superOrganCode">企业编码</param>
        /// <param name="organCode">机构编码</param>
        /// <param name="email">邮件</param>
        /// <param name="date">下发日期</param>
        /// <param name="fileName">要发送的文件名</param>
        /// <returns>返回错误信息，如果为空，操作正确；非空，失败</returns>
        public string OrganDown_Mail(string superOrganCode, string organCode, string email, string date,
            string fileName)
        {
            string context = GetOrganContext(superOrganCode, organCode, date);
            using (GroupBGAccess access = new GroupBGAccess(this.mLogin))
            {
                return access.Down_Mail(15, organCode, email, date, context, "", fileName);
            }
        }

        /// <summary>
        /// 在集团板以文件的方式实现预算机构的下发功能
        /// </summary>
        /// <param name="superOrganCode">企业编码</param>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="date">下发日期</param>
        /// <returns>返回下发文件内容</returns>
        public byte[] OrganDown_File(string superOrganCode, string OrganCode, string date)
        {
            string context = this.GetOrganContext(superOrganCode, OrganCode, date);
            // GetFile turns the same Root string that the network and mail variants send into the
            // returned bytes.
            return this.GetFile(context);
        }
        #endregion
        #region 自定义文件下发
        /// <summary>
        /// 集团本版获得自定义表的XML
        /// </summary>
        /// <param name="superOrganCode"></param>
        /// <param name="organCode"></param>
        /// <param name="date"></param>
        /// <param name="URL"></param>
        /// <returns></returns>
        public string CustomFileDown(string superOrganCode, string organCode, string date, string URL)
        {
            string context = GetCustomFileDownContext(superOrganCode, organCode, date);
            using (GroupBGAccess access = new GroupBGAccess(this.mLogin))
            {
                // Transport code 17 goes with the custom-file header code 18.
                return access.Down(17, organCode, date, context, URL, "");
            }
        }
        /// <summary>
        /// 集团本版邮件形式获得自定义表的XML
        /// </summary>
        /// <param name="superOrganCode"></param>
        /// <param name="organCode"></param>
        /// <param name="email"></param>
        /// <param name="date"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string CustomFileDown_Mail(string superOrganCode, string organCode, string email, string date,
            string fileName)
        {
            string context = GetCustomFileDownContext(superOrganCode, organCode, date);
            using (GroupBGAccess access = new GroupBGAccess(this.mLogin))
            {
                return access.Down_Mail(17, organCode, email, date, context, "", fileName);
            }
        }
        /// <summary>
        /// 集团本版以文件的方式获得自定义表的XML
        /// </summary>
        /// <param name="superOrganCode"></param>
        /// <param name="OrganCode"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public byte[] CustomFileDown_File(string superOrganCode, string OrganCode, string date)
        {
            string context = this.GetCustomFileDownContext(superOrganCode, OrganCode, date);
            return this.GetFile(context);
        }
        #endregion
        #endregion

        #region 设置未制单标志
        /// <summary>
        /// 将已下发的表，在集团本级设置为为制单
        /// </summary>
        /// <returns></returns>
        private string SetMakingFlag(string OrganCode)
        {
            string result = "";
            string formCodes="";
            // With no form set there is nothing to flag, and the empty string reports success.
            DataSet ds = GetFormListData(OrganCode);
            if (ds == null)
                return "";
            DataTable dt = ds.Tables["BG_GroupForm"];
            // Form codes are joined with commas and the trailing comma is cut. Example: rows A01
            // and A02 give "A01,A02,", then "A01,A02". An empty table leaves formCodes empty.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                formCodes += dt.Rows[i]["cFormCode"].ToString() + ",";
            }
            if (formCodes.Length > 0)
                formCodes = formCodes.Substring(0, formCodes.Length - 1);

            // The command carries an open connection and a begun transaction. This method owns
            // both: it must commit or roll back, then close the connection.
            SqlCommand comm = GetTransCommand();
            try
            {
                MakingRules makingAccess = new MakingRules(AccountSqlConnectionString);
                // BudgetDataDownTag runs on that command, so its writes belong to the transaction
                // and are committed together.
                if (makingAccess.BudgetDataDownTag(formCodes, OrganCode, comm))
                {
                    comm.Transaction.Commit();
                }
                else
                {
                    // On false the transaction is rolled back and the access object's message is
                    // raised as AppException. Callers therefore see an exception, not a non-empty
                    // string.
                    comm.Transaction.Rollback();
                    throw new AppException(makingAccess.ShareString);
                }
            }
            finally
            {
                // Runs after commit, rollback or an exception, so the connection opened in
                // GetTransCommand is closed whichever way the try block ends.
                if (comm != null)
                    comm.Connection.Close();
            }
            // A normal return is the empty string, which callers read as success.
            return result;
        }
        #endregion

        /// <summary>
        /// 获得事务
        /// </summary>
        /// <returns></returns>
        private SqlCommand GetTransCommand()
        {
            SqlTransaction tran;
            // The connection comes from the base class. It is opened here and left open for the
            // caller.
            SqlConnection conn = GetSqlConn();
            try
            {
                conn.Open();
                tran = conn.BeginTransaction();
                // The returned command is bound to both the connection and the transaction, so any
                // access object that uses it joins the transaction.
                SqlCommand tranComm = new SqlCommand();
                tranComm.Connection = conn;
                tranComm.Transaction = tran;
                return tranComm;
            }
            catch (Exception e)
            {
                // If opening the connection or beginning the transaction fails, the message is
                // kept in ShareString and the connection is closed. The method then returns null
                // instead of throwing.
                this.ShareString = e.Message;
                conn.Close();
                return null;
            }
        }
    }
}
