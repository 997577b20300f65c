/*
 * Decides whether the connected database has been in use long enough to pass a demo limit. Each
 * private *_UsedMonth method queries one module's tables on the shared connection and returns a
 * month estimate; some return 4 as a flag that already exceeds DEMOMONTH instead of a real count.
 * DemoInvalidate finds those methods by reflection and runs them until one exceeds DEMOMONTH. It
 * caches the verdict in a static table keyed by server and database id. readCache must run before
 * writeCache, because it fills in the key and the @@DBTS stamp that writeCache stores.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Collections;
using selsaro.VariousTech.securityAndCreditIdentity;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.Login.BO {
	internal class ValidateDemo
	{
		/// <summary>
		/// Every query method uses this connection, and the class never opens or closes it, so the
		/// caller must pass an already open connection.
		/// </summary>
		private SqlConnection m_Conn;
		private string m_AccID;
		public string AccID
		{
			set {m_AccID=value;}
		}
		public ValidateDemo(SqlConnection conn)
		{
			m_Conn=conn;
			// The table is static, so the first instance creates it and every later instance
			// shares it; cached verdicts outlive a single object.
			if(m_DemoCollection==null)
			{
				m_DemoCollection=new Hashtable();
			}
		}

		/// <summary>
		/// Spans from the lowest to the highest ledger period between 1 and 12, inclusive; for
		/// example min 2 and max 7 give 7 - 2 + 1 = 6. An empty table leaves 0.
		/// </summary>
		private int GL_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				cmd.CommandText="SELECT Min(iperiod) AS MinPeriod, Max(iperiod) AS MaxPeriod From GL_accvouch  WHERE iperiod>=1 And iperiod<=12";
				SqlDataReader dr=cmd.ExecuteReader();
				// Min and Max over no rows come back as DBNull, so both are checked before
				// parsing.
				if(dr.Read()&&(!(dr["MaxPeriod"] is DBNull))&&(!(dr["MinPeriod"] is DBNull)))
				{
					usedMonth=int.Parse(dr["MaxPeriod"].ToString())-Convert.ToInt16(dr["MinPeriod"].ToString()) + 1;
				}
				// The reader is closed before returning because the connection is shared by the
				// next query method.
				dr.Close();
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;

		}
		private int FA_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Uses the same inclusive period span as the ledger check, but over every row of
				// fa_Total with no period range filter.
				cmd.CommandText="SELECT MAX(iPeriod) as End_Period,MIN(iPeriod) as Start_Period FROM fa_Total";
				SqlDataReader dr=cmd.ExecuteReader();
				if(dr.Read()&&(!(dr["End_Period"] is DBNull))&&(!(dr["Start_Period"] is DBNull)))
				{
					usedMonth=int.Parse(dr["End_Period"].ToString())-int.Parse(dr["Start_Period"].ToString()) + 1;
				}
				dr.Close();
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
		}
		private int WA_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Counts distinct months that have data rather than a span, so months with gaps
				// between them do not inflate the result.
				cmd.CommandText="SELECT Count(distinct iMonth)  FROM WA_GZData ";
				usedMonth=(int)cmd.ExecuteScalar();
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;

		}
		private int FD_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Returns the raw month difference with no +1, so dates that all fall in one
				// calendar month yield 0.
				cmd.CommandText="select datediff(month,min([dbill_date]),max([dbill_date])) as date1 from FD_AccSum";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:int.Parse(cmd.ExecuteScalar().ToString());
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;

		}
		private int SA_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// datediff(month) counts month boundaries crossed, so 31 Jan to 1 Feb gives 1 and
				// the ++ below makes it 2 months spanned. An empty table gives NULL, which becomes
				// 0 and then 1.
				cmd.CommandText="select datediff(month,min([dDate]),max([dDate])) as date1 from DispatchList";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;

		}
		private int CA_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Distinct period count plus one; an empty table therefore reports 1, not 0.
				cmd.CommandText="SELECT count(DISTINCT iPeriod) FROM CA_AmoCt";
				usedMonth=(int)cmd.ExecuteScalar();
				usedMonth++;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;

		}
		private int AR_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Receivable rows share Ap_Detail with payables and are picked out by cFlag;
				// period 0 rows are excluded from the span.
				cmd.CommandText="SELECT Min(iPeriod) AS MinPeriod, Max(iPeriod) AS MaxPeriod From Ap_Detail WHERE cFlag='AR' and iPeriod>0";
				SqlDataReader dr=cmd.ExecuteReader();
				if(dr.Read()&&(!(dr["MaxPeriod"] is DBNull))&&(!(dr["MinPeriod"] is DBNull)))
				{
					usedMonth=int.Parse(dr["MaxPeriod"].ToString())-int.Parse(dr["MinPeriod"].ToString()) + 1;
				}
				dr.Close();
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}
		private int AP_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Same inclusive span as the receivable check, restricted to the payable flag.
				cmd.CommandText="SELECT Min(iPeriod) AS MinPeriod, Max(iPeriod) AS MaxPeriod From Ap_Detail WHERE cFlag='AP' and iPeriod>0";
				SqlDataReader dr=cmd.ExecuteReader();
				if(dr.Read()&&(!(dr["MaxPeriod"] is DBNull))&&(!(dr["MinPeriod"] is DBNull)))
				{
					usedMonth=int.Parse(dr["MaxPeriod"].ToString())-int.Parse(dr["MinPeriod"].ToString()) + 1;
				}
				dr.Close();
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}
		private int IA_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Rows with any of the three flags set to a nonzero value are left out of the date
				// span.
				cmd.CommandText="SELECT datediff(month,min([dDate]),max([dDate])) as date1 FROM RdRecord WHERE bIAFirst=0 AND bPUFirst=0 AND bIsSTQc=0";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:int.Parse(cmd.ExecuteScalar().ToString());
				usedMonth++;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;

		}
		private int PU_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Checks three purchasing sources in turn and stops at the first whose month span
				// exceeds 3. Otherwise the last source's span is returned, even when an earlier
				// one was larger.
				cmd.CommandText="SELECT datediff(month,min([dPODate]),max([dPODate])) as date1 FROM PO_Pomain";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
				if(usedMonth>3)
					return usedMonth;
				// Arrival vouchers of the outsourced-processing business type are excluded here;
				// OM_UsedMonth counts them instead.
				cmd.CommandText="SELECT datediff(month,min([dDate]),max([dDate])) as date1 FROM PU_ArrivalVouch where cbustype <>'委外加工'";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
				if(usedMonth>3)
					return usedMonth;
				cmd.CommandText="SELECT datediff(month,min([dPBVDate]),max([dPBVDate])) as date1 FROM PurBillVouch where isnull(bOriginal,0)=0 and isnull(bFirst,0)=0 and cSource=N'采购'";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;

		}
		private int PM_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// The test is on the raw difference (> 2) and the +1 is applied only on return. If
				// no source passes, the last raw difference, at most 2, is returned without +1.
				cmd.CommandText="select datediff(month,min([dDate]),max([dDate])) as date1 from Pm_PriElementvouch";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				if(usedMonth>2)
					return usedMonth+1;
				cmd.CommandText="SELECT datediff(month,min([dDate]),max([dDate])) as date1 FROM Pm_RecordIn";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				if(usedMonth>2)
					return usedMonth+1;
				// Uses a period difference rather than datediff. isnull turns an empty result into
				// 0 - 0 = 0, and only rows with some nonzero amount are counted.
				cmd.CommandText="SELECT isnull(max(iPeriod),0)-isnull(min(iPeriod),0) as date1 from PM_ItemCost where iAmount>0 or iFINAmount>0 or iWIPAmount>0";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:int.Parse(cmd.ExecuteScalar().ToString());
				if(usedMonth>2)
					return usedMonth+1;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}
		private int NB_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Measures days and maps the result to a flag: more than 90 days gives 4, which
				// exceeds DEMOMONTH, and anything else gives 0.
				cmd.CommandText="select datediff(day,min([dbilldate]),max([dbilldate])) as date1 from nb_payment";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth=usedMonth>90?4:0;
				if(usedMonth>3)
					return usedMonth;
				cmd.CommandText="select datediff(day,min([dbilldate]),max([dbilldate])) as date1 from NB_Private";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth=usedMonth>90?4:0;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}

       #region QM UsedMonth
       /// <summary>
       /// Quality module: checks inspection vouchers first, then the quality-control span across
       /// six FM tables, returning early when the first span exceeds 3.
       /// </summary>
       private int QM_UsedMonth()
       {
           SqlCommand cmd = new SqlCommand();
           int usedMonth = 0;
           cmd.Connection = this.m_Conn;
           try
           {
               //质量-检验管理
               cmd.CommandText = "SELECT datediff(month,min([ddate]),max([ddate])) as date1 FROM qmcheckvoucher";
               usedMonth = cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
               usedMonth++;
               if (usedMonth > 3)
                   return usedMonth;
               //质量-质量控制
               cmd.CommandText="SELECT datediff(month,min([MinDate]),max([MaxDate])) as date1 FROM (" +
                   "select max(dtdate) as MaxDate,min(dtdate) as MinDate from FM_Finance where bType=1 " +
                   "union all select max(dtdate) as MaxDate,min(dtdate) as MinDate from FM_Stock where bType=1 " +
                   "union all select max(dtdate) as MaxDate,min(dtdate) as MinDate from FM_CrBill where bType=1 " +
                   "union all select max(dtdate) as MaxDate,min(dtdate) as MinDate from FM_Partner where bType=1 " +
                   "union all select max(dtdate) as MaxDate,min(dtdate) as MinDate from FM_Deposit where bType=1 " +
                   "union all select max(dtdate) as MaxDate,min(dtdate) as MinDate from FM_Assure where bType=1 ) a";

               usedMonth = cmd.ExecuteScalar() is System.DBNull ? 0 : (int)cmd.ExecuteScalar();
               usedMonth++;
           }
           catch (SqlException e)
           {
               throw new ApplicationException(e.Message);
           }
           return usedMonth;

       }
        #endregion
		/// <summary>
		/// Tries four treasury sources in order and returns the first month span above 3; otherwise
		/// the span of FM_Plan is returned.
		/// </summary>
		private int FM_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				cmd.CommandText="SELECT datediff(month,min([dtForeDate]),max([dtForeDate])) as date1 FROM FM_ForeCashDef";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
				if(usedMonth>3)
					return usedMonth;
				cmd.CommandText="SELECT datediff(month,min([dtCKDate]),max([dtCKDate])) as date1 FROM FM_NBCKD where iQC=0";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
				if(usedMonth>3)
					return usedMonth;
				
				cmd.CommandText="SELECT datediff(month,min([dtJKDate]),max([dtJKDate])) as date1 FROM FM_NBJKD where iQC=0";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
				if(usedMonth>3)
					return usedMonth;
				cmd.CommandText="SELECT datediff(month,min([dtDate]),max([dtDate])) as date1 FROM FM_Plan ";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}
		/// <summary>
		/// Uses counts, not dates. More than 5 forms of type 0 returns 4 at once. With 1 to 5
		/// forms, more than 5 distinct target items gives 4 and fewer gives 0. No forms at all
		/// leaves 0.
		/// </summary>
		private int BG_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				cmd.CommandText="select count(*) as bgtables from BG_Form where iFormType=0";
				usedMonth=(int)cmd.ExecuteScalar();
				if(usedMonth>5)
				{
					usedMonth=4;
					return usedMonth;
				}
				else if(usedMonth>0)
				{
					cmd.CommandText="select count(distinct cItemCode)  as BgItems from dbo.BG_FormItemTargetGroup";
					usedMonth=(int)cmd.ExecuteScalar();
					usedMonth=usedMonth>5?4:0;
				}
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}
		/// <summary>
		/// Spans from a configured start date to the latest result date, with no +1. When no start
		/// date is configured the method returns 0.
		/// </summary>
		private int PA_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			string startdate="";

			cmd.Connection=this.m_Conn;
			try
			{
				// ISNULL turns a stored NULL value into an empty string, which the check below
				// treats as not configured.
				cmd.CommandText="SELECT ISNULL(cValue,'')AS cValue  FROM accinformation with (nolock) WHERE csysid='PA' and cName='dPAPeriodDate'";
				startdate=(string)cmd.ExecuteScalar();
				if(startdate!="")
				{
					// The parameter is added once and reused by both queries below, since only
					// CommandText changes.
					cmd.Parameters.AddWithValue("@startdate",startdate==null?"":startdate);
					cmd.CommandText="SELECT datediff(month,CAST(@startdate AS datetime),max([DDATE])) as date1 FROM ATPResultMain";
					usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
					if(usedMonth>3)
						return usedMonth;
					cmd.CommandText="SELECT datediff(month,CAST(@startdate AS datetime),max([DCALCULATEDATE])) as date1 FROM SQ_SQRESULTMAIN";
					usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
					if(usedMonth>3)
						return usedMonth;
				}

			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}
		/// <summary>
		/// Counts outsourcing orders, outsourced arrivals and outsourced purchase invoices in turn,
		/// stopping at the first month span above 3.
		/// </summary>
		private int OM_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				cmd.CommandText="SELECT datediff(month,min([dDate]),max([dDate])) as date1 FROM OM_MOMain";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
				if(usedMonth>3)
					return usedMonth;
				cmd.CommandText="SELECT datediff(month,min([dDate]),max([dDate])) as date1 FROM PU_ArrivalVouch where cbustype =N'委外加工'";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
				if(usedMonth>3)
					return usedMonth;
				cmd.CommandText="SELECT datediff(month,min([dPBVDate]),max([dPBVDate])) as date1 FROM PurBillVouch where isnull(bOriginal,0)=0 and isnull(bFirst,0)=0 and cSource=N'委外'";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth++;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}
		private int NE_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Same 90-day rule as the other day-based checks: more than 90 days between the
				// first and last loan dates gives 4, otherwise 0.
				cmd.CommandText="select datediff(day,min([dtLoandate]),max([dtLoandate])) as date1 from NE_ExpenVouch ";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth=usedMonth>90?4:0;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
		}
		/// <summary>
		/// Unlike the other day-based checks, this falls back to 1 rather than 0 when neither span
		/// exceeds 90 days. 1 is still at or below DEMOMONTH.
		/// </summary>
		private int CS_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			int maxdays=90;
			int retmonth=4;
            int r_default = 1;
			cmd.Connection=this.m_Conn;
			try
			{
                cmd.CommandText = " select datediff(day,min([dprestartdate]),max([dprestartdate])) as date1 from crm_opportunity ";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				if(usedMonth>maxdays)
					return retmonth;
                cmd.CommandText = " select datediff(day,min([dPlanBegindate]),max([dPlanBegindate])) as date1 from crm_activities ";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				if(usedMonth>maxdays)
					return retmonth;
				return r_default;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
		}
        #region WH UsedMonth
        private int WH_UsedMonth()
        {
            SqlCommand cmd = new SqlCommand();
            int usedMonth = 0;
            cmd.Connection = this.m_Conn;
            try
            {
                // Day span of all voucher dates mapped to 4 or 0 by the 90-day rule.
                cmd.CommandText = "select datediff(day,min([dtvoucherdate]),max([dtvoucherdate])) as date1 from UA_Voucher";
                usedMonth = cmd.ExecuteScalar() is DBNull ? 0 : (int)cmd.ExecuteScalar();
                usedMonth = usedMonth > 90 ? 4 : 0;
            }
            catch (SqlException e)
            {
                throw new ApplicationException(e.Message);
            }
            return usedMonth;
        }
        #endregion
        #region EQ UsedMonth
         private int EQ_UsedMonth()
        {
            SqlCommand cmd = new SqlCommand();
            int usedMonth = 0;
            cmd.Connection = this.m_Conn;
            try
            {
                // Thirty or more equipment records count as past the limit on their own, flagged
                // as 4. Below that, four work tables are checked by month span.
                cmd.CommandText = "SELECT Count(*) as RecNum FROM EQ_EQData ";
                usedMonth = (int)cmd.ExecuteScalar();
                if (usedMonth >= 30)
                {
                    usedMonth = 4;
                }
                else
                {
                    cmd.CommandText = "SELECT datediff(month,min([dtDate]),max([dtDate])) as date1 FROM EQ_WorkPlan";
                    usedMonth = cmd.ExecuteScalar() is DBNull ? 0 : (int)cmd.ExecuteScalar();
                    usedMonth++;
                    if (usedMonth > 3)
                        return usedMonth;

                    cmd.CommandText = "SELECT datediff(month,min([dtDate]),max([dtDate])) as date1 FROM EQ_Work";
                    usedMonth = cmd.ExecuteScalar() is DBNull ? 0 : (int)cmd.ExecuteScalar();
                    usedMonth++;
                    if (usedMonth > 3)
                        return usedMonth;

                    cmd.CommandText = "SELECT datediff(month,min([dtDate]),max([dtDate])) as date1 FROM EQ_Run ";
                    usedMonth = cmd.ExecuteScalar() is DBNull ? 0 : (int)cmd.ExecuteScalar();
                    usedMonth++;
                    if (usedMonth > 3)
                        return usedMonth;

                    cmd.CommandText = "SELECT datediff(month,min([dtDate]),max([dtDate])) as date1 FROM EQ_Trouble ";
                    usedMonth = cmd.ExecuteScalar() is DBNull ? 0 : (int)cmd.ExecuteScalar();
                    usedMonth++;
                }
            }
            catch (SqlException e)
            {
                throw new ApplicationException(e.Message);
            }
            return usedMonth;
        }
        #endregion
        #region CM UsedMonth
        private int CM_UsedMonth()
        {
            SqlCommand cmd = new SqlCommand();
            int usedMonth = 0;
            cmd.Connection = this.m_Conn;
            try
            {
                // Contract setup dates first, then balance production dates; the first span above
                // 3 is returned.
                cmd.CommandText = "SELECT datediff(month,min([strSetupDate]),max([strSetupDate])) as date1 FROM CM_QContractNoVary ";
                usedMonth = cmd.ExecuteScalar() is DBNull ? 0 : (int)cmd.ExecuteScalar();
                usedMonth++;
                if (usedMonth > 3)
                    return usedMonth;

                cmd.CommandText = "SELECT datediff(month,min([dtProduceDate]),max([dtProduceDate])) as date1 FROM CM_Balance ";
                usedMonth = cmd.ExecuteScalar() is DBNull ? 0 : (int)cmd.ExecuteScalar();
                usedMonth++;
            }
            catch (SqlException e)
            {
                throw new ApplicationException(e.Message);
            }
            return usedMonth;
        }
        #endregion
        #region CR UsedMonth
        private int CR_UsedMonth()
        {
            SqlCommand cmd = new SqlCommand();
            int usedMonth = 0;
            cmd.Connection = this.m_Conn;
            try
            {
                // Only the number of company rows matters here: more than 5 gives 4, and any other
                // count gives 0.
                cmd.CommandText = "select count(*) from company ";
                int CompnayNums = (int)cmd.ExecuteScalar();
                if (CompnayNums > 5)
                {
                    usedMonth = 4;
                }
            }
            catch (SqlException e)
            {
                throw new ApplicationException(e.Message);
            }
            return usedMonth;
        }
        #endregion
        #region EX UsedMonth
        private int EX_UsedMonth()
        {
            SqlCommand cmd = new SqlCommand();
            int usedMonth = 0;
            cmd.Connection = this.m_Conn;
            try
            {
                // Single-source month span plus one; an empty table gives 1.
                cmd.CommandText = "SELECT datediff(month,min([ddate]),max([ddate])) as date1 FROM ex_order ";
                usedMonth = cmd.ExecuteScalar() is DBNull ? 0 : (int)cmd.ExecuteScalar();
                usedMonth++;
                if (usedMonth > 3)
                    return usedMonth;
            }
            catch (SqlException e)
            {
                throw new ApplicationException(e.Message);
            }
            return usedMonth;

        }
        #endregion
        #region IM UsedMonth
        private int IM_UsedMonth()
        {
            SqlCommand cmd = new SqlCommand();
            int usedMonth = 0;
            cmd.Connection = this.m_Conn;
            try
            {
                // Same rule as the export check, applied to im_order.
                cmd.CommandText = "SELECT datediff(month,min([ddate]),max([ddate])) as date1 FROM im_order ";
                usedMonth = cmd.ExecuteScalar() is DBNull ? 0 : (int)cmd.ExecuteScalar();
                usedMonth++;
                if (usedMonth > 3)
                    return usedMonth;
            }
            catch (SqlException e)
            {
                throw new ApplicationException(e.Message);
            }
            return usedMonth;
        }
        #endregion
		/// <summary>
		/// Checks creation and request dates of service requests and service bills. The first day
		/// span above 90 returns 4, and otherwise the method returns 1.
		/// </summary>
		private int SR_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			cmd.Connection=this.m_Conn;
			int usedMonth=0;
			int maxdays=90;
			int retmonth=4;
			int default_ret=1;
			try
			{
				cmd.CommandText=" select datediff(day,min(dCreatedDate),max(dCreatedDate)) as date1 from SR_ServiceRequest ";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				if(usedMonth>maxdays)
					return retmonth;
				cmd.CommandText=" select datediff(day,min(dReqDate),max(dReqDate)) as date1 from SR_ServiceRequest ";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				if(usedMonth>maxdays)
					return retmonth;
				cmd.CommandText=" select datediff(day,min(dCreatedDate),max(dCreatedDate)) as date1 from SR_ServiceBill ";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				if(usedMonth>maxdays)
					return retmonth;
				cmd.CommandText=" select datediff(day,min(dReqDate),max(dReqDate)) as date1 from SR_ServiceBill ";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				if(usedMonth>maxdays)
					return retmonth;
				return default_ret;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
		}
		/// <summary>
		/// Parses the scalar through its string form, then applies the 90-day rule, giving 4 or 0.
		/// </summary>
		private int HY_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				cmd.CommandText="select datediff(day,min([ddate]),max([ddate])) as date1 from HY_MoMain";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:int.Parse(cmd.ExecuteScalar().ToString());
				usedMonth=usedMonth>90?4:0;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}
		private int SC_UsedMonth()
		{
			SqlCommand cmd=new SqlCommand();
			int usedMonth=0;
			cmd.Connection=this.m_Conn;
			try
			{
				// Account-book dates are checked first. If that span is not over 90 days, the span
				// between the earliest NoteBegin and the latest NoteEnd parameter value is tested
				// the same way.
				cmd.CommandText="select datediff(day,min([AcctDate]),max([AcctDate])) as date1 from cn_acctbook";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth=usedMonth>90?4:0;
				if(usedMonth>3)
					return usedMonth;
				cmd.CommandText="select datediff(day,(select min(ParaValue) from cn_AcctParam where ParaName='NoteBegin'),(select max(ParaValue) from cn_AcctParam where ParaName='NoteEnd') ) as date1";
				usedMonth=cmd.ExecuteScalar() is DBNull?0:(int)cmd.ExecuteScalar();
				usedMonth=usedMonth>90?4:0;
			}
			catch(SqlException e)
			{
				throw new ApplicationException(e.Message);
			}
			return usedMonth;
	
		}
		/// <summary>
		/// Returns true when any module reports more than DEMOMONTH. A fresh cached verdict for the
		/// same database and unchanged data is reused instead of querying again.
		/// </summary>
		public bool DemoInvalidate()
		{
			bool isDemo=false;
			int usedmonth=0;
			CommonParameters CommP=new CommonParameters();
			string dbid=string.Empty;
			// On a cache miss, readCache has still filled dbid and CommP.Para1 with the current
			// stamp, and writeCache below relies on both.
			if(readCache(ref CommP,ref dbid))
			{
				isDemo=CommP.Para2;
			}
			else
			{
				Type thisType=this.GetType();
				// DeclaredOnly and NonPublic with the IsPrivate test below keep exactly the
				// private instance methods. The internal helpers are left out, so every private
				// instance method in this class must take no arguments and return int.
				MethodInfo[] methodInfos=thisType.GetMethods(BindingFlags.NonPublic|BindingFlags.DeclaredOnly|BindingFlags.Instance);
				foreach(MethodInfo methodInfo in methodInfos)
				{
					if(methodInfo.IsPrivate==true)
					{
						try
						{
							// Invoke with null arguments works only for parameterless methods.
							// Unboxing to int requires an int return value.
							usedmonth=(int)methodInfo.Invoke(this,null);
							if(usedmonth>DEMOMONTH)
							{
								isDemo=true;
								// The first module over the limit settles the answer, so the
								// remaining queries are skipped and the order methods come back in
								// does not matter.
								break;
							}
						}
						catch(Exception)
						{
							// Any failure, including a SqlException wrapped by a query method and
							// then by reflection, surfaces as this error, and no verdict is
							// cached.
							throw new CustomError(U8ResService.GetResStringEx("U8.AA.LoginBO.ExceptionDemo"),"U8.AA.LoginBO.ExceptionDemo");
						}
					}
				}
				// A false verdict is cached too, so a database under the limit is not re-queried
				// for up to an hour unless its data changes.
				writeCache(CommP,isDemo,dbid);
			}
			return isDemo;
		}
		internal bool readCache(ref CommonParameters CommP,ref string dbid)
		{
			bool isUseCache=false;
			SqlCommand cmd=new SqlCommand();
			cmd.Connection=this.m_Conn;
			try
			{
				cmd.CommandText="SELECT @@SERVERNAME ";
				// The key combines server name and database id, for example a server named SRV
				// with database id 7 gives "SRV\7".
				dbid=(string)cmd.ExecuteScalar();
				cmd.CommandText="select DB_id()";
				dbid=dbid+"\\"+cmd.ExecuteScalar().ToString();
				cmd.CommandText="select @@DBTS ";
				// @@DBTS is the database's current rowversion value. Changes to rows with
				// rowversion columns advance it, which makes a cached verdict stale.
				byte [] data=(byte [])cmd.ExecuteScalar();
				string s_DBTS="0x"+ToHexString(data);
				if(m_DemoCollection[dbid]!=null)
				{
					CommP=(CommonParameters)m_DemoCollection[dbid];
					if(CommP.Para1==s_DBTS)
					{						
						// TimeSpan.Parse reads "0.1:0:0" as 0 days, 1 hour. For an entry written
						// at 10:00, a check at 10:40 compares 9:40 < 10:00 and uses the cache; at
						// 11:05 it does not.
						if(( DateTime.Now- TimeSpan.Parse(DEMOTIMESPAN) )<((DateTime)CommP.Para3))
						{
							isUseCache=true;
						}
					}
				}
				// The current stamp is stored whether or not the cache was used, so a following
				// writeCache saves the up-to-date value.
				CommP.Para1=s_DBTS;
			}
			catch
			{
			}
			// Any exception above falls into the empty catch and leaves this false, so
			// DemoInvalidate runs the full check.
			return isUseCache;
		}
		/// <summary>
		/// Stores the verdict and the current time in CommP, then puts it in the shared table under
		/// dbid, replacing any older entry; any failure is ignored.
		/// </summary>
		internal void writeCache(CommonParameters CommP,bool isDemo,string dbid)
		{
			try
			{
				// On a stale hit CommP is the cached object itself, so it is updated in place
				// before being stored again.
				CommP.Para2=isDemo;
				CommP.Para3=DateTime.Now;
				m_DemoCollection[dbid]=CommP;
			}
			catch{}
		}
		/// <summary>
		/// Writes two characters per byte, high nibble first; for example byte 0x3C gives 3C
		/// &gt;&gt; 4 = 3 -&gt; '3' and 3C &amp; 0xF = 12 -&gt; 'C'.
		/// </summary>
		internal string ToHexString(byte[] bytes)
		{
			char[] chars=new char[bytes.Length*2];
			for(int i=0;i<bytes.Length;i++)
			{
				int b=bytes[i];
				chars[i*2]=HexDigits[b>>4];
				chars[i*2+1]=HexDigits[b&0xF];
			}
			
			return new string(chars);
		}
		/// <summary>
		/// Index 0-15 maps a nibble to its uppercase hex digit.
		/// </summary>
		private static char [] HexDigits=new char [16]{'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F'};


		//更改：模块限制的期限，用这个const实现.
		const int DEMOMONTH=3;
		private static Hashtable m_DemoCollection;

		//cache过期的时间――1小时
		private const string DEMOTIMESPAN="0.1:0:0";
	}
}
