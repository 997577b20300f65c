/*
 * Runs data fetches for a period range and a list of item codes, either synchronously or on a
 * background thread, and reports progress and completion. Both paths take the "BM070202" task
 * through the login data before fetching. The threaded path frees that task from inside the thread
 * once the fetch ends. The fetchThread field and one lazily built FetchCalc are shared across
 * calls, so the same facade instance must be used to start, poll, read progress of and cancel a
 * background fetch.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using System.Threading;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 数据抽取Facade
    /// </summary>
    public class FetchFacade : FacadeBase
    {
        /// <summary>
        /// Set when a background fetch starts; cleared when it is found stopped, aborted or
        /// unstarted, or when it is cancelled.
        /// </summary>
        private Thread fetchThread;
        private Rules.Calc.FetchCalc calcRule;

        public FetchFacade(LoginData objLogin)
            : base(objLogin)
        {

        }

        public string HappenDataFetchByItemList(string beginPeriod, string endPeriod, string itemCodeList)
        {
            try
            {
                // Failing to get the task raises an AppException carrying the login's error text,
                // which the catch below turns into the return value.
                if (!GetLoginData().ApplyTask("BM070202"))
                {
                    throw new AppException(GetLoginData().TaskErrDescript, 9999);
                }

                Hashtable itemCodes = new Hashtable();
                // Codes are comma-separated and stored as both key and value; a repeated code
                // makes Hashtable.Add throw, and that message is returned.
                string[] codes = itemCodeList.Split(",".ToCharArray());
                for (int i = 0; i < codes.Length; i++)
                {
                    itemCodes.Add(codes[i], codes[i]);
                }

                //调用抽取引擎
                Rules.Calc.FetchCalc rule = new Rules.Calc.FetchCalc(GetLoginData(), null);
                // Periods go through Convert.ToInt16, so text that is not a number in the Int16
                // range fails here and its message is returned.
                rule.Calc(Convert.ToInt16(beginPeriod), Convert.ToInt16(endPeriod), itemCodes);
                return "true";
            }
            catch (Exception e)
            {
                // Errors are logged and their message returned, while "true" signals success.
                SystemFramework.Utility.LogFile.WriteLog(e.Message);
                return e.Message;
            }
            finally
            {
                GetLoginData().FreeTask("BM070202");
            }
        }

        /// <summary>
        /// 抽取数据（采用线程方式）
        /// </summary>
        /// <param name="beginPeriod">开始期间</param>
        /// <param name="endPeriod">结束期间</param>
        /// <param name="itemCodeList">被抽取的科目列表</param>
        /// <returns>是否成功完成</returns>
        public string HappenDataFetchByThread(string beginPeriod, string endPeriod, string itemCodeList)
        {
            // Tracks whether a running fetch now owns the task; the finally block frees the task
            // only while this stays false.
            bool started = false;
            try
            {
                if (fetchThread != null)
                {
                    // Only these three states count as busy. A Stopped thread is dropped, and in
                    // any other state the old reference is simply replaced below.
                    if (fetchThread.ThreadState == ThreadState.Running || fetchThread.ThreadState == ThreadState.Suspended || fetchThread.ThreadState == ThreadState.WaitSleepJoin)
                    {
                        // The running fetch holds the task, so it is not freed here.
                        started = true;
                        throw new Exception("Err:抽取正在进行，不要重复抽取");
                    }
                    else if (fetchThread.ThreadState == ThreadState.Stopped)
                    {
                        fetchThread = null;
                    }
                }
                Rules.Calc.FetchCalc threadRule = GetCalcRule();
                LoginData threadLogin = GetLoginData();
                // The thread body uses the locals captured just above and frees the task in its
                // own finally, so the task is released when the calculation ends, whether it
                // completes or throws.
                fetchThread = new Thread(new ParameterizedThreadStart(delegate(object p)
                {
                    try
                    {
                        threadRule.CalcByThread(p);
                    }
                    finally
                    {
                        threadLogin.FreeTask("BM070202");
                    }
                }));
                // The thread is started only after this succeeds.
                if (!GetLoginData().ApplyTask("BM070202"))
                {
                    throw new AppException("Err:" + GetLoginData().TaskErrDescript, 9999);
                }

                Hashtable itemCodes = new Hashtable();
                string[] codes = itemCodeList.Split(",".ToCharArray());
                for (int i = 0; i < codes.Length; i++)
                {
                    itemCodes.Add(codes[i], codes[i]);
                }
                // Handed to CalcByThread as one object holding the begin period, the end period
                // and the code table, with the periods still as strings.
                ArrayList para = new ArrayList();
                para.Add(beginPeriod);
                para.Add(endPeriod);
                para.Add(itemCodes);
                //后台抽取
                fetchThread.Start(para);
                // From here the thread owns the task, so the finally block leaves it alone; the
                // empty string returned below means the fetch was started.
                started = true;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (!started)
                {
                    GetLoginData().FreeTask("BM070202");
                }
            }
            return "";
        }

        /// <summary>
        /// 取消数据抽取线程
        /// </summary>
        /// <returns></returns>
        public string CancelFetchThread()
        {
            try
            {
                if (fetchThread != null)
                {
                    // IsFetchFinished may itself clear fetchThread. Only an unfinished thread is
                    // aborted and forgotten, and the success text is returned whether or not
                    // anything was running.
                    if (!IsFetchFinished())
                    {
                        fetchThread.Abort();
                        fetchThread = null;
                    }
                }
            }
            catch (Exception ex)
            {
                return "Err:" + ex.Message;
            }
            finally
            {
            }
            return "抽取任务已经成功取消！";
        }

        /// <summary>
        /// 得到抽取实例 
        /// </summary>
        /// <returns></returns>
        private Rules.Calc.FetchCalc GetCalcRule()
        { 
            if (calcRule == null)
                calcRule = new Rules.Calc.FetchCalc(GetLoginData(), null);
            return calcRule;
        }

        /// <summary>
        /// 判断数据抽取线程是否已经完成
        /// </summary>
        /// <returns></returns>
        public bool IsFetchFinished()
        {
            if (fetchThread != null)
            {
                // Any of these states counts as finished and clears the field, so a later start
                // sees no thread; a null field also counts as finished.
                if (fetchThread.ThreadState ==  ThreadState.Aborted || fetchThread.ThreadState == ThreadState.Stopped || fetchThread.ThreadState == ThreadState.Unstarted)
                {
                    fetchThread = null;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 得到数据抽取的进度信息
        /// </summary>
        /// <returns></returns>
        public string GetFetchProcessMessage() 
        {
            // Progress is read from the shared FetchCalc, the same instance the background thread
            // runs.
            return GetCalcRule().GetShareStringAndFetchPercent();
        }
    }
}
