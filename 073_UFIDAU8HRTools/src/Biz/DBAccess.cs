/*
 * Moves one closed attendance period's data between the live hr_tm tables and archive tables whose
 * names end in the period's yyyyMM number, and logs each move. Both move methods take a period in
 * the text layout that getTMPeriod builds and read its month and its start and end dates from
 * fixed character offsets. Each move runs on one transactional session and commits only if every
 * statement succeeds. On failure it rolls back and leaves the exception message in ErrMeg. The two
 * log tables that CreateRecordTable creates must exist before a move runs, or the final log insert
 * fails and the whole move is rolled back.
 */
using System;
using System.Data;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Win.Common;

namespace UFIDA.U8.HR.Tools.Biz
{
	/// <summary>
	/// Every method takes a fresh session from the BizBase helpers after copying the stored user
	/// session into the base class, so no session is kept between calls.
	/// </summary>
	public class DBAccess:BizBase
	{
		/// <summary>
		/// Supplied once by the constructor and copied into the base UserSession property before
		/// each session is taken.
		/// </summary>
		UserSession _session=null;
		/// <summary>
		/// Set only by the catch blocks of ExecAddData and ExecUData. A later successful call does
		/// not clear it, so it is meaningful only right after one of them returns false.
		/// </summary>
		string _errMeg;

		public DBAccess(UserSession session)
		{
			_session = session;
		}

		/// <summary>
		/// Serves the single-statement methods: no Open and no transaction. The two Exec methods
		/// instead use GetDbSession and manage opening, the transaction and closing themselves.
		/// </summary>
		private IDbSession GetSession()
		{
			UserSession = _session;
			return GetSimpleDbSession();
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
		/// becomes a''b; null becomes empty text. Only the operator name and the period text in the
		/// log statements pass through it.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return value==null ? "" : value.Replace("'","''");
		}

		public string ErrMeg
		{
			get
			{
				return _errMeg;
			}
		}

		/// <summary>
		/// Each statement creates its table only when no object of that name exists, so a second
		/// run leaves existing tables and rows untouched. Column order matters: both Exec methods
		/// insert into these tables by position and leave out only the identity RecordID.
		/// </summary>
		public void CreateRecordTable()
		{
			string sql="if exists(select * from sysobjects where name='hr_tm_OperateRecord') begin print 'exist'end else create table hr_tm_OperateRecord";
			// A period text such as 2008.03(2008-03-01--2008-03-31) has 31 characters and fits in
			// char(32) with one pad space. SQL Server ignores trailing spaces in = comparisons, so
			// the later delete by period text still matches. The flag column is written as '1' by
			// ExecUData and '2' by ExecAddData.
			sql+="(RecordID int identity(1,1) not null primary key,operator nvarchar(10) not null,operateTime datetime not null,backupTMPeriod char(32) not null,flag char(1) not null,memo nvarchar(200) null)";
			GetSession().Exec(sql);

			sql="if exists(select * from sysobjects where name='hr_tm_OperatedPeriod') begin print 'exist'end else create table hr_tm_OperatedPeriod";
			// ExecUData adds a row here for each archiving run, and ExecAddData deletes every row
			// for the period it restores. The rows left therefore name the periods whose data sits
			// in archive tables.
			sql+="(RecordID int identity(1,1) not null primary key,TMPeriod char(32) not null,memo nvarchar(200) null)";
			GetSession().Exec(sql);

		}

		public DataTable getTMPeriod()
		{
			// Only periods with nonzero bseal are listed. The text concatenates
			// year.month(begin--end), which is the layout whose offsets the Exec methods parse.
			// Year and month are converted to int for ordering, so month 10 sorts after month 9
			// and not before it as text would.
			return GetSession().GetDataTable("select uperoidId,cyear+'.'+cmonth+'('+dbegindate+'--'+denddate+')' as period from hr_tm_period where bseal<>0 order by convert(int,cyear) asc,convert(int,cmonth) asc ");
		}

		public DataTable GetTMOperateRecord(int flag)
		{
			// The flag is compared as a one-character string, so GetTMOperateRecord(1) lists
			// archiving runs and GetTMOperateRecord(2) lists restores.
			return GetSession().GetDataTable("select * from hr_tm_OperateRecord where flag='"+flag+"'");
		}

		public DataTable GetOperatedPeriod()
		{
			// The order is descending by period text. Because that text begins with year and
			// month, the newest period comes first when months are written with two digits.
			return GetSession().GetDataTable("select * from hr_tm_OperatedPeriod order by TMPeriod desc");
		}


		public bool ExecAddData(string period,string operatorName)
		{
			// Stays false until every statement has run. The finally block uses it to choose
			// between commit and rollback.
			bool result = false;
			UserSession = _session;
			IDbSession session =GetDbSession();
			ProcessBox pros=new ProcessBox();
			try
			{
				session.Open();
				session.BeginTransaction();
				// Characters 0–3 and 5–6 give the archive suffix, e.g. 200803 from 2008.03(...). A
				// period text shorter than 30 characters or with non-digits at the parsed offsets
				// throws here or in the date parsing below, which ends in the catch and a
				// rollback.
				string tablename=period.Substring(0,4)+period.Substring(5,2);
				int tablenum=Convert.ToInt32(tablename);
				// The start date is read at offsets 13 and 16 and the end date at offsets 25 and
				// 28 of the period text. Each date takes its own year from offsets 8 and 20, so a
				// range that crosses a year boundary is built correctly.
				DateTime ds =new DateTime(Convert.ToInt32(period.Substring(8,4)),Convert.ToInt32(period.Substring(13,2)),Convert.ToInt32(period.Substring(16,2)));
				DateTime de=new DateTime(Convert.ToInt32(period.Substring(20,4)),Convert.ToInt32(period.Substring(25,2)),Convert.ToInt32(period.Substring(28,2)));
				TimeSpan ts =new TimeSpan();
				ts=de-ds;
				// The count of whole days between the two midnights, e.g. 30 for 2008-03-01 to
				// 2008-03-31. If the end is before the start, the value is negative and none of
				// the day loops run.
				double chanum=ts.TotalDays;
				string strCommand="";
				//刷卡
				pros.Show("正在加载刷卡数据，请稍等......");
				// Runs chanum+1 one-day windows [start+i, start+i+1), e.g. 31 windows covering Mar
				// 1 through Mar 31. The existence test makes a missing archive table a silent
				// no-op. select * relies on live and archive tables having the same column layout.
				for (int i=0;i<=chanum;i++)
				{
					strCommand="if exists(select * from sysobjects where name='hr_tm_OriCardData"+tablenum+"') insert hr_tm_OriCardData select * from hr_tm_OriCardData"+tablenum+" where dDateTime>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDateTime<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
					session.Exec(strCommand);
					strCommand="if exists(select * from sysobjects where name='hr_tm_SignCardData"+tablenum+"') insert hr_tm_SignCardData select * from hr_tm_SignCardData"+tablenum+" where dDateTime>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDateTime<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
					session.Exec(strCommand);
				}

				//加班
				pros.Show("正在加载加班数据，请稍等......");
				// Starts at -1 and stops before chanum, so the windows run from the day before the
				// start up to the day before the end. With 2008-03-01 to 2008-03-31, that is Feb
				// 29 through Mar 30, one day earlier than the card windows. When start equals end,
				// the single window is the day before.
				for (int i=-1;i<chanum;i++)
				{
					strCommand="if exists(select * from sysobjects where name='hr_tm_overtimeresult"+tablenum+"') insert hr_tm_overtimeresult select * from hr_tm_overtimeresult"+tablenum+" where dJbDate>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dJbDate<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
					session.Exec(strCommand);
				}
				//日结果，班段
				pros.Show("正在加载日结果数据班段数据，请稍等......");
				//增加日结果时增加的字段
				strCommand="select lower(name),xtype from syscolumns where id =(select id from sysobjects where name ='hr_tm_dayresult')";
				DataTable dtSource=session.GetDataTable(strCommand);
				// Only the select branch can yield rows. The copy below runs only when both the
				// live list and the archive list have rows.
				strCommand="if exists(select * from sysobjects where name='hr_tm_DayResult"+tablenum+"') select lower(name),xtype from syscolumns where id =(select id from sysobjects where name ='hr_tm_dayresult"+tablenum+"')";
				DataTable dtOld=session.GetDataTable(strCommand);  
				string columns="";
				if(dtOld.Rows.Count>0 && dtSource.Rows.Count>0)
				{
					// Only the columns both tables share with the same type are copied. A live
					// table that has gained columns therefore still accepts rows from an older
					// archive table.
					columns=GetInsertColumns(dtSource,dtOld);
					for (int i=-1;i<chanum;i++)
					{
						strCommand="if exists(select * from sysobjects where name='hr_tm_DayResult"+tablenum+"') insert hr_tm_DayResult("+columns+") select "+columns+" from hr_tm_DayResult"+tablenum+" where dDutyDate>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDutyDate<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
						session.Exec(strCommand);
					}
				}

				//增加班段数据
				strCommand="select lower(name),xtype from syscolumns where id =(select id from sysobjects where name ='hr_tm_DutyPeriodResult')";
				DataTable dtPeriodSource=session.GetDataTable(strCommand);
				strCommand="if exists(select * from sysobjects where name='hr_tm_DutyPeriodResult"+tablenum+"') select lower(name),xtype from syscolumns where id =(select id from sysobjects where name ='hr_tm_DutyPeriodResult"+tablenum+"')";
				DataTable dtPeriodOld=session.GetDataTable(strCommand); 
				if(dtPeriodSource.Rows.Count>0 && dtPeriodOld.Rows.Count>0)
				{
					columns=GetInsertColumns(dtPeriodSource,dtPeriodOld);
					DataTable dtDayResultPk=null;
					// Keys are read from the archive table, from the day before the start through
					// the end date inclusive (<=). This is one day wider than the day-result
					// windows above. Duty-period rows are then copied one key at a time.
					dtDayResultPk=session.GetDataTable("select pk_hr_tm_dayresult from hr_tm_DayResult"+tablenum+" where dDutyDate>= '"+ds.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDutyDate<='"+de.ToString("yyyy-MM-dd HH:mm:ss")+"'");
					if (dtDayResultPk.Rows.Count>0)
					{
						for(int i=0;i<dtDayResultPk.Rows.Count;i++)
						{
							strCommand="if exists(select * from sysobjects where name='hr_tm_DutyPeriodResult"+tablenum+"') insert hr_tm_DutyPeriodResult("+columns+") select "+columns+" from hr_tm_DutyPeriodResult"+tablenum+" where fk_pk_hr_tm_dayresult='"+dtDayResultPk.Rows[i]["pk_hr_tm_dayresult"].ToString()+"'";
							session.Exec(strCommand);
						}
					}
				}


				//删除
				strCommand="";
				// The drops run only after every copy. Each archive table goes entirely, including
				// any rows outside the copied windows. SQL Server DDL is transactional, so a later
				// failure rolls the drops back too.
				strCommand="if exists(select * from sysobjects where name='hr_tm_OriCardData"+tablenum+"') drop table hr_tm_OriCardData"+tablenum;
				session.Exec(strCommand);
				strCommand="if exists(select * from sysobjects where name='hr_tm_SignCardData"+tablenum+"') drop table hr_tm_SignCardData"+tablenum;
				session.Exec(strCommand);
				strCommand="if exists(select * from sysobjects where name='hr_tm_overtimeresult"+tablenum+"') drop table hr_tm_overtimeresult"+tablenum;
				session.Exec(strCommand);
				strCommand="if exists(select * from sysobjects where name='hr_tm_DutyPeriodResult"+tablenum+"') drop table hr_tm_DutyPeriodResult"+tablenum;
				session.Exec(strCommand);
				strCommand="if exists(select * from sysobjects where name='hr_tm_DayResult"+tablenum+"') drop table hr_tm_DayResult"+tablenum;
				session.Exec(strCommand);


				// Removes every row for this period, including duplicates left by archiving the
				// same period more than once.
				strCommand="delete hr_tm_OperatedPeriod where TMPeriod='"+SqlQuote(period)+"'";
				session.Exec(strCommand);
				
				// Positional values: operator, server time, period, flag '2' for a restore, empty
				// memo. The identity RecordID is skipped.
				strCommand="insert hr_tm_OperateRecord values('"+SqlQuote(operatorName)+"',getdate(),'"+SqlQuote(period)+"','2','')";
				session.Exec(strCommand);
				result=true;
				pros.Show("加载完成！");
				pros.Close();
			}
			catch(Exception ex)
			{
				pros.Close();
				// Any failure lands here, including a malformed period or a failed statement. Only
				// the message is kept, and result stays false.
				_errMeg=ex.Message;
			}
			finally
			{
				// With result false, the rollback undoes every copy, drop and log row made so far.
				// The session is closed in either case.
				if (result)
				{
					session.Commit();
				}
				else
				{
					session.Rollback();
				}
				session.Close();
			}
			return result;
		}

		/// <summary>
		/// Returns the comma-joined names from oldCol that also appear in newCol with the same
		/// xtype, in oldCol's order, leaving out irecordid. Example: oldCol
		/// (a,56),(irecordid,56),(b,167) and newCol (b,167),(a,61) give "b". When nothing matches,
		/// the empty text makes Substring(1) throw ArgumentOutOfRangeException, which the callers'
		/// catch turns into a rollback.
		/// </summary>
		private string GetInsertColumns(DataTable oldCol,DataTable newCol)
		{
			string columns="";
			if(newCol.Rows.Count>0)
			{
				for(int i=0;i<oldCol.Rows.Count;i++)
				{
					foreach(DataRow dr in newCol.Rows)
					{
						if (dr[0].ToString()==oldCol.Rows[i][0].ToString() && dr["xtype"].ToString()==oldCol.Rows[i]["xtype"].ToString())
						{
							// In the DayResult archive table that ExecUData creates, iRecordId is
							// an IDENTITY column and rejects explicit values. Leaving it out lets
							// each target table fill it itself.
							if (dr[0].ToString()!="irecordid" )
							{
								columns=columns+","+dr[0].ToString();
							}
						}
					}
				}
			}
			// Drops the leading comma that each appended name carries.
			return columns.Substring(1);
		}

		/// <summary>
		/// Archives a period. For each selected kind of data it creates the yyyyMM table, or, if it
		/// already exists, removes from it the rows that are still live. It then copies the period's rows into that table,
		/// deletes them from the live table, and finally logs the operation. All of this runs in
		/// one transaction, with the same commit and rollback rule as ExecAddData.
		/// </summary>
		public bool ExecUData(string period,bool isCardData, bool isDayResult,bool isOverTime,string OperatorName)
		{
			bool result = false;
			UserSession = _session;
			IDbSession session =GetDbSession();
			ProcessBox pros=new ProcessBox();
			try
			{
				session.Open();
				session.BeginTransaction();
				string tablename=period.Substring(0,4)+period.Substring(5,2);
				int tablenum=Convert.ToInt32(tablename);
				DateTime ds =new DateTime(Convert.ToInt32(period.Substring(8,4)),Convert.ToInt32(period.Substring(13,2)),Convert.ToInt32(period.Substring(16,2)));
				DateTime de=new DateTime(Convert.ToInt32(period.Substring(20,4)),Convert.ToInt32(period.Substring(25,2)),Convert.ToInt32(period.Substring(28,2)));
				TimeSpan ts =new TimeSpan();
				ts=de-ds;
				// Card windows run from the start through the end date. Overtime and day-result
				// windows run from the day before the start to the day before the end, as in
				// ExecAddData.
				double chanum=ts.TotalDays;
				string strCommand="";
				//刷卡
				if (isCardData)
				{
					pros.Show("正在卸载刷卡数据，请稍等......");
					// An existing archive table is kept, and only rows that are still live are
					// removed from it, so archiving the same period again replaces those rows
					// instead of duplicating them. The
					// constraint names carry the yyyyMM suffix so that they stay unique across
					// periods.
					strCommand="if exists(select * from sysobjects where name='hr_tm_OriCardData"+tablenum+"') begin delete hr_tm_OriCardData"+tablenum+" where uRecordId in (select uRecordId from hr_tm_OriCardData) end else create table hr_tm_OriCardData"+tablenum+"";
					strCommand+="(	[uRecordId] [UFUID] NOT NULL ,	[cPsn_Num] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NOT NULL ,	[vCardNo] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[dDateTime] [datetime] NULL ,";
					strCommand+="[bDuty] [bit] NULL ,	[bOverTime] [bit] NULL ,	[bManual] [bit] NULL ,	[iPeriodId] [nvarchar] (60) COLLATE Chinese_PRC_CI_AS NULL ,	[iFlag] [int] NULL CONSTRAINT [DF__hr_tm_Ori"+tablenum+"__iFlag__780D11B0] DEFAULT (0),	[cOptPsn_Num] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="[dSysTime] [datetime] NULL ,	[vRemark] [nvarchar] (255) COLLATE Chinese_PRC_CI_AS NULL ,	[vReason] [nvarchar] (30) COLLATE Chinese_PRC_CI_AS NULL ,	[dOldDateTime] [datetime] NULL ,	[iRecordID] [int] NULL ,	[bLastFlag] [bit] NULL ,	[vStatus1] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="[nStatus2] [numeric](5, 1) NULL ,	[bEffect] [bit] NULL ,	CONSTRAINT [PK_HR_TM_ORICARDDATA"+tablenum+"] PRIMARY KEY  CLUSTERED	(		[uRecordId]	)  ON [PRIMARY] ) ON [PRIMARY]";
					session.Exec(strCommand);
					strCommand="if exists(select * from sysobjects where name='hr_tm_SignCardData"+tablenum+"') begin delete hr_tm_SignCardData"+tablenum+" where uRecordId in (select uRecordId from hr_tm_SignCardData) end else create table hr_tm_SignCardData"+tablenum+"";
					strCommand+="(	[uRecordId] [UFUID] NOT NULL ,	[cPsn_Num] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NOT NULL ,	[vCardNo] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[dDateTime] [datetime] NULL ,	[bDuty] [bit] NULL ,	[bOverTime] [bit] NULL ,	[bManual] [bit] NULL ,	[iPeriodId] [nvarchar] (60) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="[iFlag] [int] NULL ,	[cOptPsn_Num] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[dSysTime] [datetime] NULL ,	[vRemark] [nvarchar] (255) COLLATE Chinese_PRC_CI_AS NULL ,	[vReason] [nvarchar] (30) COLLATE Chinese_PRC_CI_AS NULL ,	[dOldDateTime] [datetime] NULL ,	[iRecordId] [int] NULL ,	[bLastFlag] [bit] NULL ,";
					strCommand+="[vStatus1] [nvarchar] (50) COLLATE Chinese_PRC_CI_AS NULL ,	[nStatus2] [numeric](5, 1) NULL ,	[bEffect] [bit] NULL ,	CONSTRAINT [PK_hr_tm_SignCardData"+tablenum+"] PRIMARY KEY  CLUSTERED 	(		[uRecordId]	)  ON [PRIMARY] ) ON [PRIMARY]";
					session.Exec(strCommand);
					// All windows are copied before any are deleted. Rows still live were removed
					// from the archive table above, so copying them again cannot collide on the
					// uRecordId primary key.
					for (int i=0;i<=chanum;i++)
					{
						strCommand="insert hr_tm_OriCardData"+tablenum+" select * from hr_tm_OriCardData where dDateTime>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDateTime<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
						session.Exec(strCommand);
						strCommand="insert hr_tm_SignCardData"+tablenum+" select * from hr_tm_SignCardData where dDateTime>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDateTime<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
						session.Exec(strCommand);
					}
					for (int i=0;i<=chanum;i++)
					{
						strCommand="delete hr_tm_OriCardData where dDateTime>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDateTime<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
						session.Exec(strCommand);
						strCommand="delete hr_tm_SignCardData where dDateTime>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDateTime<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
						session.Exec(strCommand);
					}
				}

				//加班
				if (isOverTime)
				{
					pros.Show("正在卸载加班数据，请稍等......");
					// Same keep-or-create pattern as the card tables, keyed on uRecordId. The
					// constraint names carry the yyyyMM suffix.
					strCommand="if exists(select * from sysobjects where name='hr_tm_overtimeresult"+tablenum+"') begin delete hr_tm_overtimeresult"+tablenum+" where uRecordId in (select uRecordId from hr_tm_overtimeresult) end else create table hr_tm_overtimeresult"+tablenum+"";
					strCommand+="(	[uRecordId] [UFUID] NOT NULL ,	[uOverTimeCode] [UFUID] NOT NULL ,	[cPsn_Num] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NOT NULL ,	[nOvertimeHours] [numeric](6, 2) NULL CONSTRAINT [DF__hr_tm_Ove__nOver"+tablenum+"__065B3107] DEFAULT (0),	[nSubOVTime] [numeric](10, 4) NULL ,	[vCardTime] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[nManHours] [numeric](6, 2) NULL ,	[dJbDate] [UFDate] NULL ,	[vJbCode] [nvarchar] (4) COLLATE Chinese_PRC_CI_AS NULL ,	[vReason] [nvarchar] (60) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="[vApprover] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[vRemark] [nvarchar] (255) COLLATE Chinese_PRC_CI_AS NULL ,	[dBeginTime] [UFTime] NULL ,	[dEndTime] [UFTime] NULL ,	[nMaxDelay] [numeric](6, 2) NULL ,	[nMaxLeave] [numeric](6, 2) NULL ,	[nAbsent0] [numeric](6, 2) NULL ,	[nAbsent1] [numeric](6, 2) NULL ,	[nRestTime] [numeric](6, 2) NULL ,	[dDutyTime] [UFTime] NULL ,	[dOffTime] [UFTime] NULL ,	[bOverDate] [int] NULL CONSTRAINT [DF__hr_tm_Ove__bOver"+tablenum+"__71591FDC] DEFAULT (0),";
					strCommand+="[bOverDate2] [int] NULL CONSTRAINT [DF__hr_tm_Ove__bOver"+tablenum+"__724D4415] DEFAULT (0),	[bPeriod] [int] NULL CONSTRAINT [DF__hr_tm_Ove__bPeri"+tablenum+"__7341684E] DEFAULT (0),	[bCompute] [int] NULL CONSTRAINT [DF__hr_tm_Ove__bComp"+tablenum+"__74358C87] DEFAULT (0),	[iComputeType] [int] NULL ,	[dOVStartCard] [UFDatetime] NULL ,	[dOVEndCard] [UFDatetime] NULL ,	[iRecordId] [int] NULL ,	[bLastFlag] [bit] NULL ,	[vStatus1] [nvarchar] (30) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="[nStatus2] [numeric](5, 1) NULL ,	[iActualOverMinute] [int] NULL ,	[cAuditorNum] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[cAuditor] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[dAuditTime] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[bAuditFlag] [bit] NULL CONSTRAINT [DF__hr_tm_Ove__bAudi"+tablenum+"__5E3DC075] DEFAULT (0),	[cCreatorNum] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[cCreator] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[dCreatTime] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="[cOperatorNum] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[cOperator] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[dOperatTime] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	CONSTRAINT [PK_HR_TM_OVERTIMERESULT"+tablenum+"] PRIMARY KEY  CLUSTERED 	(		[uRecordId]	)  ON [PRIMARY] ) ON [PRIMARY]";
					session.Exec(strCommand);
					// Copies every window before the delete loop below removes the same windows
					// from the live table.
					for (int i=-1;i<chanum;i++)
					{
						strCommand="insert hr_tm_overtimeresult"+tablenum+" select * from hr_tm_overtimeresult where dJbDate>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dJbDate<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
						session.Exec(strCommand);
					}
					for (int i=-1;i<chanum;i++)
					{
						strCommand="delete hr_tm_overtimeresult where dJbDate>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dJbDate<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
						session.Exec(strCommand);
					}
				}

				//日结果，班段
				if (isDayResult)
				{
					pros.Show("正在卸载日结果和班段结果数据，请稍等......");
					// Archive rows whose key is still live are removed first. This avoids clashes
					// on the primary key and on the unique (cPsn_Num, dDutyDate) constraint when
					// the same period is archived again.
					strCommand="if exists(select * from sysobjects where name='hr_tm_DayResult"+tablenum+"') begin delete hr_tm_DayResult"+tablenum+" where pk_hr_tm_DayResult in (select pk_hr_tm_DayResult from hr_tm_DayResult) end else create table hr_tm_DayResult"+tablenum+"";
					strCommand+="([iRecordId] [int] IDENTITY (1, 1) NOT NULL ,	[cPsn_Num] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[dDutyDate] [UFDate] NOT NULL ,	[cDutyCode] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[nWorkHours] [numeric](4, 2) NULL ,	[nWorkHours1] [numeric](4, 2) NULL ,	[nAbsentHour] [numeric](7, 2) NULL ,	[iAbsentTimes] [int] NULL ,	[nEAbsentMinute] [int] NULL ,	[iEAbsentTimes] [int] NULL ,	[nLAbsentMinute] [int] NULL ,	[iLAbsentTimes] [int] NULL ,	[vRemark] [nvarchar] (500) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="	[bLastFlag] [bit] NULL ,	[vStatus1] [nvarchar] (50) COLLATE Chinese_PRC_CI_AS NULL ,	[nStatus2] [numeric](4, 0) NULL ,	[cDepCode] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[pk_hr_tm_DayResult] [UFUID] NOT NULL ,	[cpsn_name] [nvarchar] (40) COLLATE Chinese_PRC_CI_AS NULL ,	[p1Start] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p1StartCard] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p2Start] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p2StartCard] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="[p3Start] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p3StartCard] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p1End] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p1EndCard] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p2End] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p2EndCard] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p3End] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[p3EndCard] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[rDutyType] [UFreference] NULL ,	[rDateProperty] [UFreference] NULL ,";
					strCommand+="[iWorkMinute] [int] NULL ,	[nWorkDays] [numeric](4, 2) NULL ,	[iActualWorkMinute] [int] NULL ,	[nActualWorkDays] [numeric](4, 2) NULL ,	[iAbsentMinute] [int] NULL ,	[iLateOverTimes] [int] NULL ,	[iLeaveOverTimes] [int] NULL ,	[iAbsentOverTimes] [int] NULL ,	[iLateOverTime] [int] NULL ,	[iLeaveOverTime] [int] NULL ,	[iAbsentOverMinute] [int] NULL ,	[nAbsentOverHours] [numeric](7, 2) NULL ,	[iSignCardTimes] [int] NULL ,	[iLackCardTimes] [int] NULL ,	[iSignCardTimesForOver] [int] NULL ,	[iLackCardTimesForOver] [int] NULL ,";
					strCommand+="[rLeaveType1] [UFreference] NULL ,	[iLeaveMinute1] [int] NULL ,	[nLeaveHours1] [numeric](7, 2) NULL ,	[nLeaveDays1] [numeric](4, 2) NULL ,	[rLeaveType2] [UFreference] NULL ,	[iLeaveMinute2] [int] NULL ,	[nLeaveHours2] [numeric](7, 2) NULL ,	[nLeaveDays2] [numeric](4, 2) NULL ,	[iErrandMinute] [int] NULL ,	[nErrandHours] [numeric](7, 2) NULL ,	[rErrandType1] [UFreference] NULL ,	[nErrandHours1] [numeric](7, 2) NULL ,	[nErrandDays1] [numeric](4, 2) NULL ,	[rErrandType2] [UFreference] NULL ,	[nErrandHours2] [numeric](7, 2) NULL ,";
					strCommand+="[nErrandDays2] [numeric](4, 2) NULL ,	[rOverTimeType1] [UFreference] NULL ,	[iOverTimeMinute1] [int] NULL ,	[nOverTimeHours1] [numeric](7, 2) NULL ,	[rOverTimeType2] [UFreference] NULL ,	[iOverTimeMinute2] [int] NULL ,	[nOverTimeHours2] [numeric](7, 2) NULL ,	[rOverTimeType3] [UFreference] NULL ,	[iOverTimeMinute3] [int] NULL ,	[nOverTimeHours3] [numeric](7, 2) NULL ,	[rOverTimeType4] [UFreference] NULL ,	[iOverTimeMinute4] [int] NULL ,	[nOverTimeHours4] [numeric](7, 2) NULL ,	[p4Start] [UFDatetime] NULL ,	[p4End] [UFDatetime] NULL ,	[p4StartCard] [UFDatetime] NULL ,";
					strCommand+="[p4EndCard] [UFDatetime] NULL ,	[p5Start] [UFDatetime] NULL ,	[p5End] [UFDatetime] NULL ,	[p5StartCard] [UFDatetime] NULL ,	[p5EndCard] [UFDatetime] NULL ,	[dDutyCardStart] [UFDatetime] NULL ,	[dDutyCardEnd] [UFDatetime] NULL ,	[dDutyStart] [UFDatetime] NULL ,	[dDutyOff] [UFDatetime] NULL ,	[vVacPeriod] [nvarchar] (4) COLLATE Chinese_PRC_CI_AS NULL ,	[bNormal] [UFreference] NULL CONSTRAINT [DF__hr_tm_Day__bNorm"+tablenum+"__26ED8B8B] DEFAULT ('1'),	[cAuditorNum] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[cAuditor] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="[dAuditTime] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[bAuditFlag] [bit] NULL CONSTRAINT [DF__hr_tm_Day__bAudi"+tablenum+"__5B6153CA] DEFAULT (0),	[cCreatorNum] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[cCreator] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[dCreatTime] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	[cOperatorNum] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[cOperator] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[dOperatTime] [nvarchar] (19) COLLATE Chinese_PRC_CI_AS NULL ,	CONSTRAINT [PK_HR_TM_DAYRESULT_NEW"+tablenum+"] PRIMARY KEY  CLUSTERED ";
					strCommand+="	(		[pk_hr_tm_DayResult]	)  ON [PRIMARY] ,	CONSTRAINT [unq_hr_tm_dayresult"+tablenum+"] UNIQUE  NONCLUSTERED 	(		[cPsn_Num],		[dDutyDate]	)  ON [PRIMARY] ) ON [PRIMARY]";
					session.Exec(strCommand);
					strCommand="if exists(select * from sysobjects where name='hr_tm_DutyPeriodResult"+tablenum+"') begin delete hr_tm_DutyPeriodResult"+tablenum+" where pk_hr_tm_DutyPeriodResult in (select pk_hr_tm_DutyPeriodResult from hr_tm_DutyPeriodResult) end else create table hr_tm_DutyPeriodResult"+tablenum+"";
					strCommand+="(	[pk_hr_tm_DutyPeriodResult] [UFUID] NOT NULL ,	[fk_pk_hr_tm_DayResult] [uniqueidentifier] NULL ,	[iRecordId] [int] NULL ,	[bLastFlag] [bit] NULL ,	[vStatus1] [nvarchar] (50) COLLATE Chinese_PRC_CI_AS NULL ,	[nStatus2] [numeric](5, 1) NULL ,	[nWorkMinute] [int] NULL ,	[iLAbsentMinute] [int] NULL ,	[iEAbsentMinute] [int] NULL ,	[iAbsentMinute] [int] NULL ,	[dDutyTime] [UFDatetime] NULL ,	[dOffTime] [UFDatetime] NULL ,	[dBeginTime] [UFDatetime] NULL ,	[dEndTime] [UFDatetime] NULL ,	[dActualDutyTime] [UFDatetime] NULL ,	[rSignCardReason1] [UFreference] NULL ,";
					strCommand+="[dActualOffTime] [UFDatetime] NULL ,	[rSignCardReason2] [UFreference] NULL ,	[rLeaveType1] [UFreference] NULL ,	[dLeaveStart1] [UFDatetime] NULL ,	[dLeaveEnd1] [UFDatetime] NULL ,	[iLeaveMinute1] [int] NULL ,	[rLeaveType2] [UFreference] NULL ,	[dLeaveStart2] [UFDatetime] NULL ,	[dLeaveEnd2] [UFDatetime] NULL ,	[iLeaveMinute2] [int] NULL ,	[rOverTimeType1] [UFreference] NULL ,	[iOverTimeMinute1] [int] NULL ,	[rOverTimeType2] [UFreference] NULL ,	[iOverTimeMinute2] [int] NULL ,	[iDutyPeriodType] [int] NULL ,	[cPsn_Num] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,";
					strCommand+="[dPrePeriodSignEnd] [UFDatetime] NULL ,	[dPrePeriodOff] [UFDatetime] NULL ,	[dNextPeriodSignStart] [UFDatetime] NULL ,	[dNextPeriodDuty] [UFDatetime] NULL ,	[vVacPeriod1] [nvarchar] (4) COLLATE Chinese_PRC_CI_AS NULL ,	[vVacPeriod2] [nvarchar] (4) COLLATE Chinese_PRC_CI_AS NULL ,	[cDutyCode] [nvarchar] (20) COLLATE Chinese_PRC_CI_AS NULL ,	[iOrder] [int] NULL ,	[bOverTimePeriod] [bit] NULL ,	[bBadResultForOverPeriod] [bit] NULL ,	CONSTRAINT [PK_HR_TM_DutyPeriodResult"+tablenum+"] PRIMARY KEY  CLUSTERED 	(		[pk_hr_tm_DutyPeriodResult]	)  ON [PRIMARY] ) ON [PRIMARY]";
					session.Exec(strCommand);

					//增加日结果时增加的字段
					strCommand="select lower(name),xtype from syscolumns where id =(select id from sysobjects where name ='hr_tm_dayresult')";
					DataTable dtSource=session.GetDataTable(strCommand);
					// After the create above, the archive table exists, so this lists its columns.
					// The copy stays gated on both lists having rows.
					strCommand="if exists(select * from sysobjects where name='hr_tm_DayResult"+tablenum+"') select lower(name),xtype from syscolumns where id =(select id from sysobjects where name ='hr_tm_dayresult"+tablenum+"')";
					DataTable dtOld=session.GetDataTable(strCommand);  
					string columns="";
					if(dtOld.Rows.Count>0 && dtSource.Rows.Count>0)
					{
						columns=GetInsertColumns(dtSource,dtOld);
						for (int i=-1;i<chanum;i++)
						{
							// Needs no existence check, because the target table was created or
							// kept earlier in this transaction.
							strCommand="insert hr_tm_DayResult"+tablenum+"("+columns+") select "+columns+" from hr_tm_DayResult where dDutyDate>='"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDutyDate<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
							session.Exec(strCommand);
						}
					}

					//增加班段数据
					strCommand="select lower(name),xtype from syscolumns where id =(select id from sysobjects where name ='hr_tm_DutyPeriodResult')";
					DataTable dtPeriodSource=session.GetDataTable(strCommand);
					strCommand="if exists(select * from sysobjects where name='hr_tm_DutyPeriodResult"+tablenum+"') select lower(name),xtype from syscolumns where id =(select id from sysobjects where name ='hr_tm_DutyPeriodResult"+tablenum+"')";
					DataTable dtPeriodOld=session.GetDataTable(strCommand); 
					DataTable dtDayResultPk=null;
					if(dtPeriodSource.Rows.Count>0 && dtPeriodOld.Rows.Count>0)
					{
						columns=GetInsertColumns(dtPeriodSource,dtPeriodOld);
						// The key range runs from the day before the start up to but not including
						// the end date, the same window as the day results archived here.
						dtDayResultPk=session.GetDataTable("select pk_hr_tm_dayresult from hr_tm_DayResult where dDutyDate>= '"+ds.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDutyDate<'"+de.ToString("yyyy-MM-dd HH:mm:ss")+"'");
						if (dtDayResultPk.Rows.Count>0)
						{
							for(int i=0;i<dtDayResultPk.Rows.Count;i++)
							{
								// One insert per day-result key, copying every duty-period row
								// that points at that key.
								strCommand="insert hr_tm_DutyPeriodResult"+tablenum+"("+columns+") select "+columns+" from hr_tm_DutyPeriodResult where fk_pk_hr_tm_dayresult='"+dtDayResultPk.Rows[i]["pk_hr_tm_dayresult"].ToString()+"'";
								session.Exec(strCommand);
							}
						}
					}

					// Day results are deleted only after the duty-period keys were read. Once
					// these rows are gone, the key query would return nothing, and the matching
					// duty-period rows could not be found.
					for (int i=-1;i<chanum;i++)
					{
						strCommand="delete hr_tm_DayResult where dDutyDate>= '"+ds.AddDays(i).ToString("yyyy-MM-dd HH:mm:ss")+"' and dDutyDate<'"+ds.AddDays(i+1).ToString("yyyy-MM-dd HH:mm:ss")+"'";
						session.Exec(strCommand);
					}
					if (dtDayResultPk.Rows.Count>0)
					{
						for(int i=0;i<dtDayResultPk.Rows.Count;i++)
						{
							// Uses the keys read before the day-result delete, so the duty periods
							// removed are exactly the ones copied above.
							strCommand="delete hr_tm_DutyPeriodResult where fk_pk_hr_tm_dayresult='"+dtDayResultPk.Rows[i]["pk_hr_tm_dayresult"].ToString()+"'";
							session.Exec(strCommand);
						}
					}
				}

				// Flag '1' marks an archiving run. The log row and the period row below are
				// written even when all three data flags are false.
				strCommand="insert hr_tm_OperateRecord values('"+SqlQuote(OperatorName)+"',getdate(),'"+SqlQuote(period)+"','1','')";
				session.Exec(strCommand);

				// The table has no uniqueness on TMPeriod, so archiving a period twice adds a
				// second row. ExecAddData's delete removes all of them.
				strCommand="insert hr_tm_OperatedPeriod values('"+SqlQuote(period)+"','')";
				session.Exec(strCommand);

				result=true;
				pros.Show("卸载完成！");
				pros.Close();
			}
			catch(Exception ex)
			{
				pros.Close();
				_errMeg=ex.Message;
			}
			finally
			{
				if (result)
				{
					session.Commit();
				}
				else
				{
					session.Rollback();
				}
				session.Close();
			}
			return result;
		}

		public DataTable GetAllTable() 
		{
			// Lists user tables (xtype 'u') whose names begin with hr or wa, ordered by name.
			return GetSession().GetDataTable("select [name] from dbo.sysobjects where ( name like 'hr%' or name like 'wa%')and xtype='u' order by [name]") ;
		}

		public bool IsFinish(string tablename)
		{
			try
			{
				// dbcc dbreindex rebuilds every index on the named table. Quotes are doubled so
				// the name stays inside its literal. Any error, such as an unknown table, gives
				// false and not an exception.
				GetSession().Exec("dbcc dbreindex('"+tablename.Replace("'","''")+"')") ;
			}
			catch
			{
				return false;
			}
			return true;
		}

		//判断考勤模块是否已经启用
		public bool JudgeTM()
		{
			DataTable tmptable;
			// Only the select branch can yield rows, so true means the parameters table exists and
			// holds at least one row.
			tmptable=GetSession().GetDataTable("if exists(select * from sysobjects where name='hr_tm_parameters')select * from hr_tm_parameters else print 'false'");
			if(tmptable.Rows.Count>0)return true;
			return false;
		}
	}
}
