/*
 * Edit and query operations for the IM29 Calc dataset, which has one CalcHeader row and many
 * CalcDetails rows. Create builds a dataset with a single defaulted header, and AddDetail relies
 * on that header existing. Save persists the header and copies its psvid into each detail. Settle
 * type 01 then refreshes settlement ufts once per distinct voucher code, persists the details and
 * calls a write-back; any other type hands the details to SettlementDAC.PersistEX. Record
 * navigation asks GetSequenceID for a neighbouring id and raises a business exception when it gets
 * -1.
 */
using System;
using System.Data;
using System.Collections;


using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Server.Rule;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Framework.Auth;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    public class CalcBO : IEditBO, IQueryBO
    {
        LoginService login ;

        public CalcBO(LoginService login)
        {
            this.login = login;
            DACFactory.login = login;
        }


        /// <summary>
        /// 获取持久化DAC
        /// </summary>
        private IPersistDAC PersistDAC
        {
            // Each access creates a new DAC for IM29 through the static factory, whose login the
            // constructor set.
            get { return DACFactory.CreatePersistDAC("IM29"); }
        }

        /// <summary>
        /// 获取查询DAC
        /// </summary>
        private IQueryDAC QueryDAC
        {
            get { return DACFactory.CreateQueryDAC("IM29"); }
        }


        #region IEditBO 成员
        /// <summary>
        /// 创建一个数据集
        /// </summary>
        public DataSet Create()
        {
            // The returned dataset has exactly one header row, filled in by SetDefault, and no
            // detail rows.
            SelsaRo.U8.IM.Framework.DataModle.Calc calc = new SelsaRo.U8.IM.Framework.DataModle.Calc();
           
            SetDefault(calc);
            return calc;
        }

        public bool CanModify(DataSet data)
        {
            // Any dataset, including null, is reported as modifiable.
            return true;
        }

        /// <summary>
        /// 根据单据逻辑主键删除单据
        /// </summary>
        public void Delete(DataSet data)
        {     
            // The data-auth check runs first, so the DAC delete is reached only if ApplyDataAuth
            // returns normally.
            IMDataAuthManager.ApplyDataAuth(login, data, "IM29", new OperationType.Delete());            
            this.PersistDAC.Delete(data);
        }

        /// <summary>
        /// 新增一个表体行
        /// </summary>
        public void AddDetail(DataSet data)
        {
            // data must be a Calc with at least one header row. Otherwise the as cast gives null,
            // or CalcHeader[0] throws.
            Calc calc = data as Calc;

            SelsaRo.U8.IM.Framework.DataModle.Calc.CalcDetailsRow addDTo = calc.CalcDetails.NewCalcDetailsRow();
            calc.CalcDetails.AddCalcDetailsRow(addDTo);
            // The fields are set after the row joins the table. The new row takes the header's
            // current psvid, which is -1 for a header made by Create, and id -1.
            addDTo.guids = Guid.NewGuid().ToString();
            addDTo.psvid = calc.CalcHeader[0].psvid;
            addDTo.id = -1;
        }

        /// <summary>
        /// 删除表体行
        /// </summary>
        /// <param name="index"></param>
        public void RomoveDetail(DataSet data, int index)
        {
        }




        /// <summary>
        /// 保存结算单
        /// </summary>
        public void Save(DataSet data)
        {
            try
            {
                SelsaRo.U8.IM.Framework.DataModle.Calc calc = data as SelsaRo.U8.IM.Framework.DataModle.Calc;
                //持久化表头
                PersistDAC.Persist(calc.CalcHeader);

                // These tables record which cpivcode and cbillcode values have already triggered
                // UpdateSettleUfts, so each distinct code causes one call. The call uses the
                // irdsid/rd_ufts or ibsid/invoice_ufts of the first row carrying that code.
                // Example: rows with cpivcode A, A and B give two type-1 calls.
                Hashtable resourcevouchers = new Hashtable();
                Hashtable invoicevouchers = new Hashtable();

                string jsType = calc.CalcHeader[0].cSettleType;
                string jsBillType = calc.CalcHeader[0].settletype;

                foreach (SelsaRo.U8.IM.Framework.DataModle.Calc.CalcDetailsRow row in calc.CalcDetails)
                {
                    // Each detail takes psvid from the header after the header has been persisted.
                    row.psvid = calc.CalcHeader[0].psvid;

                    // Only settle type 01 runs the ufts updates.
                    if (jsType == "01")
                    {
                        if (!row.IscpivcodeNull())
                        {
                            string resourcevoucher = row.cpivcode.ToString();
                            if (!resourcevouchers.Contains(resourcevoucher))
                            {
                                resourcevouchers.Add(resourcevoucher, "");
                                SettlementDAC sdao1 = new SettlementDAC(login);
                                sdao1.UpdateSettleUfts(1, row.irdsid, row.rd_ufts);
                            }
                        }
                        if (!row.IscbillcodeNull())
                        {
                            string invoicevoucher = row.cbillcode.ToString();
                            if (!invoicevouchers.Contains(invoicevoucher))
                            {
                                invoicevouchers.Add(invoicevoucher, "");
                                SettlementDAC sdao2 = new SettlementDAC(login);
                                sdao2.UpdateSettleUfts(2, row.ibsid, row.invoice_ufts);
                            }
                        }
                    }
                }

                // Type 01 persists the details through the generic DAC and then calls
                // WriteBackManualSettle with the header psvid and settletype. Any other
                // cSettleType, including null, goes to PersistEX instead.
                if (jsType == "01")
                {
                    //手工结算
                    PersistDAC.Persist(calc.CalcDetails);
                    SettlementDAC sdao = new SettlementDAC(login);
                    sdao.WriteBackManualSettle(calc.CalcHeader[0].psvid,jsBillType);
                }
                else
                {
                    //扩展结算
                    SettlementDAC sdao = new SettlementDAC(login);
                    sdao.PersistEX(calc.CalcDetails);
                }
            }
            catch (System.Exception err)
            {
                throw err;
            }

        }
        #endregion


        #region IQueryBO 成员

        public DataSet GetData(Int32 ID)
        {
            return QueryDAC.GetData(ID);
        }

        public DataSet GetListData(string filter, OperationType operation)
        {
            // Returns null for every filter and operation.
            return null;
        }

        public DataSet GetNext(int curID, string filter, OperationType operation)
        {
            Int32 nextid;
            // This local variable hides the QueryDAC property, while GetSequenceID below still
            // goes through the property and creates its own DAC.
            SelsaRo.U8.IM.Server.DAC.Interfaces.IQueryDAC QueryDAC = DACFactory.CreateQueryDAC("IM29");

            nextid = GetSequenceID(curID, "ToNext", filter);
            
            // GetSequenceID returns -1 when no next id exists under the filter, and that raises
            // the CURRENTISLAST message key.
            if (nextid == -1)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ufbe
                    = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("",
                                                                                "",
                                                                                "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                ufbe.Raise();                
            }           

            return QueryDAC.GetData(nextid);
        }

        public DataSet GetPrevious(int curID, string filter, OperationType operation)
        {
            Int32 Preid;
            IQueryDAC QueryDAC = DACFactory.CreateQueryDAC("IM29");

            Preid = GetSequenceID(curID, "ToPrevious", filter);
            // A -1 result means no earlier id exists, and it raises CURRENTISFIRST.
            if (Preid == -1)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ufbe
                    = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("",
                                                                                "",
                                                                                "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                ufbe.Raise();   
            }           

            return QueryDAC.GetData(Preid);
        }

        public DataSet GetFirst(string filter, OperationType operation)
        {
            Int32 firstid;
            SelsaRo.U8.IM.Server.DAC.Interfaces.IQueryDAC QueryDAC = DACFactory.CreateQueryDAC("IM29");

            // No current record exists for this lookup, so -1 is passed as the id. A -1 result
            // raises the CURRENTISFIRST key.
            firstid = GetSequenceID(-1, "ToFirst", filter);
            
            if (firstid == -1)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ufbe
                   = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("",
                                                                               "",
                                                                               "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                ufbe.Raise();   
            }

            return QueryDAC.GetData(firstid);
        }

        public DataSet GetLast(string filter, OperationType operation)
        {
            Int32 lastid;
            SelsaRo.U8.IM.Server.DAC.Interfaces.IQueryDAC QueryDAC = DACFactory.CreateQueryDAC("IM29");

            // As in GetFirst, -1 is passed as the id, and a -1 result raises CURRENTISLAST.
            lastid = GetSequenceID(-1, "ToLast", filter);
            
            if (lastid == -1)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ufbe
                    = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("",
                                                                                "",
                                                                                "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                ufbe.Raise();                
            }           

            return QueryDAC.GetData(lastid);

        }

        public Hashtable GetVoucherAllVtid(string ObjectId)
        {
            Hashtable vouchers = new Hashtable();
            vouchers = QueryDAC.GetVoucherAllVtid(ObjectId, "");
            return vouchers;
        }
        #endregion




        private void SetDefault(SelsaRo.U8.IM.Framework.DataModle.Calc data)
        {
            // The single header row is added first so that CalcHeader[0] exists for the
            // assignments that follow. psvid gets -1, guid gets a fresh Guid, cmaker gets the
            // current user's name and dsvdate gets the login's operDate.
            data.CalcHeader.AddCalcHeaderRow(data.CalcHeader.NewCalcHeaderRow());
            data.CalcHeader[0].psvid = -1;
            data.CalcHeader[0].guid = Guid.NewGuid().ToString();
            data.CalcHeader[0].cmaker = GetUser().name;
            data.CalcHeader[0].dsvdate = Convert.ToDateTime(login.UserInfo.operDate);
        }





        public Int32 GetSequenceID(Int32 id, string sequencetype,string FilterString)
        {
            // Passes the fixed object id IM29, the current id, a direction string (ToNext,
            // ToPrevious, ToFirst or ToLast in this class) and the filter to the query DAC.
            return QueryDAC.GetSequenceID("IM29", id, sequencetype,FilterString);
        }

        /// <summary>
        /// 获得当前用户的信息
        /// </summary>
        /// <returns></returns>
        private IMUser GetUser()
        {
            IMUserRule userRule = new IMUserRule(login);
            // Loads the archive for the logged-in UserId. The as cast gives null when the result
            // is not an IMUser, and SetDefault's .name access then throws.
            return userRule.GetArchive(login.UserInfo.UserId) as IMUser;
        }
    }
}
