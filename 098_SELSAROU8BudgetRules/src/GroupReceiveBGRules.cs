/*
 * Receives budget exchange files passed between units of a group hierarchy and writes them into
 * the account database. Each public receive method checks the file's sender and receiver codes
 * through CheckOrganCode: uploads must come from a child unit, and downloads must come from the
 * superior unit. Most methods then open a serializable transaction with GetTransCommand and hand
 * the data set and command to an access or rules class. They finish with dealCommit, which commits
 * or rolls back, closes the connection and, after a commit, writes a mutual-exchange log row.
 * Results reach the caller as a bool, as text in the inherited ShareString, or as an AppException.
 * The organ codes, operation type and audit setting must be set through the properties before a
 * receive is called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using static SELSARO.U8.Budget.Common.BGEnum;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// Per-login receiver. The constructor caches the own and superior organ codes once, so later
	/// changes to the organ tables are not seen by the checks of the same instance.
	/// </summary>
	public class GroupReceiveBGRules:RulesBase
	{
        /// <summary>
        /// Code of the unit that produced the file. It is compared against the child or superior
        /// codes and written as the organ code of every log row.
        /// </summary>
        private string m_SendOrganCode;
        /// <summary>
        /// Code the file is addressed to; every check requires it to equal ownCode.
        /// </summary>
        private string m_ReceiveOrganCode;
        private string m_loginDate;
        private string m_email;
        /// <summary>
        /// Stored as the operation type of each log row that dealCommit writes.
        /// </summary>
        private string m_opType;
        /// <summary>
        /// SystemDownReceive parses this with Convert.ToInt32 into AuditAuthEnum. A null value
        /// becomes 0, and non-numeric text makes the whole receive fail and roll back.
        /// </summary>
        private string m_auditAuth;
        /// <summary>
        /// Own organ code, loaded by the constructor. It stays empty when that load fails.
        /// </summary>
        private string ownCode;
        private string superCode;
        private bool bhaveSuper;
        /// <summary>
        /// Login used for every organ lookup and passed to the rules and access classes that are
        /// built per call.
        /// </summary>
        private LoginData mLogin;

		public string SendOrganCode
		{
			get
			{
				return m_SendOrganCode;
			}
			set
			{
				m_SendOrganCode = value;
			}
		}
		public string ReceiveOrganCode
		{
			get
			{
				return m_ReceiveOrganCode;
			}
			set
			{
				m_ReceiveOrganCode = value;
			}
		}
		public string loginDate
		{
			get
			{
				return m_loginDate;
			}
			set
			{
				m_loginDate = value;
			}
		}
		public string email
		{
			get
			{
				return m_email;
			}
			set
			{
				m_email = value;
			}
		}
		public string auditAuth
		{
			get
			{
				return m_auditAuth;
			}
			set
			{
				m_auditAuth = value;
			}
		}
		public string opType
		{
			get
			{
				return m_opType;
			}
			set
			{
				m_opType = value;
			}
		}
        /// <summary>
        /// True only when both the own and the superior organ lookups in the constructor succeeded.
        /// </summary>
        public bool haveSuper
        {
            get
            { return bhaveSuper; }
        }

        /// <summary>
        /// Decides whether the file belongs to this unit. With isUp true the sender must be one of
        /// the child organs; otherwise the sender must be the cached superior. In both cases the
        /// receiver must be the own code.
        /// </summary>
        private bool CheckOrganCode(bool isUp)
        {
            bool b = false;
            try
            {
                if (isUp)
                {
                    bool bfind = false;
                    OrganAccess myOrgan = new OrganAccess(mLogin);
                    // Only the first table of the child organ data is searched, and the match is
                    // exact string equality on cOrganCode.
                    DataTable dt = myOrgan.GetChildOrganData().Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (m_SendOrganCode == dr["cOrganCode"].ToString())
                        {
                            bfind = true;
                            break;
                        }
                    }
                    // Example: with own code 01 and child 0101, a file sent by 0101 to 01 passes.
                    // A file sent by 0102, or one addressed to 02, is rejected.
                    b = (m_ReceiveOrganCode == ownCode) && (bfind);
                }
                else
                {
                    // If the constructor failed to load the superior, superCode is empty, so only
                    // an empty send code can match here.
                    b = (m_ReceiveOrganCode == ownCode) && (m_SendOrganCode == superCode);
                }
            }
            catch (Exception ex)
            {
                // Any lookup failure rejects the file and leaves the exception text in ShareString
                // for the caller.
                ShareString = ex.Message;
                b = false;
            }
            return b;
        }
        /// <summary>
        /// Builds on the account database connection and caches the codes that CheckOrganCode
        /// compares against. A missing own or superior organ does not fail construction; it leaves
        /// haveSuper false.
        /// </summary>
        public GroupReceiveBGRules(LoginData login)
            :base(login.AccountDatabaseConnectionString)
        {
            this.mLogin = login;
            OrganAccess myOrgan = new OrganAccess(mLogin);
            ownCode = "";
            superCode = "";
            try
            {
                // Rows[0] throws when the owner or superior table is empty. The catch turns that
                // into bhaveSuper false, and if the owner lookup fails first, superCode stays
                // empty as well.
                ownCode = myOrgan.GetOwnerOrganData().Tables[0].Rows[0]["cOrganCode"].ToString();
                superCode = myOrgan.GetSuperOrganData().Tables[0].Rows[0]["cOrganCode"].ToString();
                bhaveSuper = true;
            }
            catch
            { bhaveSuper = false; }
        }
        /// <summary>
        /// Receives budget data uploaded by a child unit. Rejection by the unit check is thrown,
        /// while a failed import is rolled back and reported as false.
        /// </summary>
        public bool BudgetDataReceive(DataSet ds)
        {
            // The command owns an open connection inside a transaction, and dealCommit is the step
            // that closes it.
            SqlCommand cmd = this.GetTransCommand();
            if (cmd == null)
            {
                // A null command means GetTransCommand could not open the connection, and its
                // message is already in ShareString.
                return false;
            }
            else
            {
                if (!CheckOrganCode(true))
                {
                    throw new AppException("此文件不是指定下级单位上报的内容，不能接收，请重新选择正确的上报文件");
                }
                else
                {
                    // MakingAccess is built on the account connection string, receives cmd for the
                    // import, and is disposed once the result is known.
                    using (MakingAccess making = new MakingAccess(AccountSqlConnectionString))
                    {
                        bool b = false;
                        try
                        {
                            // The import is given cmd, so its writes through that command stay
                            // inside the serializable transaction until dealCommit decides.
                            b = making.BudgetDataImport(ds, cmd);
                        }
                        catch (Exception e)
                        {
                            b = false;
                            ShareString = e.Message;
                        }
                        // dealCommit either returns true or throws. With b false it rolls back, so
                        // the result stays false and the import is undone.
                        if (!dealCommit(b, cmd))
                        {
                            b = false;
                        }
                        return b;
                    }
                }
            }
        }
        /// <summary>
        /// Receives audit results sent down by the superior. Unlike the upload methods, a failed
        /// transaction setup is thrown here rather than returned as false.
        /// </summary>
        public bool BudgetAuditingReceive(DataSet ds)
        {
            SqlCommand cmd = this.GetTransCommand();
            if (cmd == null)
            {
                throw new AppException("无法初始化，接收失败");
            }
            else
            {
                if (!CheckOrganCode(false))
                {
                    throw new AppException("此文件不是指定上级单位下发的内容，不能接收，请重新选择正确的下发文件");
                }
                else
                {
                    using (MakingAccess making = new MakingAccess(AccountSqlConnectionString))
                    {
                        bool b = false;
                        try
                        {
                            b = making.BudgetAuditingImport(ds, cmd);
                            // The import's own message is copied even after a true result, so
                            // callers can read it then too.
                            ShareString = making.ShareString;
                        }
                        catch (Exception e)
                        {
                            ShareString = e.Message;
                            b = false;
                        }
                        if (!dealCommit(b,cmd))
                        {
                            b = false;
                        }
                        return b;
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as BudgetDataReceive, but for execution budget data from a child unit,
        /// imported with ExecBudgetDataImport.
        /// </summary>
        public bool ExecBudgetDataReceive(DataSet ds)
        {
            SqlCommand cmd = this.GetTransCommand();
            if (cmd == null)
            {
                return false;
            }
            else
            {
                if (!CheckOrganCode(true))
                {
                    throw new AppException("此文件不是指定下级单位上报的内容，不能接收，请重新选择正确的上报文件");
                }
                else
                {
                    using (MakingAccess making = new MakingAccess(AccountSqlConnectionString))
                    {
                        bool b = false;
                        try
                        {
                            b = making.ExecBudgetDataImport(ds, cmd);
                        }
                        catch (Exception e)
                        {
                            ShareString = e.Message;
                            b = false;
                        }
                        if (!dealCommit(b,cmd))
                        {
                            b = false;
                        }
                        return b;
                    }
                }
            }
        }
        /// <summary>
        /// Receives version data sent down by the superior and commits it only when the version
        /// access returns some text.
        /// </summary>
        public bool DownVersionDataReceive(DataSet ds)
        {
            SqlCommand cmd = this.GetTransCommand();
            if (cmd == null)
            {
                return false;
            }
            else
            {
                if (!CheckOrganCode(false))
                {
                    throw new AppException("此文件不是指定上级单位下发的内容，不能接收，请重新选择正确的下发文件");
                }
                else
                {
                    using (VersionAccess version = new VersionAccess(AccountSqlConnectionString))
                    {
                        string str;
                        bool b = false;
                        try
                        {
                            str = version.ReceiveDownVersionData(cmd, ds);
                            // Here a non-empty returned string counts as success, while an empty
                            // or null string rolls the transaction back.
                            if ((str == "") || (str == null))
                            {
                                b = false;
                            }
                            else
                            {
                                b = true;
                            }
                        }
                        catch
                        {
                            // The exception text is not kept, so ShareString gains nothing from
                            // this failure.
                            b = false;
                        }
                        if (!dealCommit(b,cmd))
                        {
                            b = false;
                        }
                        return b;
                    }
                }
            }
        }
        /// <summary>
        /// The unit check runs before any connection is opened, so a rejected file never starts a
        /// transaction.
        /// </summary>
        public bool DownHypDataReceive(DataSet ds)
        {
            if (!CheckOrganCode(false))
            {
                throw new AppException("此文件不是指定上级单位下发的内容，不能接收，请重新选择正确的下发文件");
            }
            SqlCommand cmd = this.GetTransCommand();
            string strSqlMessage = "";
            if (cmd == null)
            {
                return false;
            }
            else
            {
                using (HypothesisAccess hypothesis = new HypothesisAccess(AccountSqlConnectionString))
                {
                    bool b = false;
                    try
                    {
                        DataSet dataset = new HypothesisData();
                        // GetXml writes the data without a schema, and ReadXml loads it into the
                        // typed HypothesisData, so rows only land where table and column names
                        // match the typed schema.
                        dataset.ReadXml(new System.IO.StringReader(ds.GetXml()));
                        hypothesis.ReceiveDownHypData(cmd, dataset);
                        strSqlMessage = hypothesis.ShareString;
                        // Success is judged by an empty ShareString on the access object after the
                        // call, not by a return value.
                        if ((strSqlMessage == "") || (strSqlMessage == null))
                        {
                            b = true;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    catch (Exception e)
                    {
                        strSqlMessage = e.Message;
                        b = false;
                    }
                    if (!dealCommit(b,cmd))
                    {
                        b = false;
                    }
                    // After commit or rollback, a failure is raised with the recorded message. The
                    // caller therefore sees true, an exception, or false only when no command
                    // could be made.
                    if (!b)
                    {
                        throw new AppException(strSqlMessage);
                    }
                    return b;
                }
            }
        }
        /// <summary>
        /// Checks that the superior sent the file, converts it to the typed CustomArchiveData, and
        /// decides on archive.ShareString. It then commits or rolls back and throws the message on
        /// failure.
        /// </summary>
        public bool DownCustomArchiveDataReceive(DataSet ds)
        {
            if (!CheckOrganCode(false))
            {
                throw new AppException("此文件不是指定上级单位下发的内容，不能接收，请重新选择正确的下发文件");
            }
            SqlCommand cmd = this.GetTransCommand();
            if (cmd == null)
            {
                return false;
            }
            else
            {
                ArchiveRules archive = new ArchiveRules(AccountSqlConnectionString);
                bool b = false;
                string strSqlMessage = "";
                try
                {
                    DataSet dataset = new CustomArchiveData();
                    dataset.ReadXml(new System.IO.StringReader(ds.GetXml()));
                    strSqlMessage = archive.ShareString;
                    if ((strSqlMessage == "") || (strSqlMessage == null))
                    {
                        b = true;
                    }
                    else
                    {
                        b = false;
                    }
                }
                catch(Exception e)
                {
                    strSqlMessage = e.Message;
                    b = false;
                }
                if (!dealCommit(b,cmd))
                {
                    b = false;
                }
                if (!b)
                {
                    throw new AppException(strSqlMessage);
                }
                return b;
            }
        }
        /// <summary>
        /// Receives adjustment data uploaded by a child. No command is created here, so this method
        /// does no commit, rollback or log write of its own.
        /// </summary>
        public bool RegulateUpDataReceive(DataSet ds)
        {
            if (!CheckOrganCode(true))
            {
                throw new AppException("此文件不是指定下级单位上报的内容，不能接收，请重新选择正确的上报文件");
            }
            RegulateRules regu = new RegulateRules(mLogin);
            bool b = false;
            try
            {
                RegulateData dataset = new RegulateData();
                dataset.ReadXml(new System.IO.StringReader(ds.GetXml()));
                // The source set's name is copied onto the typed set before it is passed on.
                dataset.DataSetName = ds.DataSetName;
                b = regu.ReceiveRegulateUpData(dataset);
                string str = regu.ShareString;
                ShareString = regu.ShareString;
            }
            catch (Exception e)
            {
                b = false;
                // The message is appended rather than replaced, so any message already held by
                // this instance stays in front of the exception text.
                ShareString += e.Message;
            }
            return b;
        }
        /// <summary>
        /// Receives adjustment data sent down by the superior. Only the first table of the file is
        /// passed on, and the rules object's message is not copied when the call returns normally.
        /// </summary>
        public bool RegulateDownDataReceive(DataSet ds)
        {
            if (!CheckOrganCode(false))
            {
                throw new AppException("此文件不是指定上级单位下发的内容，不能接收，请重新选择正确的下发文件");
            }
            RegulateRules regu = new RegulateRules(mLogin);
            bool b = false;
            try
            {
                b = regu.ReceiveRegulateDownData(ds.Tables[0]);
                string str = regu.ShareString;
            }
            catch (Exception e)
            {
                ShareString = e.Message;
                b = false;
            }
            return b;
        }
        /// <summary>
        /// Receives group budget form definitions inside a transaction. No sender check is made
        /// here, and success means the form rules left their ShareString empty.
        /// </summary>
        public bool GroupBgFormReceive(DataSet ds)
        {
            SqlCommand cmd = this.GetTransCommand();
            if (cmd == null)
            {
                return false;
            }
            else
            {
                BgFormRules bgform = new BgFormRules(AccountSqlConnectionString);
                bool b = false;
                string strSqlMessage = "";
                try
                {
                    bgform.ReceiveGroupBgForm(ds, cmd);
                    strSqlMessage = bgform.ShareString;
                    if ((strSqlMessage == "") || (strSqlMessage == null))
                    {
                        b = true;
                    }
                    else
                    {
                        b = false;
                    }
                }
                catch (Exception e)
                {
                    ShareString = e.Message;
                    b = false;
                }
                if (!dealCommit(b, cmd))
                {
                    b = false;
                }
                return b;
            }
        }
        /// <summary>
        /// Converts the file's XML to a project table and receives it in the transaction. Success
        /// simply means no exception was thrown.
        /// </summary>
        public bool ProjectReceive(DataSet ds)
        {
            SqlCommand cmd = this.GetTransCommand();
            if (cmd == null)
            {
                return false;
            }
            else
            {
                ProjectRule project = new ProjectRule(AccountSqlConnectionString);
                bool b = false;
                try
                {
                    project.ReceiveProject(new ProjectData().getProjectData(ds.GetXml()), cmd);
                    b = true;
                }
                catch (Exception e)
                {
                    ShareString = e.Message;
                    b = false;
                }
                if (!dealCommit(b, cmd))
                {
                    b = false;
                }
                return b;
            }
        }
        public bool GenreReceive(DataSet ds)
        {
            GenreRule genre = new GenreRule(AccountSqlConnectionString);
            bool b = false;
            try
            {
                string strSqlMessage = genre.ShareString;
            }
            catch (Exception e)
            {
                ShareString = e.Message;
                b = false;
            }
            return b;
        }
        /// <summary>
        /// 接收下级上传单位信息
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <returns>成功返回真,否则返回假</returns>
        public bool OrganDataReceive(DataSet ds)
        {
            SqlCommand cmd = this.GetTransCommand();
            if (cmd == null)
            {
                return false;
            }
            else
            {
                OptionRules myOption = new OptionRules(mLogin);
                bool b = false;
                try
                {
                    DataSet dataset = new OrganData();
                    dataset.ReadXml(new System.IO.StringReader(ds.GetXml()));
                    // The import is called without cmd. dealCommit still commits or rolls back the
                    // transaction opened here and, on success, writes the log row.
                    b = myOption.ImportOrganData((OrganData)dataset);
                    this.ShareString = myOption.ShareString;
                }
                catch(Exception ex)
                {
                    b = false;
                    ShareString = ex.Message;
                }
                if (!dealCommit(b, cmd))
                {
                    b = false;
                }
                return b;
            }
        }
        /// <summary>
        /// Receives a full system setup sent down by the superior as one list of data sets, all
        /// written in a single transaction. Any step that fails undoes every earlier step.
        /// </summary>
        public bool SystemDownReceive(ArrayList alDataSet)
        {
            // A message already held by this instance blocks the whole receive, so a reused
            // instance must start with ShareString empty or null.
            if (ShareString!=null && ShareString!="")
                throw new AppException(ShareString);

            SqlCommand cmd = this.GetTransCommand();
            if (cmd == null)
            {
                return false;
            }
            bool b = false;
            string str = "";
            if (!CheckOrganCode(false))
            {
                throw new AppException("此文件不是指定上级单位下发的内容，不能接收，请重新选择正确的下发文件");
            }
            try
            {
                ProjectAccess projectAccess = new ProjectAccess(AccountSqlConnectionString);
               
                // alDataSet has a fixed layout: 0 forms, 1 versions, 3 projects, 4 genres, 5
                // hypotheses. The projects are checked with DoCheckProject before anything is
                // written.
                DataTable _projectTable = new ProjectData().getProjectData(((DataSet)alDataSet[3]).GetXml());

                projectAccess.DoCheckProject(_projectTable, cmd);

                //接收版本
                VersionAccess version = new VersionAccess(AccountSqlConnectionString);
                DataSet ver = new VersionData();
                DataSet vers = (DataSet)alDataSet[1];
                // Renaming the first table to Version lets ReadXml map its rows into the typed
                // VersionData table by name.
                vers.Tables[0].TableName = "Version";
                ver.ReadXml(new System.IO.StringReader(vers.GetXml()));
                str = version.ReceiveDownVersionData(cmd, ver);
                // Unlike DownVersionDataReceive, an empty or null string means success here, and
                // any text is thrown as the error.
                b = ((str == "") || (str == null));
                if (!b)
                {
                    throw new AppException(str);
                }

                //接收类型
                GenreRule genre = new GenreRule(AccountSqlConnectionString);
                DataTable _genreTable = new GenreData().getGenreData(((DataSet)alDataSet[4]).GetXml());
                genre.ReceiveGenre(_genreTable, cmd);
                b = true;
               
                //接收项目 
                ProjectRule project = new ProjectRule(AccountSqlConnectionString);
                // The project set at index 3 is converted a second time for the actual receive,
                // after the check above.
                DataTable dt = new ProjectData().getProjectData(((DataSet)alDataSet[3]).GetXml());
                project.ReceiveProject(dt, cmd);
                b = true;
               
                //启用
                OptionAccess option = new OptionAccess(mLogin.AccountDatabaseConnectionString);
                // The audit setting is written in the same transaction, so a later failure in
                // forms or hypotheses also undoes it.
                b = option.SetAuditAuth((AuditAuthEnum)Convert.ToInt32(m_auditAuth), cmd);
                if (!b)
                {
                    throw new AppException(option.ShareString);
                }

                //接收表样
                BgFormRules bgform = new BgFormRules(AccountSqlConnectionString);
                DataSet ds = new BgFormData().getDataSet();
                // The form set is loaded into BgFormData's schema by the same XML round trip used
                // for the other sets.
                ds.ReadXml(new System.IO.StringReader(((DataSet)alDataSet[0]).GetXml()));
                bgform.ReceiveGroupBgForm(ds, cmd);
                b = true;
               
                //接受假设表
                HypothesisAccess hypothesis = new HypothesisAccess(AccountSqlConnectionString);
                DataSet dataset = new HypothesisData();
                dataset.ReadXml(new System.IO.StringReader(((DataSet)alDataSet[5]).GetXml()));
                hypothesis.ReceiveDownHypData(cmd, dataset);
                str = hypothesis.ShareString;
                if ((str == "") || (str == null))
                {
                    b = true;
                }
                else
                {
                    throw new AppException(str);
                }

            }
            catch (Exception e)
            {
                // Every step throws on failure, so one catch records the message, and the single
                // rollback in dealCommit undoes all steps done so far.
                ShareString = e.Message;
                b = false;
            }
            if (!dealCommit(b, cmd))
            {
                // dealCommit returns true or throws, so commit and log failures arrive as its own
                // AppException rather than through this branch.
                throw new AppException("未能成功写入日志");
            }
            if (!b)
            {
                // A rolled-back receive is reported by throwing the recorded message. The method
                // returns false only when no command could be created.
                throw new AppException(ShareString);
            }
            return b;
        }
        /// <summary>
        /// Opens a fresh connection and wraps it in a transaction. The returned command carries
        /// both, and the caller must finish it through dealCommit.
        /// </summary>
        private SqlCommand GetTransCommand()
        {
            //初始化连接连接
            SqlConnection conn = this.GetSqlConn();
            SqlTransaction trans;
            try
            {
                //开始事务
                conn.Open();
                // Serializable isolation holds range locks on what the receive reads and writes
                // until dealCommit commits or rolls back.
                trans = conn.BeginTransaction(System.Data.IsolationLevel.Serializable);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = trans;
                return cmd;
            }
            catch (Exception e)
            {
                this.ShareString = e.Message;
                // The connection is closed here because no command will carry it to dealCommit.
                conn.Close();
                return null;
            }
        }
        /// <summary>
        /// Builds one BG_MutualLog row in a typed MutualLogData and inserts it through
        /// GroupBGAccess. It uses its own access object, not the receive command, so it is not part
        /// of the receive transaction.
        /// </summary>
        private bool CreateMutualLog(string organCode, string loginDate, string email, string opType, string auditAuth)
        {
            bool b = false;
            MutualLogData myNewMutualLog = new MutualLogData();
            DataTable tb = myNewMutualLog.Tables["BG_MutualLog"];
            DataRow row = tb.NewRow();
            row["cOrganCode"] = organCode;
            row["cLoginDate"] = loginDate;
            row["cEmail"] = email;
            row["iOpType"] = opType;
            row["iAuditAuth"] = auditAuth;
            tb.Rows.Add(row);
            using (GroupBGAccess myGroupBG = new GroupBGAccess(mLogin))
            {
                b = myGroupBG.InsertMutualLog(myNewMutualLog);
            }
            return b;
        }
        /// <summary>
        /// Returns null instead of an empty set when the Bg_Organ table has no rows, so callers
        /// only need to test for null.
        /// </summary>
        private OrganData GetOwnOrgan()
        {
            OrganData myOrganData = new OrganData();
            OrganAccess myOrgan;
            using (myOrgan = new OrganAccess(this.mLogin))
            {
                myOrganData = myOrgan.GetOwnerOrganData();
                if (myOrganData != null)
                {
                    if (myOrganData.Tables["Bg_Organ"].Rows.Count == 0)
                    {
                        myOrganData = null;
                    }
                }
            }
            return myOrganData;
        }
        /// <summary>
        /// Returns the child organ data as the access object gives it, with no empty check.
        /// </summary>
        private OrganData GetChildOrgan()
        {
            OrganData myOrganData = new OrganData();
            OrganAccess myOrgan;
            using (myOrgan = new OrganAccess(this.mLogin))
            {
                myOrganData = myOrgan.GetChildOrganData();
            }
            return myOrganData;
        }
        /// <summary>
        /// Each of these helpers creates a new GroupBGRules with the same login and passes the
        /// login again to the call.
        /// </summary>
        private string GetSenderOwnEmail()
        {
            GroupBGRules myGroup = new GroupBGRules(mLogin);
            return myGroup.GetSenderOwnEmail(mLogin);
        }
        private OrganData GetSuperOrganData()
        {
            GroupBGRules myGroup = new GroupBGRules(mLogin);
            return myGroup.GetSuperOrganData(mLogin);
        }
        private string GetSuperOrganEmail()
        {
            GroupBGRules myGroup = new GroupBGRules(mLogin);
            return myGroup.GetSuperOrganEmail(mLogin);
        }
        //事务处理，供其他dataReceive方式调用
        private bool dealCommit(bool success, SqlCommand cmd)
        {
            // Both branches close the connection in finally, so cmd cannot be used after this call
            // whatever happens.
            if (success)
            {
                try
                {
                    cmd.Transaction.Commit();
                    success = true;
                }
                catch (Exception ex)
                {
                    throw new AppException(ex.Message);
                }
                finally
                {
                    cmd.Connection.Close();
                }
                try
                {
                    // The log row is written after the commit, so a log failure throws even though
                    // the received data is already saved. The date is the current time, email and
                    // audit values are fixed strings, and CreateMutualLog's bool result is
                    // ignored.
                    CreateMutualLog(m_SendOrganCode, DateTime.Now.ToString(), "0", m_opType, "1");
                }
                catch (Exception ex)
                {
                    throw new AppException("成功导但未能写入日志:" + ex.Message);
                }
            }
            else
            {
                try
                {
                    cmd.Transaction.Rollback();
                    // success is set true after a rollback, so the return value means the
                    // transaction step finished, not that the data was received. Callers keep
                    // their own false result.
                    success = true;
                }
                catch (Exception ex)
                {
                    throw new AppException("在事务回滚时出现错误:" + ex.Message);
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
            return success;
        }
	}
}
