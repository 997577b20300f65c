/*
 * Builds adjustment vouchers that turn cost-method long-term equity investments into equity-method
 * figures for one firm, period and scheme, and saves them as one batch. GenerateRegulateVoucher
 * checks that the firm has report data, reads the figures for each investee, and for each row that
 * qualifies calls CreateVoucher and then the debit and credit item builders. These builders write
 * into the shared eliminationVoucherData set. SaveToDb then drops vouchers that have no items,
 * renumbers the rest and writes the batch. Neither VoucherCode nor eliminationVoucherData is reset
 * between calls, so rows from earlier calls on the same instance stay in the set.
 */
namespace SELSARO.SYDAFEN.BusinessFacade
{
    using System;
    using System.Data;
    using System.Resources;
    using Common.Util;
    using Common.Data;
    using DataAccess;
    using SELSARO.SYDAFEN.Common.Resources;

    using SELSARO.SYDAFEN.SystemFramework.UserException;

    /// <summary>
    /// RegulateVoucherSystem 的摘要说明。
    /// </summary>
    public class RegulateVoucherSystem : SystemBase
    {
        public RegulateVoucherSystem(string AccConnStr)
            : base(AccConnStr)
        {
        }

        /// <summary>
        /// Consolidation item code passed to the query that reads the voucher source figures.
        /// </summary>
        private const string CONST_JLR_CONSOLIDATE_ITEM_CODE = "2001";

        //抵销分录的类型
        private const string VOUCHERSORT_REGULATE = "R";

        //净利润对应合并项目类型
        private const string BQJLRCODE = "2001";
        //长期股权投资对应合并项目类型
        private const string CQGQTZCODE = "1006";		//期初余额
        //期初未分配利润对应合并项目类型
        private const string QCWFPLRCODE = "2004";		//期初余额
        //投资收益对应合并项目代码
        private const string TZSYCODE = "2002";

        /// <summary>
        /// Source of the error text used when saving the batch fails.
        /// </summary>
        ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Next voucher number. CreateVoucher increments it, and CompressEliminationVoucher later
        /// rewrites the numbers so they have no gaps.
        /// </summary>
        int VoucherCode = 1;

        //参数
        private RegualteArguments _Arguments = new RegualteArguments();

        #region

        /// <summary>
        /// Holds the caller's inputs. GenerateRegulateVoucher stores it in _Arguments, and
        /// CreateVoucher and SaveToDb read it from there.
        /// </summary>
        public class RegualteArguments
        {
            //企业编码
            public string FirmCode;
            //企业名称
            public string FirmName;
            //方案ID
            public int SampleID;
            //期间
            public string During;
            //用户编码
            public string UserCode;
        }

        #endregion

        //生成的抵销分录数据
        private EliminationVoucherData eliminationVoucherData = new EliminationVoucherData();

        /// <summary>
        /// 生成调整凭证
        /// </summary>
        /// <returns></returns>
        public bool GenerateRegulateVoucher(RegualteArguments Araguments)
        {
            // Must be stored before anything else, because CreateVoucher and SaveToDb read the
            // firm, period, user and scheme from this field.
            _Arguments = Araguments;
            bool hasData = false;

            //1.检查填报状态,该企业成本法核算的单户报表中“长期股权投资”项目合并系统上期增减变动情况的“其他”项目不为0
            ReportStateAccess dataReportEdit = new ReportStateAccess(this.GetAccConnStr());
            ReportFirmListData reportFirmList = dataReportEdit.GetReportFirmListForRegulate(_Arguments.SampleID.ToString(), _Arguments.During, 0);
            // Keeps only the list rows whose ReportFirmCode equals the requested firm code.
            string filter = "(ReportFirmCode = '" + _Arguments.FirmCode + "')";
            DataView dataview = new DataView(reportFirmList.Tables["ReportFirmList"]);
            dataview.RowFilter = filter;

            // If the firm has no row in the report list, a CommonException is thrown that names
            // the firm, and no voucher is built.
            if (dataview.Count == 0)
            {
                CommonException ex = new CommonException();
                ex.ErrorCause = _Arguments.FirmName + "没有填报个别报表数据!";
                ex.ErrorResolve = "先填报个别报表数据!";
                throw ex;
            }

            //2.查询对应合并方案该企业成本法核算的单户报表中“长期股权投资”项目和权益法核算的单户报表中
            //“长期股权投资”项目（长期股权投资余额＜长期股权投资其他余额）
            ReportAccess theReportAccess = new ReportAccess(this.GetAccConnStr());
            DataSet result = theReportAccess.GetSampleDataForGenerateRegulateVoucher(_Arguments.SampleID, _Arguments.FirmCode, _Arguments.During, CONST_JLR_CONSOLIDATE_ITEM_CODE);

            //统计持有公司字段
            int num1;
            if (result.Tables[0].Rows.Count > 0)
            {
                for (num1 = 0; num1 < result.Tables[0].Rows.Count; num1++)
                {
                    DataRow regulateRow = result.Tables[0].Rows[num1];
                    DataRow curVoucher = null;
                    // ConvertToDecimal receives the ToString text, and a DBNull cell gives an
                    // empty string, so missing figures count as 0.
                    decimal memberFirmLDTZ = Math.Round(ConvertToDecimal(regulateRow["CQTZ_Debtor"].ToString()), 2);
                    decimal otherFirmLDTZ = Math.Round(ConvertToDecimal(regulateRow["CQTZ_Lender"].ToString()), 2);
                    decimal otherFirmQCWFPLR = Math.Round(ConvertToDecimal(regulateRow["NMWFPLR"].ToString()), 2);

                    // Investment income is the remainder, so each voucher balances. For example,
                    // debtor 500.00, lender 300.00 and prior undistributed profit 120.00 give
                    // 80.00, and the credits 300 + 120 + 80 equal the 500 debit.
                    decimal otherFirmTZSY = Math.Round(Convert.ToDecimal(memberFirmLDTZ - otherFirmLDTZ - otherFirmQCWFPLR), 2);

                    // 3.对符合条件的数据，自动生成：净利润调整分录。借：长期股权投资调整--xx单位（与其他公司的净利润计算差额）
                    //贷：投资收益―权益法调整（与其他公司的净利润计算差额），贷：期初未分配利润调整：（与其他公司的期初未分配的利润计算差额）
                    if (memberFirmLDTZ >= otherFirmLDTZ || otherFirmLDTZ == 0)
                    {
                        string otherFirmCode = regulateRow["OtherFirmCode"].ToString();
                        string otherFirmName = regulateRow["OtherFirmName"].ToString();
                        //审核类型的分录
                        string sSummary = regulateRow["SelfFirmName"] + "对" + regulateRow["OtherFirmName"] + "的成本法核算的长期股权投资转换为权益法";
                        curVoucher = CreateVoucher(VOUCHERSORT_REGULATE, 0);
                        // The ID is read back from the added row, because CreateVoucher sets no ID
                        // itself. The items below use it to link to this voucher.
                        int EliminationVoucherID = (int)curVoucher["EliminationVoucherID"];
                        // Each item builder skips a zero amount, so a voucher whose four amounts
                        // are all 0 ends with no items and is removed before the save.
                        CreateVoucherDebtorItem(EliminationVoucherID, memberFirmLDTZ, CQGQTZCODE, sSummary, otherFirmCode, otherFirmName);
                        CreateVoucherLenderItem(EliminationVoucherID, otherFirmLDTZ, CQGQTZCODE, sSummary, otherFirmCode, otherFirmName);
                        CreateVoucherLenderItem(EliminationVoucherID, otherFirmQCWFPLR, QCWFPLRCODE, sSummary, otherFirmCode, otherFirmName);
                        CreateVoucherLenderItem(EliminationVoucherID, otherFirmTZSY, TZSYCODE, sSummary, otherFirmCode, otherFirmName);
                        hasData = true;
                    }

                }

                // The save runs only when at least one voucher was built, and the return value
                // reports whether that happened.
                if (hasData)
                {
                    //4、数据自动生成后都简单的删除未被引用的调整录数据
                    SaveToDb();
                }
            }
            return hasData;
        }

        /// <summary>
        /// 根据传来的申请单参数生成具体的调整分录凭证
        /// </summary>
        /// <returns></returns>
        private DataRow CreateVoucher(string VoucherSort, int EliminationRelateId)
        {
            //先生成调整凭证
            DataRow rowCurVoucher = eliminationVoucherData.Tables["EliminationVoucher"].NewRow();
            // Stores the running counter as text. CompressEliminationVoucher overwrites it with
            // the voucher's final position.
            rowCurVoucher["VoucherCode"] = VoucherCode.ToString();
            // Instance ID 0 and the relate ID argument are written as given. The only caller here
            // passes 0 for the relate ID.
            rowCurVoucher["ConsolidateInstanceID"] = 0;
            rowCurVoucher["VoucherSort"] = VoucherSort;
            rowCurVoucher["Status"] = "T";//未使用
            rowCurVoucher["DateFill"] = System.DateTime.Now;
            rowCurVoucher["Filler"] = _Arguments.UserCode;
            rowCurVoucher["FirmCode"] = _Arguments.FirmCode;
            rowCurVoucher["FirmName"] = _Arguments.FirmName;
            rowCurVoucher["EliminationRelateID"] = EliminationRelateId;
            rowCurVoucher["During"] = _Arguments.During;
            eliminationVoucherData.Tables["EliminationVoucher"].Rows.Add(rowCurVoucher);
            VoucherCode++;
            return rowCurVoucher;
        }

        /// <summary>
        /// 创建生成调整分录贷方
        /// </summary>
        /// <param name="EliminationVoucherId"></param>
        /// <param name="LenderMoney"></param>
        /// <param name="ConsolidateItemCode"></param>
        /// <param name="Summary"></param>
        /// <param name="otherFirmCode"></param>
        /// <param name="otherFirmName"></param>
        private void CreateVoucherLenderItem(int EliminationVoucherId, decimal LenderMoney, string ConsolidateItemCode, string Summary, string otherFirmCode, string otherFirmName)
        {
            // A zero credit amount adds no item row.
            if (LenderMoney != 0)
            {
                DataRow curEliminationVoucherRow = eliminationVoucherData.Tables["EliminationVoucherItem"].NewRow();
                curEliminationVoucherRow["EliminationVoucherID"] = EliminationVoucherId;
                //保留2位小数
                curEliminationVoucherRow["LenderMoney"] = ConvertToDecimalRound(LenderMoney);
                curEliminationVoucherRow["ConsolidateItemCode"] = ConsolidateItemCode;
                curEliminationVoucherRow["VoucherSummary"] = Summary;
                curEliminationVoucherRow["OtherFirmCode"] = otherFirmCode;
                curEliminationVoucherRow["OtherFirmName"] = otherFirmName;
                eliminationVoucherData.Tables["EliminationVoucherItem"].Rows.Add(curEliminationVoucherRow);
            }
        }

        /// <summary>
        /// 创建生成调整分录借方
        /// </summary>
        /// <param name="EliminationVoucherId"></param>
        /// <param name="DebtorMoney"></param>
        /// <param name="ConsolidateItemCode"></param>
        /// <param name="Summary"></param>
        /// <param name="otherFirmCode"></param>
        /// <param name="otherFirmName"></param>
        private void CreateVoucherDebtorItem(int EliminationVoucherId, decimal DebtorMoney, string ConsolidateItemCode, string Summary, string otherFirmCode, string otherFirmName)
        {
            // A zero debit amount adds no item row.
            if (DebtorMoney != 0)
            {
                DataRow curEliminationVoucherRow = eliminationVoucherData.Tables["EliminationVoucherItem"].NewRow();
                curEliminationVoucherRow["EliminationVoucherID"] = EliminationVoucherId;
                //保留2位小数
                curEliminationVoucherRow["DebtorMoney"] = ConvertToDecimalRound(DebtorMoney);
                curEliminationVoucherRow["ConsolidateItemCode"] = ConsolidateItemCode;
                curEliminationVoucherRow["VoucherSummary"] = Summary;
                curEliminationVoucherRow["OtherFirmCode"] = otherFirmCode;
                curEliminationVoucherRow["OtherFirmName"] = otherFirmName;
                eliminationVoucherData.Tables["EliminationVoucherItem"].Rows.Add(curEliminationVoucherRow);
            }
        }

        /// <summary>
        /// 保存数据到数据库
        /// </summary>
        private void SaveToDb()
        {
            // Compressing first ensures that empty vouchers are never sent and that the numbers
            // run 1, 2, 3 in the saved batch.
            CompressEliminationVoucher();
            using (EliminationVoucherAccess eliminationVoucherAccess = new EliminationVoucherAccess(this.GetAccConnStr()))
            {
                try
                {
                    DataRowCollection tmp;
                    tmp = this.eliminationVoucherData.Tables["EliminationVoucher"].Rows;
                    // The batch call receives the scheme, firm and period together with the full
                    // data set.
                    eliminationVoucherAccess.UpdateAutoRegulateVoucherByBatch(_Arguments.SampleID,
                        _Arguments.FirmCode,
                        _Arguments.During,
                        eliminationVoucherData);
                }
                catch (Exception)
                {
                    // Any failure in the batch write is rethrown as a CommonException whose cause
                    // is the resource text "RegulateVoucher.AutoGenerate.Fail".
                    CommonException cmExp = new CommonException();
                    cmExp.ErrorCause = rm.GetString("RegulateVoucher.AutoGenerate.Fail");
                    throw cmExp;
                }
            }
        }

        /// <summary>
        /// 合并调整分录
        /// </summary>
        private void CompressEliminationVoucher()
        {
            DataTable voucher = eliminationVoucherData.Tables["EliminationVoucher"];
            for (int index = 0; index < voucher.Rows.Count; index++)
            {
                DataRow voucherRow = voucher.Rows[index];
                // Finds a voucher's items through the data set's first relation.
                DataRow[] voucherItemRows = voucherRow.GetChildRows(eliminationVoucherData.Relations[0]);
                if (voucherItemRows.Length <= 0)
                {
                    // Rows built here are in the Added state, and Delete on an Added row removes
                    // it from Rows. The index is therefore stepped back so the row that moved into
                    // this slot is checked too.
                    voucherRow.Delete();
                    //调整索引
                    index--;
                }
                else
                {
                    // Renumbers the kept vouchers by position. If vouchers 1, 2 and 3 exist and 2
                    // has no items, 2 is removed and 3 becomes 2.
                    voucherRow["VoucherCode"] = index + 1;
                }
            }
        }
        #region 公共方法

        /// <summary>
        /// string 转换为decimal 并 四舍五入
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        internal decimal ConvertToDecimalRound(Object obj)
        {
            // DBNull, null and empty text all give 0.
            if (obj != DBNull.Value && obj != null && obj.ToString() != String.Empty && obj.ToString() != "")
            {
                // Parses the text, formats it with "F2" and parses it back, so the result carries
                // exactly two decimal places.
                return Decimal.Parse(decimal.Parse(obj.ToString()).ToString("F2"));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// string 转换为decimal转
        /// </summary>
        internal decimal ConvertToDecimal(Object obj)
        {
            if (obj != DBNull.Value && obj != null && obj.ToString() != String.Empty && obj.ToString() != "")
            {
                // Text that is not a number makes Decimal.Parse throw a FormatException.
                return Decimal.Parse(obj.ToString());
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
