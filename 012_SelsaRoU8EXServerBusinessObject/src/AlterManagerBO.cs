/*
 * Handles the order-change audit and close steps that remove or push again the orders linked
 * through MOMInterface. AlterLinkMOOrder and DeleteMOOrder read the affected rows through the
 * injected IGetOrderAlterInfo persistence object and hand the data sets to EXMOMInterface.
 * EXMOMInterface skips empty sets and otherwise forwards them to MOMInterface. One EXMOMInterface
 * is shared across calls and is created on first use from the login context. On audit, pushing
 * happens only after the delete reports success, and any failure is recorded on the argument
 * object and rethrown as a business exception.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.WELNOREN.Interface;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    public class AlterManagerException : UFBizException
    {
        public AlterManagerException(string message)
            : base(message)
        {
        }
        public AlterManagerException()
            : base()
        { }
    }


    public class AlterManagerBO
    {
        private EXMOMInterface _mom;
        LoginService _login;
        private IGetOrderAlterInfo _persist;

        /// <summary>
        /// Created on first access from _login.Context and reused afterwards, so the login passed
        /// to the constructor must be non-null by the time any order operation runs.
        /// </summary>
        private EXMOMInterface mom
        {
            get
            {
                if (_mom == null)
                {
                    _mom = new EXMOMInterface(_login.Context);
                }
                return _mom;
            }
        }

        public AlterManagerBO(LoginService login, IGetOrderAlterInfo persist)
        {
            _login = login;
            _persist = persist;
        }

        public void PublishAlterInfo()
        {

        }

        /// <summary>
        /// 变更审核时生产工单的关联操作
        /// </summary>
        /// <param name="arg"></param>
        /// <param name="blinked"></param>
        /// <returns></returns>
        public bool AlterLinkMOOrder(AuditArgs arg, ref bool blinked)
        {
            bool isSucceed = false;
            blinked = false;
            // When both fmoqty and fmonum are zero there is nothing linked, so it reports success
            // and leaves blinked false.
            if (arg.fmoqty == 0 && arg.fmonum == 0)
            {
                return true;
            }
            try
            {
                bool bdeleted =false;
                DataSet autoidData = _persist.GetOrderChangItemAtChangeAuditDelete(arg.ID);

                if (autoidData == null || autoidData.Tables.Count <= 0 || autoidData.Tables[0].Rows.Count <= 0)
                {
                    return true;
                }

                // GetAutoIDs joins the isosid column into a comma list, e.g. rows holding 12 and
                // 15 give "12,15", which then filters the second query.
                string autoids = GetAutoIDs(autoidData);
                if (autoids == string.Empty)
                {
                    return true;
                }
                DataSet ds = _persist.GetOrderChangItemAtChangeAudit(arg.ID, autoids);
                bdeleted = mom.DeleteMoFromEx(autoidData);
                // Because of &&, RePushMoFromEx runs only if the delete returned true; otherwise
                // the result is false and nothing is pushed.
                isSucceed = bdeleted && mom.RePushMoFromEx(ds);
                // blinked becomes true whenever both calls returned without throwing, even when
                // isSucceed is false.
                blinked = true;
            }
            catch (Exception e)
            {
                arg.ErrMessage = e.Message;
                arg.bSuccessed = false;
                isSucceed = false;
                // The caller gets an exception rather than a false return; the message is kept on
                // arg and also travels as the n1 argument of the resource key.
                throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER", new string[] { "n1", e.Message.ToString() }, "", "");
            }
            return isSucceed;
        }

        public bool DeleteMOOrder(CloseArgs arg, string autoids)
        {
            bool isSucceed = false;
            // An empty id list or zero quantities mean there is nothing to delete, so success is
            // returned without reading any data.
            if (autoids == string.Empty || (arg.fmoqty == 0 && arg.fmonum == 0))
            {
                return true;
            }
            try
            {
                DataSet ds = _persist.GetOrderCloseItem(arg.ID, autoids);
                isSucceed = mom.DeleteMoFromEx(ds);
            }
            catch (Exception e)
            {
                arg.ErrMessage = e.Message;
                arg.bSuccessed = false;
                isSucceed = false;
                // Any failure from reading or deleting reaches the caller as AlterManagerException
                // carrying only the original message.
                throw new AlterManagerException(e.Message);
            }
            return isSucceed;
        }

        private string GetAutoIDs(DataSet data)
        {
            string autoids = string.Empty;
            if (data != null && data.Tables[0].Rows.Count >= 1)
            {
                foreach (DataRow dr in data.Tables[0].Rows)
                {
                    if (autoids == string.Empty)
                    {
                        autoids = dr["isosid"].ToString();
                    }
                    else
                    {
                        autoids = autoids + "," + dr["isosid"].ToString();
                    }
                }
            }
            return autoids;
        }
    }

    public class EXMOMInterface
    {
        MOMInterface momInterface;

        public EXMOMInterface(CalledContext calledcontext)
        {
            momInterface = new MOMInterface(calledcontext);
        }

        /// <summary>
        /// 删除转入的MO生产订单
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool DeleteMoFromEx(DataSet ds)
        {
            // An absent, table-less or row-less data set counts as success and MOMInterface is not
            // called; the same rule applies in RePushMoFromEx.
            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                return true;
            }
            return momInterface.DeleteMoFromEx(ds, true);
        }

        public bool RePushMoFromEx(DataSet ds)
        {

            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                return true;
            }
            return momInterface.PushMoFromEx(ds, true);
        }

    }
}
