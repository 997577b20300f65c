/*
 * Builds customer value pyramids. For a chosen model, queryCusValue loads the model head and its
 * layer rows, then uses distributeCusValue to get ranked per-customer key values through
 * CusValueQueryBO, passing SQL fragments as named parameters. It can narrow the result with
 * selectByCusCodes, places customers into layers in CusValueCalcuSingle, and renders chart XML and
 * a per-layer customer list XML. BeginPyramidCalcu reruns this for every model and replaces the
 * current month's history rows, which queryCusTrendValue reads back as one pyramid per period.
 * Each query or write helper creates a new query or transaction object and gives it this.context,
 * so the context has to be set before any of them runs.
 */
using System;
using System.Collections;
using System.Xml;
using SelsaRo.U8.CRM.DO.CusValue;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.CusValue;
using System.Collections.Generic;

namespace SelsaRo.U8.CRM.BO.CusValue
{
    /// <summary>
    /// Business object for customer value pyramids; it uses the log, context and AuthService
    /// members it inherits from BOBase.
    /// </summary>
    public class CusValueBO : SelsaRo.U8.CRM.BO.BOBase
    {

        #region 构造函数

        public CusValueBO()
        {
        }

        #endregion

        #region ---------------业务操作----------------------
        /// <summary>
        /// 此方法的用符：
        ///     1．采用U8Service登录U8。
        ///     2. 给U8上下文赋值。（客户端的U8环境下的U8服务器传来的上下文问题）
        ///     3．获取用户环境变量
        /// 该方法实现的功能
        ///     1．在U8的环境里数据库操作的异常回转为业务异常
        ///     2．返回信息异常显示问题
        ///     3.  能够脱离U8开发环境从客户端得到U8环境变量，再调用业务方法。
        /// 该方法使用的范围：
        ///     1．客户端调用客户端Web Service操作服务器端的方法
        ///     2．不进行打包公布。
        ///     3．异常处理在使用此方法时，最好调用U8的接口完成。
        /// 该方法会产生的问题：
        ///     可能在初始化U8获取环境变量时，会因为调用别人的方法或者写出特殊的代码阻碍变量的获取。
        /// </summary>
        /// <param name="userToken"></param>
        public void setCusValueLoginCongig(string userToken)
        {
            // Builds the called context from a caller token. The token is never written to the
            // log: a non-empty value is logged as asterisks and an empty or null one as an empty
            // string.
            if (this.log.IsDebugEnabled)
            {
                this.log.Debug("金子塔价值预警BO： userToken：" + (string.IsNullOrEmpty(userToken) ? "" : "******"));
            }
            try
            {
                // The called context carries the token under the fixed sub-system id CS. Assigning
                // it to this.context matters because every helper below copies this.context into
                // the query or transaction object it creates.
                SelsaRo.U8.Framework.LoginContext.CalledContext calledContext = new SelsaRo.U8.Framework.LoginContext.CalledContext();
                calledContext.subId = "CS";
                calledContext.token = userToken;
                this.context.calledContext = calledContext;
            }
            catch (Exception e)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("金子塔价值预警BO： 错误" + e.Message);
                    this.log.Debug("金子塔价值预警BO： 错误" + e.StackTrace);
                }
                // Any failure while building or assigning the context is logged at debug level and
                // rethrown wrapped in BizException, so callers see a single exception type.
                throw new SelsaRo.U8.CRM.Common.BizException(e);
            }
        }
        /// <summary>
        /// Static, so one value is shared by every instance in the process.
        /// </summary>
        public static bool bIsHasCalc = false;

        /// <summary>
        /// Keys given to CusValueQueryBO and CusValueTransactionBO to choose which stored statement
        /// runs. There are keys for the model head and items, for history query, insert and delete,
        /// one for each indicator handled in distributeCusValue, and two for the customer-cost
        /// steps of the profit indicator.
        /// </summary>
        public const string CUS_VALUE_MODEL_MAIN = "SelsaRo.U8.CRM.CustValueModel.QueryHead";
        public const string CUS_VALUE_MODEL_SUB = "SelsaRo.U8.CRM.CustValueModel.QueryItem";
        public const string CUS_VALUE_HISTORY = "SelsaRo.U8.CRM.CustValueHistory.Query";
        public const string CUS_VALUE_HISTORY_INSERT = "SelsaRo.U8.CRM.CustValueHistory.Insert";
        public const string CUS_VALUE_HISTORY_DELETE = "SelsaRo.U8.CRM.CustValueHistory.Delete";
        public const string VALUE_KEY_INCOMING = "SelsaRo.U8.CRM.CustValuePyramid.Incoming";
        public const string VALUE_KEY_PROFIT = "SelsaRo.U8.CRM.CustValuePyramid.Profit";
        public const string VALUE_KEY_OPPT = "SelsaRo.U8.CRM.CustValuePyramid.Oppt";
        public const string VALUE_KEY_FEE = "SelsaRo.U8.CRM.CustValuePyramid.Fee";
        public const string VALUE_KEY_LOYAL = "SelsaRo.U8.CRM.CustValuePyramid.Loyal";
        public const string VALUE_KEY_ARREARAGE = "SelsaRo.U8.CRM.CustValuePyramid.Arrearage";
        public const string VALUE_KEY_CUSCOST_DELETE = "SelsaRo.U8.CRM.GetCusCost.Delete";
        public const string VALUE_KEY_CUSCOST_EXEC = "SelsaRo.U8.CRM.GetCusCost.Exec";

        #region 单模型金字塔；取得单模型金字塔的视图数据

        /// <summary>
        /// Computes one model's pyramid. The steps run in a fixed order because each uses the
        /// previous result: model head, its layer rows, ranked customer values, optional
        /// restriction to the customers in cusCodeXmls, layer assignment, then the two XML strings.
        /// CusConi is passed through as the customer SQL condition; the trade times limit source
        /// documents by date. The returned cusValueViewDatas is an ArrayList, and BeginPyramidCalcu
        /// casts it back as one.
        /// </summary>
        public CusValueViewReturnData queryCusValue(string cusValueModelID, string TradeStartTime, string TradeEndTime, string CusConi, string cusCodeXmls)
        {
            #region 客户价值主模型查询
            // Timing is measured only when the CusValue logger has debug enabled, with dt1 reset
            // before each step. TimeSpan.Seconds and Milliseconds are components, so a 1.25 second
            // step is logged as 1 second and 250 milliseconds.
            log4net.ILog cusValueLog = log4net.LogManager.GetLogger("CusValue");
           System.DateTime dt1 = DateTime.Now;
            if (cusValueLog.IsDebugEnabled)
            {
                cusValueLog.Debug("*********************取客户价值主模型 begin *****************\n");
                dt1 = DateTime.Now;
            }
            CusModelMainData[] modelMainDatas = this.queryCusModelMain(cusValueModelID);
            if (cusValueLog.IsDebugEnabled)
            {
                 System.DateTime dt2 = DateTime.Now;
                TimeSpan ts = dt2.Subtract(dt1);
                cusValueLog.Debug("*********************Rpt Running*****************\n");
                cusValueLog.Debug("取客户价值主模型Run耗时:" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒\n");
                cusValueLog.Debug("***********************************************\n");
            }
            // An unknown model id returns no head row and stops with a business exception carrying
            // a resource key. When several rows come back, only the first is used.
            if (modelMainDatas.Length <= 0)
            {
                throw new BizException("1", "U8.CRM.BO.cusvaluebo.00354");
            }
            else
            {
                CusModelMainData cusModelMainData = modelMainDatas[0];
                #endregion
                #region 查询客户价值子模型
                if (cusValueLog.IsDebugEnabled)
                {
                    dt1 = DateTime.Now;
                }

                // The sub-model rows are the pyramid layers; index 0 becomes layer 1, and both
                // CusValueCalcuSingle and GetSinglePyramidXml depend on that mapping.
                CusModelSubData[] cusModelSubDatas = this.queryCusModelSub(cusModelMainData.OID);

                if (cusValueLog.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    cusValueLog.Debug("*********************Rpt Running*****************\n");
                    cusValueLog.Debug("取客户价值子模型Run耗时:" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒\n");
                    cusValueLog.Debug("***********************************************\n");
                }

                #endregion
                #region 查询符合指标的客户
                if (cusValueLog.IsDebugEnabled)
                {
                    dt1 = DateTime.Now;
                }
               // distributeCusValue replaces this empty array. For an indicator id it does not
               // handle it returns an empty array, which ends in the exception below.
               CusValueViewData[] cusValueViewDatas = new CusValueViewData[0];
               
                //查询符合条件的单模型查询，根据模型选择具体查询
                cusValueViewDatas = distributeCusValue(cusModelMainData, CusConi, TradeStartTime, TradeEndTime);
              

                if (cusValueLog.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    cusValueLog.Debug("*********************Rpt Running*****************\n");
                    cusValueLog.Debug("取客户价值排名数据Run耗时:" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒\n");
                    cusValueLog.Debug("***********************************************\n");
                }
                #endregion
                if (cusValueLog.IsDebugEnabled)
                {
                    dt1 = DateTime.Now;
                }

                // No ranked customers means no pyramid. This throws a plain Exception, not
                // BizException, with the resource key as its message.
                if (cusValueViewDatas == null || cusValueViewDatas.Length == 0)
                {
                    throw new Exception("U8.CRM.BO.cusvaluebo.00361");
                }

                #region 如果有外部条件的话进行最内循环的筛选
                // cusCodeXmls has the same shape that GetCusDetailXml produces, so the customer
                // list of one pyramid can restrict another. Only the code attribute of each
                // Customer element is read; its layer grouping is ignored.
                if (cusCodeXmls != null && cusCodeXmls.Length > 0)
                {
                    XmlDocument xd = new XmlDocument();
                    // With XmlResolver set to null, the parser does not fetch external resources
                    // such as DTDs referenced in the incoming text.
                    xd.XmlResolver = null;
                    xd.LoadXml(cusCodeXmls);
                    XmlNodeList customernodelist = xd.SelectNodes("/CusPyramidcondition/Layers/Layer/Customer");
                    int customerlistcount = customernodelist.Count;
                    // The array is sized from the node count and filled through the reused
                    // counter, so it holds exactly one code per Customer element, duplicates
                    // included.
                    string[] customerIDS = new string[customerlistcount];
                    customerlistcount = 0;

                    foreach (XmlNode customersnode in customernodelist)//循环每个客户子元素
                    {
                        //单个Customer
                        String cuscode = customersnode.SelectSingleNode("@code").InnerText; //取客户元素的编码属性

                        customerIDS[customerlistcount++] = cuscode;
                    }

                    // Filtering runs before layer assignment, so layer quotas are computed over
                    // the kept customers, whose ranks selectByCusCodes renumbers.
                    cusValueViewDatas = selectByCusCodes(cusValueViewDatas, customerIDS);
                }
                #endregion

                if (cusValueLog.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    cusValueLog.Debug("*********************Rpt Running*****************\n");
                    cusValueLog.Debug("筛选出有效的客户价值排名数据 Run耗时:" + ts.Seconds + "毫秒\n");
                    cusValueLog.Debug("***********************************************\n");
                }

                #region 分配客户到各层
                if (cusValueLog.IsDebugEnabled)
                {
                    dt1 = DateTime.Now;
                }

                // iRankPlot from the model head picks the distribution rule: 0 splits by
                // head-count percentage, 1 by cumulative value percentage.
                cusValueViewDatas = CusValueCalcuSingle(cusValueViewDatas, cusModelSubDatas, cusModelMainData.iRankPlot);
                if (cusValueLog.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    cusValueLog.Debug("*********************Rpt Running*****************\n");
                    cusValueLog.Debug("计算客户价值等级数据 Run耗时:" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒\n");
                    cusValueLog.Debug("***********************************************\n");
                }
                #endregion

                #region 生成金字塔xml数据
                if (cusValueLog.IsDebugEnabled)
                {
                    dt1 = DateTime.Now;
                }

                if (cusValueViewDatas == null)
                {
                    return null;
                }
                else
                {

                    // This ArrayList copy of the final array is what the result exposes as
                    // cusValueViewDatas.
                    ArrayList alcustomerlist = new ArrayList(cusValueViewDatas.Length);

                    decimal dProfitAll = 0;
                    bool isCount = true;

                    for (int i = 0; i < cusValueViewDatas.Length; i++)
                    {
                        alcustomerlist.Add(cusValueViewDatas[i]);
                        // Only records flagged isCount add to the total. A single uncounted record
                        // sets isCount false for the whole result, which also removes the
                        // per-layer value share from the chart XML. The loyalty indicator with
                        // formula 4 clears this flag in distributeCusValue.
                        if (cusValueViewDatas[i].isCount)
                        {
                            dProfitAll += Communal.ToDecimal(cusValueViewDatas[i].fKeyValue, 0);
                        }
                        else
                        {
                            isCount = false;
                        }

                    }

                    // dProfitAll is the denominator of each layer's keyValueScale;
                    // GetSinglePyramidXml writes 0.00 when it is zero.
                    string pyramidxml = GetSinglePyramidXml(cusValueViewDatas, cusModelSubDatas, dProfitAll, isCount);

                    if (cusValueLog.IsDebugEnabled)
                    {
                        System.DateTime dt2 = DateTime.Now;
                        TimeSpan ts = dt2.Subtract(dt1);
                        cusValueLog.Debug("*********************Rpt Running*****************\n");
                        cusValueLog.Debug("创建金字塔xml数据 Run耗时:" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒\n");
                        cusValueLog.Debug("***********************************************\n");
                    }
                    #endregion

                    #region 生成客户条件xml数据
                    if (cusValueLog.IsDebugEnabled)
                    {
                        dt1 = DateTime.Now;
                    }

                    string customerxml = GetCusDetailXml(cusValueViewDatas);

                    if (cusValueLog.IsDebugEnabled)
                    {
                        System.DateTime dt2 = DateTime.Now;
                        TimeSpan ts = dt2.Subtract(dt1);
                        cusValueLog.Debug("*********************Rpt Running*****************\n");
                        cusValueLog.Debug("创建客户条件xml数据 Run耗时:" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒\n");
                        cusValueLog.Debug("***********************************************\n");
                    }
                    #endregion

                    #region 组装返回条件
                    if (cusValueLog.IsDebugEnabled)
                    {
                        dt1 = DateTime.Now;
                    }
                    // cusCount is the number of customers after filtering, the same base that
                    // numberScale percentages are taken against.
                    CusValueViewReturnData cvvResult = new CusValueViewReturnData();
                    cvvResult.xml = pyramidxml;
                    alcustomerlist.TrimToSize();
                    cvvResult.cusValueViewDatas = alcustomerlist;
                    cvvResult.cusconditionxml = customerxml;
                    cvvResult.cusCount = cusValueViewDatas.Length;
                    cvvResult.proFitAll = dProfitAll;
                    cvvResult.isCount = isCount;

                    if (cusValueLog.IsDebugEnabled)
                    {
                        System.DateTime dt2 = DateTime.Now;
                        TimeSpan ts = dt2.Subtract(dt1);
                        cusValueLog.Debug("组装返回条件 Run耗时:" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒\n");
                        cusValueLog.Debug("***********************************************\n");
                    }
                    return cvvResult;
                    #endregion
                }
            }
        }
        /// <summary>
        /// 按客户编码筛选客户价值数据，并重置排序
        /// </summary>
        /// <param name="cusValueViewDatas"></param>
        /// <param name="cusCodeXmls"></param>
        /// <returns></returns>
        public CusValueViewData[] selectByCusCodes(CusValueViewData[] cusValueViewDatas, string[] cusCodeXmls)
        {
            // Keeps the records whose cCusCode appears in cusCodeXmls, which here holds plain
            // customer codes. Records keep their original order, and iRank is then rewritten to
            // count within the kept set. If either input is null or empty, the input array is
            // returned unchanged. Matching uses string equality, which is exact and
            // case-sensitive.
            if (cusValueViewDatas == null || cusValueViewDatas.Length <= 0 || cusCodeXmls==null || cusCodeXmls.Length<=0)
            {
                return cusValueViewDatas;
            }

            #region 比较和数据插入
            ArrayList alCustomer = new ArrayList();
            for (int viewdata = 0; viewdata < cusValueViewDatas.Length; viewdata++)
            {
                // The inner loop stops at the first matching code, so a code repeated in the list
                // does not add a record twice. Cost grows with records times codes.
                for (int customer = 0; customer < cusCodeXmls.Length; customer++)
                {

                    if (cusValueViewDatas[viewdata].cCusCode == cusCodeXmls[customer])
                    {
                        alCustomer.Add(cusValueViewDatas[viewdata]);
                        break;
                    }
                }
            }
            #endregion
            #region 组装返回数据

            CusValueViewData[] arrayCustomers = new CusValueViewData[0];
            if (alCustomer.Count > 0)
            {
                arrayCustomers = new CusValueViewData[alCustomer.Count];
                alCustomer.CopyTo(arrayCustomers);
            }
            #endregion
            #region 重置筛选后的排序数字
            // Ties keep sharing a rank, and the next distinct rank jumps to its position. For kept
            // ranks 2, 2, 5 the loop writes 1, 1, 3. The first 2 differs from rank 0 and becomes
            // 1; the second matches the remembered 2 and copies the previous value 1; 5 becomes
            // position 3.
            int rank = 0;
            for (int i = 0; i < arrayCustomers.Length; i++)
            {
                if (arrayCustomers[i].iRank == rank)
                {
                    arrayCustomers[i].iRank = arrayCustomers[i - 1].iRank;
                }
                else
                {
                    rank = arrayCustomers[i].iRank;
                    arrayCustomers[i].iRank = i + 1;
                }
            }
            #endregion
            return arrayCustomers;
        }
        /// <summary>
        /// Writes layer, sub-model id, type and the current year and month into each record in
        /// place, and returns the same array. Layers are filled from the last sub-model row down to
        /// the first, while customers are taken from the end of the array upward. The array's end
        /// therefore receives the highest layer number. customerplot marks the last unassigned
        /// index and carries over between layers. An iRankPlot other than 0 or 1 leaves the records
        /// untouched.
        /// </summary>
        public CusValueViewData[] CusValueCalcuSingle(CusValueViewData[] cusValueViewDatas, CusModelSubData[] cusModelSubDatas, int iRankPlot)
        {
            //100%折线百分比分配法
            if (iRankPlot == 0)
            {
                //客户段位置为排序后的客户数组末位
                int customerplot = cusValueViewDatas.Length - 1;
                //用户数量
                int count = cusValueViewDatas.Length;

                decimal rate = 0;

                // number carries each rounding remainder into the next layer, so the quotas still
                // sum to about the customer count. Example: 7 customers with rates 30, 30, 40 for
                // layers 1 to 3. Layer 3 gets 2.8, rounded to 3, leaving -0.2. Layer 2 gets 2.1 -
                // 0.2 = 1.9, rounded to 2, leaving -0.1. Layer 1 gets 2.1 - 0.1 = 2.0. Total 3 + 2
                // + 2 = 7.
                decimal number = 0;
                //分配金字塔层次数据
                for (int layerplot = cusModelSubDatas.Length - 1; layerplot >= 0; layerplot--)
                {
                    //取层次的分配比例
                    rate = cusModelSubDatas[layerplot].fQRate;
                    //此层人数
                    int cusplot = 0;

                    //按层次分配法的单层人数
                    decimal dimension = rate * count / 100 + number;
                    //四舍五入取整，为正常的分配数
                    int difnumber = (int)Communal.Round(dimension, 0);
                    //四舍五入差额
                    number = dimension - difnumber;
                    //循环目前父类位置以前的客户位置
                    for (int cusplots = customerplot; cusplots >= 0; cusplots--)
                    {
                        // A key value of zero or below joins the current layer regardless of its
                        // quota, but still counts toward cusplot. If fKeyValue is null or cannot
                        // be parsed, the exception is swallowed and the record goes through the
                        // rank rules below instead.
                        try
                        {
                            //如果客户价值数据=0的话，则orderplot--，直接判定为最小类数据
                            if (double.Parse(cusValueViewDatas[cusplots].fKeyValue.ToString()) <= 0)
                            {
                                //插入客户表
                                cusValueViewDatas[cusplots].iRankLayer = layerplot + 1; //插入客户层次数据

                                //插入子模型
                                cusValueViewDatas[cusplots].cCusValModelOID = cusModelSubDatas[layerplot].cCusValModelOID; //插入模型编号
                                cusValueViewDatas[cusplots].cCusValType = cusModelSubDatas[layerplot].cCusValType;  //插入模型名称
                                // Stamping the current year and month is what makes these records
                                // the rows that BeginPyramidCalcu stores as this month's history.
                                cusValueViewDatas[cusplots].iYear = System.DateTime.Now.Year;
                                cusValueViewDatas[cusplots].iMonth = System.DateTime.Now.Month;


                                //计数器减1
                                customerplot--;
                                //实际数据增1
                                cusplot++;
                                // continue skips the quota test, so a run of non-positive values
                                // at the end of the array can make a layer larger than its quota.
                                continue;
                            }
                        }
                        catch { }
                        #region 处理排名重复逻辑
                        //处理排名重复逻辑
                        if (cusplot != 0 && cusValueViewDatas[cusplots].iRank == cusValueViewDatas[cusplots + 1].iRank)
                        {
                            //插入客户表
                            cusValueViewDatas[cusplots].iRankLayer = layerplot + 1; //插入客户层次数据

                            //插入子模型
                            cusValueViewDatas[cusplots].cCusValModelOID = cusModelSubDatas[layerplot].cCusValModelOID; //插入模型编号
                            // In this branch the record has the same iRank as the one just placed
                            // after it. It goes into the same layer even when the quota is already
                            // met, so a tie is never split across two layers.
                            cusValueViewDatas[cusplots].cCusValType = cusModelSubDatas[layerplot].cCusValType;  //插入模型名称
                            cusValueViewDatas[cusplots].iYear = System.DateTime.Now.Year;
                            cusValueViewDatas[cusplots].iMonth = System.DateTime.Now.Month;


                            //计数器减1
                            customerplot--;
                            //实际数据增1
                            cusplot++;
                        }
                        else
                        {
                            //如果计数器大于或者等于取得的整数，则break
                            if (cusplot >= difnumber)
                            {
                                // A record that is neither non-positive nor tied ends the layer
                                // once cusplot reaches the rounded quota. customerplot still
                                // points at that record, so it becomes the first candidate of the
                                // next layer up.
                                break;
                            }
                            //插入客户表
                            cusValueViewDatas[cusplots].iRankLayer = layerplot + 1; //插入客户层次数据

                            //插入子模型
                            cusValueViewDatas[cusplots].cCusValModelOID = cusModelSubDatas[layerplot].cCusValModelOID; //插入模型编号
                            cusValueViewDatas[cusplots].cCusValType = cusModelSubDatas[layerplot].cCusValType;  //插入模型名称

                            cusValueViewDatas[cusplots].iYear = System.DateTime.Now.Year;
                            cusValueViewDatas[cusplots].iMonth = System.DateTime.Now.Month;
                            //计数器减1
                            customerplot--;
                            //实际数据增1
                            cusplot++;
                        }
                        #endregion
                    }
                }
                //处理剩余客户，因为判定如果是排名重复的客户，则进入框架时会扣掉一个layer数。致使越界。
                for (; customerplot >= 0; customerplot--)
                {
                    //插入客户表
                    cusValueViewDatas[customerplot].iRankLayer = 1; //插入客户层次数据

                    //插入子模型
                    cusValueViewDatas[customerplot].cCusValModelOID = cusModelSubDatas[0].cCusValModelOID; //插入模型编号
                    // Records the layer loops left unassigned, at indices 0 through customerplot,
                    // go to layer 1 with the first sub-model's id and type, so every record leaves
                    // with a layer.
                    cusValueViewDatas[customerplot].cCusValType = cusModelSubDatas[0].cCusValType;  //插入模型名称
                    cusValueViewDatas[customerplot].iYear = System.DateTime.Now.Year;
                    cusValueViewDatas[customerplot].iMonth = System.DateTime.Now.Month;
                }
            }
            //百分比折线
            if (iRankPlot == 1)
            {
                //所有客户价值数值总和
                decimal keyValueAll = 0;

                //单体客户总和比现层/全部客户总和
                decimal dRateNow = 0;

                //循环总
                for (int i = 0; i < cusValueViewDatas.Length; i++)
                {
                    // The sum of all key values is the base for each layer's cumulative share.
                    // When the sum is zero, every layerRate is taken as 1.
                    keyValueAll += Communal.ToDecimal(cusValueViewDatas[i].fKeyValue.ToString(), 0);
                }

                int customerplot = cusValueViewDatas.Length - 1;
                //分配金字塔层次数据
                for (int layerplot = cusModelSubDatas.Length - 1; layerplot >= 0; layerplot--)
                {
                    //此层人数
                    int cusplot = 0;
                    //单层价值和
                    decimal keyValueLayer = 0;
                    //每层最小的返回界限
                    dRateNow = cusModelSubDatas[layerplot].fQRate / 100;
                    // Each layer scans every remaining record without breaking. It accumulates
                    // keyValueLayer and admits a record when its value is non-positive, when it
                    // ties the record after it, or while the running share stays at or below
                    // fQRate/100. Example: values 50, 20, 15, 10, 5 (total 100) with rates 70, 20,
                    // 10 for layers 1 to 3. Layer 3 takes 5 (0.05) and stops at 0.15. Layer 2
                    // takes 10 (0.10). Layer 1 takes 15 and 20 (0.35) but rejects 50 at 0.85. The
                    // trailing loop then puts 50 into layer 1.
                    for (int cusplots = customerplot; cusplots >= 0; cusplots--)
                    {
                        keyValueLayer += Communal.ToDecimal(cusValueViewDatas[cusplots].fKeyValue, 0);

                        decimal layerRate = 1;
                        // keyValueLayer grows even for records that are not admitted. Once the
                        // share is exceeded, later positive records in the same layer are rejected
                        // unless the tie branch takes them.
                        layerRate = keyValueAll == 0 ? 1 : keyValueLayer / keyValueAll;
                        //如果客户价值数据=0的话，则orderplot--，直接判定为最小类数据

                        if (double.Parse(cusValueViewDatas[cusplots].fKeyValue.ToString()) <= 0)
                        {
                            //插入客户表
                            cusValueViewDatas[cusplots].iRankLayer = layerplot + 1; //插入客户层次数据

                            //插入子模型
                            cusValueViewDatas[cusplots].cCusValModelOID = cusModelSubDatas[layerplot].cCusValModelOID; //插入模型编号
                            cusValueViewDatas[cusplots].cCusValType = cusModelSubDatas[layerplot].cCusValType;//插入模型名称

                            cusValueViewDatas[cusplots].iYear = System.DateTime.Now.Year;
                            cusValueViewDatas[cusplots].iMonth = System.DateTime.Now.Month;

                            //计数器--
                            customerplot--;
                            cusplot++;
                        }

                        else if (cusplot != 0 && cusValueViewDatas[cusplots].iRank == cusValueViewDatas[cusplots + 1].iRank)
                        {
                            //插入客户表
                            cusValueViewDatas[cusplots].iRankLayer = layerplot + 1; //插入客户层次数据

                            //插入子模型
                            cusValueViewDatas[cusplots].cCusValModelOID = cusModelSubDatas[layerplot].cCusValModelOID; //插入模型编号
                            cusValueViewDatas[cusplots].cCusValType = cusModelSubDatas[layerplot].cCusValType;  //插入模型名称
                            cusValueViewDatas[cusplots].iYear = System.DateTime.Now.Year;
                            cusValueViewDatas[cusplots].iMonth = System.DateTime.Now.Month;
                            // customerplot is lowered here only when the tied record is at or
                            // beyond the current boundary.
                            if (cusplots >= customerplot)
                            {
                                customerplot = customerplot - 1;
                            }
                            //处理数据计数器
                            cusplot++;
                        }
                        //判定累计比率不超过本层比率时，代表在同一层，处理数据
                        else if (layerRate <= dRateNow)
                        {
                            //插入客户表
                            cusValueViewDatas[cusplots].iRankLayer = layerplot + 1; //插入客户层次数据
                            //插入子模型
                            cusValueViewDatas[cusplots].cCusValModelOID = cusModelSubDatas[layerplot].cCusValModelOID; //插入模型编号
                            cusValueViewDatas[cusplots].cCusValType = cusModelSubDatas[layerplot].cCusValType;  //插入模型名称

                            cusValueViewDatas[cusplots].iYear = System.DateTime.Now.Year;
                            cusValueViewDatas[cusplots].iMonth = System.DateTime.Now.Month;

                            //计数器--
                            customerplot = customerplot - 1;
                            cusplot++;
                        }
                    }
                }
                //处理剩余客户，因为判定如果是排名重复的客户，则进入框架时会扣掉一个layer数。致使越界。
                for (; customerplot >= 0; customerplot--)
                {
                    //插入客户表
                    cusValueViewDatas[customerplot].iRankLayer = 1; //插入客户层次数据

                    //插入子模型
                    cusValueViewDatas[customerplot].cCusValModelOID = cusModelSubDatas[0].cCusValModelOID; //插入模型编号
                    cusValueViewDatas[customerplot].cCusValType = cusModelSubDatas[0].cCusValType;  //插入模型名称
                    cusValueViewDatas[customerplot].iYear = System.DateTime.Now.Year;
                    cusValueViewDatas[customerplot].iMonth = System.DateTime.Now.Month;
                }
            }
            // Returns the same array instance it received, now carrying layer data.
            return cusValueViewDatas;

        }

        /// <summary>
        /// 创建单模型金字塔XML数据
        /// </summary>
        /// <param name="cusValueViewDatas"></param>
        /// <param name="cusModelSubDatas"></param>
        /// <param name="dProfitAll"></param>
        /// <param name="isCount"></param>
        /// <returns></returns>
        public string GetSinglePyramidXml(CusValueViewData[] cusValueViewDatas, CusModelSubData[] cusModelSubDatas, decimal dProfitAll, bool isCount)
        {
            #region 单模型计算
            // Counts customers per layer into each sub-model's amount, and into keyValue when
            // isCount, then writes the Chart/Picture/Pyramids/Pyramid/Layer markup. The counting
            // assumes records are grouped by iRankLayer in ascending order from index 0.
            // intotalcount records where the next layer's group starts, and a layer's scan stops
            // at the first record of another layer. Counts are added to whatever amount and
            // keyValue the sub-model objects already hold.
            int intotalcount = 0;
            for (int layerplot = 0; layerplot < cusModelSubDatas.Length; layerplot++)
            {
                //分配金字塔层次数据
                for (int cusplots = intotalcount; cusplots < cusValueViewDatas.Length; cusplots++)
                {
                    if (cusValueViewDatas[cusplots].iRankLayer == layerplot + 1)
                    {
                        cusModelSubDatas[layerplot].amount++;

                        if (isCount)
                        {
                            cusModelSubDatas[layerplot].keyValue += Communal.ToDecimal(cusValueViewDatas[cusplots].fKeyValue.ToString(), 0);
                        }
                    }
                    else
                    {
                        intotalcount = cusplots;
                        break;
                    }
                }
            }



            #endregion
            #region XML拼成
            int Totalamount = cusValueViewDatas.Length;


            XmlDocument doc = new XmlDocument();
            // The element named aaa is only a container; returning its InnerXml yields the Chart
            // element and its children without the wrapper.
            XmlNode rootrealValue = doc.CreateElement("aaa");
            //金字塔根节点
            XmlNode Chart = doc.CreateElement("Chart");
            XmlAttribute chart_name = doc.CreateAttribute("Name");
            chart_name.Value = ResourceBroker.GetResource("U8.CRM.BO.cusvaluebo.00376", null, LoginInfo.LanguageID);
            XmlAttribute chart_type = doc.CreateAttribute("Type");
            chart_type.Value = "Pyramid";

            Chart.Attributes.Append(chart_name);
            Chart.Attributes.Append(chart_type);
            rootrealValue.AppendChild(Chart);

            XmlNode Picture = doc.CreateElement("Picture");
            Chart.AppendChild(Picture);
            //金字塔元素 - type属性
            XmlNode Pyramids = doc.CreateElement("Pyramids");
            XmlAttribute typeobj = doc.CreateAttribute("type");
            typeobj.Value = "Single";
            Pyramids.Attributes.Append(typeobj);
            Picture.AppendChild(Pyramids);

            XmlNode Pyramid = doc.CreateElement("Pyramid");
            Pyramids.AppendChild(Pyramid);
            //Layer
            for (int i = 0; i < cusModelSubDatas.Length; i++)
            {
                //元素组装
                XmlNode xl_Layer = doc.CreateElement("Layer");
                XmlAttribute xl_order = doc.CreateAttribute("order");
                xl_order.Value = (i + 1) + "";
                XmlAttribute xl_name = doc.CreateAttribute("name");
                xl_name.Value = cusModelSubDatas[i].cCusValType;
                XmlAttribute xl_amount = doc.CreateAttribute("amount");
                // amount is n cubed minus (n-1) cubed, so layers 1, 2 and 3 get 1, 7 and 19. It
                // depends only on the layer's position, not on how many customers it holds; that
                // count goes into number.
                int amount = (i + 1);
                amount = amount * amount * amount - (amount - 1) * (amount - 1) * (amount - 1);
                xl_amount.Value = amount + "";
                XmlAttribute xl_number = doc.CreateAttribute("number");
                xl_number.Value = cusModelSubDatas[i].amount + "";

                XmlAttribute xl_numberScale = doc.CreateAttribute("numberScale");
                // numberScale is the layer's share of all customers, rounded to two places with a
                // percent sign; 2 of 7 gives 28.57%. With no customers it is 0.00 without a
                // percent sign.
                xl_numberScale.Value = Totalamount == 0 ? "0.00" : Communal.Round(100 * Communal.ToDecimal(cusModelSubDatas[i].amount + "", 0) / Communal.ToDecimal(Totalamount + "", 0), 2) + "%";

                if (isCount)
                {
                    XmlAttribute xl_keyValueScale = doc.CreateAttribute("keyValueScale");
                    // keyValueScale is written only when every record counted. It is the layer's
                    // key value as a share of dProfitAll, or 0.00 when that total is zero.
                    xl_keyValueScale.Value = dProfitAll == 0 ? "0.00" : Communal.Round(100 * cusModelSubDatas[i].keyValue / dProfitAll, 2) + "%";
                    xl_Layer.Attributes.Append(xl_keyValueScale);
                }

                xl_Layer.Attributes.Append(xl_order);
                xl_Layer.Attributes.Append(xl_name);
                xl_Layer.Attributes.Append(xl_amount);
                xl_Layer.Attributes.Append(xl_number);
                xl_Layer.Attributes.Append(xl_numberScale);
                Pyramid.AppendChild(xl_Layer);
            }
            #endregion
            return rootrealValue.InnerXml;


        }

        /// <summary>
        /// 创建客户层级列表XML数据
        /// </summary>
        /// <param name="cusValueViewDatas"></param>
        /// <returns></returns>
        public string GetCusDetailXml(CusValueViewData[] cusValueViewDatas)
        {
            // Lists customers grouped by layer as CusPyramidcondition/Layers/Layer/Customer, the
            // shape queryCusValue accepts back as cusCodeXmls. A new Layer element opens whenever
            // iRankLayer differs from the previous record's. layerorder starts at 0, so the first
            // record always opens one. If a layer reappears after another layer, a second Layer
            // element with that order is created. Each Customer repeats its layer in order and
            // carries cCusCode in code.
            XmlDocument doc = new XmlDocument();
            XmlNode rootrealValue = doc.CreateElement("aaa");
            XmlNode CusPyramidcondition = doc.CreateElement("CusPyramidcondition");
            XmlAttribute CusPyramidconditionName = doc.CreateAttribute("Name");
            CusPyramidconditionName.Value = ResourceBroker.GetResource("U8.CRM.BO.cusvaluebo.00377", null, LoginInfo.LanguageID);
            CusPyramidcondition.Attributes.Append(CusPyramidconditionName);
            rootrealValue.AppendChild(CusPyramidcondition);

            //金字塔根节点
            XmlNode Layers = doc.CreateElement("Layers");
            CusPyramidcondition.AppendChild(Layers);
            int layerorder = 0;

            XmlNode Layer = null;
            for (int i = 0; i < cusValueViewDatas.Length; i++)
            {
                if (cusValueViewDatas[i].iRankLayer != layerorder)
                {

                    Layer = doc.CreateElement("Layer");
                    XmlAttribute XmlLayerorder = doc.CreateAttribute("layerorder");
                    XmlLayerorder.Value = cusValueViewDatas[i].iRankLayer + "";
                    Layer.Attributes.Append(XmlLayerorder);
                    Layers.AppendChild(Layer);
                    layerorder = cusValueViewDatas[i].iRankLayer;
                }
                //Customer
                XmlNode Customer = doc.CreateElement("Customer");
                XmlAttribute XmlCustomerorder = doc.CreateAttribute("order");
                XmlCustomerorder.Value = cusValueViewDatas[i].iRankLayer + "";
                XmlAttribute XmlCustomercode = doc.CreateAttribute("code");
                XmlCustomercode.Value = cusValueViewDatas[i].cCusCode;
                Customer.Attributes.Append(XmlCustomerorder);
                Customer.Attributes.Append(XmlCustomercode);
                Layer.AppendChild(Customer);

            }

            return rootrealValue.InnerXml;
        }

        /// <summary>
        /// init各个模型类型的参数，查询满足模型子类的数量和，根据指标类型构造查询条件,根据Type判断客户型类.
        /// </summary>
        /// <param name="cusModelMainData"></param>
        /// <param name="cusCodeCondition"></param>
        /// <param name="TradeStartTime"></param>
        /// <param name="TradeEndTime"></param>
        /// <returns></returns>
        public CusValueViewData[] distributeCusValue(CusModelMainData cusModelMainData, string cusCodeCondition, string TradeStartTime, string TradeEndTime)
        {
            #region 获取数据权限控制


            // Maps the model's indicator id, bcKeyValueID, to one of six pyramid queries and fills
            // a Hashtable of named SQL fragments for it. The fragments are @Power for data
            // permission, @IncomeFlag, @ExpressionsFlag, @CustCondSqlPart, plus date and
            // opportunity-status parts that vary by case. CusValueQueryBO.queryCusValue runs the
            // chosen key with that table. An id outside 0 to 5 matches no case, and the empty
            // array is returned.
            log4net.ILog cusValueLog = log4net.LogManager.GetLogger("CusValue");
            System.DateTime dt1 = DateTime.Now;
            if (cusValueLog.IsDebugEnabled)
            {
                cusValueLog.Debug("*********************获取数据权限控制 begin *****************\n");
                dt1 = DateTime.Now;
            }

            //Customer客户档案     全部客户
            //Opportunity销售机会  本人销售机会
            //Course沟通记录       全部沟通记录
            //SaleInvoice销售发票  出差地委托   签约客户销售发票
            //ContractExecute合同执行          拥有的合同执行单

            SelsaRo.U8.CRM.BO.Auth.Permission permission = new SelsaRo.U8.CRM.BO.Auth.Permission("Customer", "R");

            //拼凑数据权限语句
            string authCustomerCode = this.AuthService.GetAuthString(permission);
            string cusCodePermissionCondition = "";
            // The permission string has three outcomes. Empty means no restriction and no join.
            // The literal 1=2 becomes a join to a derived table with no rows, so no customer
            // passes. Anything else is used as a subquery whose cACCode must equal cust.iid.
            if (!authCustomerCode.Equals("") && !authCustomerCode.Equals("1=2") && authCustomerCode.Length > 0)
            {
                cusCodePermissionCondition = " inner join (" + authCustomerCode + ") authTable on authTable.cACCode = cust.iid ";
            }
            else if (authCustomerCode.Equals("1=2"))
            {
                cusCodePermissionCondition = " inner join (select N'' as cACCode where 1=2) authTable on authTable.cACCode = cust.iid ";
            }

            // Hashtable.Add throws if the key already exists, which is why the cases below Remove
            // a key before adding it again. Removing an absent key, such as @OpptStatusSqlPart on
            // first use, does nothing.
            Hashtable table = new Hashtable();
            table.Add("@Power", cusCodePermissionCondition);

            if (cusValueLog.IsDebugEnabled)
            {
                System.DateTime dt2 = DateTime.Now;
                TimeSpan ts = dt2.Subtract(dt1);
                cusValueLog.Debug("*********************Rpt Running*****************\n");
                cusValueLog.Debug("获取数据权限控制 Run耗时:" + ts.Seconds + "秒" + ts.Milliseconds + "毫秒\n");
                cusValueLog.Debug("***********************************************\n");
            }
            #endregion



            CusValueViewData[] cusValueViewDatas = new CusValueViewData[0];

            //业务类型            
            table.Add("@IncomeFlag", cusModelMainData.bcSaleFlagID);

            //公式类型            
            table.Add("@ExpressionsFlag", cusModelMainData.bcFormulaID);
            //客户条件            
            table.Add("@CustCondSqlPart", cusCodeCondition);

            // The switch works on strings, so bcKeyValueID is first turned into its default text
            // form.
            string dateKeyValue = cusModelMainData.bcKeyValueID + "";
            CusValueQueryBO cusValueBO = new CusValueQueryBO();
            cusValueBO.context = this.context;
            string time = "";
            switch (dateKeyValue)
            {
                #region 0、单笔销售额
                //
                //销售额分析：按客户汇总交易金额并排名。
                //
                case "0":
                    {
                        //移除公式类型
                        table.Remove("@ExpressionsFlag");
                        // Sales amount ignores the formula type and opportunity status; both
                        // placeholders become empty strings.
                        table.Add("@ExpressionsFlag", "");
                        //移除销售机会状态部分的语句。
                        table.Remove("@OpptStatusSqlPart");
                        table.Add("@OpptStatusSqlPart", "");

                        //以沟通记录的完成日期
                        if (cusModelMainData.bcSaleFlagID == 0)
                            time = getTimes(TradeStartTime, TradeEndTime, "Course.dFinalDate", "Course.dFinalDate");
                        //以发票的制单日期
                        if (cusModelMainData.bcSaleFlagID == 1 || cusModelMainData.bcSaleFlagID == 2 || cusModelMainData.bcSaleFlagID == 4)
                            time = getTimes(TradeStartTime, TradeEndTime, "Main.ddDate", "Main.ddDate");
                        //以销货单的制单日期为日期
                        if (cusModelMainData.bcSaleFlagID == 3)
                            time = getTimes(TradeStartTime, TradeEndTime, "Main.dDate", "Main.dDate");
                        // The date column depends on the business type. 0 filters on the
                        // communication record finish date, 1, 2 and 4 on the invoice date, 3 on
                        // the sales document date. Any other value leaves the condition empty.
                        table.Add("@DateCondPart", time);

                        cusValueViewDatas = cusValueBO.queryCusValue(VALUE_KEY_INCOMING, table);

                        break;
                    }
                #endregion
                #region 欠款总额大
                //
                //基于应收信息的指标“应收余额”指标。
                //
                case "3":
                    {

                        // Receivable balance needs neither the opportunity fragment nor the income
                        // flag, and adds no date condition.
                        table.Remove("@OpptStatusSqlPart");
                        table.Remove("@IncomeFlag");

                        cusValueViewDatas = cusValueBO.queryCusValue(VALUE_KEY_ARREARAGE, table);
                        break;
                    }
                #endregion
                #region 利润贡献
                case "1":
                    {
                        //移除销售机会状态部分的语句。
                        table.Remove("@OpptStatusSqlPart");
                        table.Add("@OpptStatusSqlPart", "");

                        //以沟通记录的完成日期
                        if (cusModelMainData.bcSaleFlagID == 0)
                            time = getTimes(TradeStartTime, TradeEndTime, "Course.dFinalDate", "Course.dFinalDate");
                        //以发票的制单日期
                        if (cusModelMainData.bcSaleFlagID == 1 || cusModelMainData.bcSaleFlagID == 2 || cusModelMainData.bcSaleFlagID == 4)
                            time = getTimes(TradeStartTime, TradeEndTime, "Main.ddDate", "Main.ddDate");
                        //以销货单的制单日期为日期
                        if (cusModelMainData.bcSaleFlagID == 3)
                            time = getTimes(TradeStartTime, TradeEndTime, "Main.dDate", "Main.dDate");

                        //以费用付款单的日期
                        string feeTime = "";
                        // Fee payments are filtered on their own date column through a separate
                        // placeholder. For the cost calculation, an empty start is replaced by a
                        // fixed early date and an empty end by the current time, so that step
                        // always receives both bounds.
                        feeTime = getTimes(TradeStartTime, TradeEndTime, "Pay.dDate", "Pay.dDate");
                        if (TradeStartTime == null || TradeStartTime.Equals(""))
                        {
                            TradeStartTime = "1800-01-01";
                        }
                        if (TradeEndTime == null || TradeEndTime.Equals(""))
                        {
                            TradeEndTime = Communal.ToDateTime(System.DateTime.Now);
                        }
                        table.Add("@DateCondPart", time);
                        table.Add("@DateCondPartForFee", feeTime);
                        table.Add("@DateStart", TradeStartTime);
                        table.Add("@DateEnd", TradeEndTime);

                        //计算客户成本时使用的用户
                        string userID = "";
                        // Formula 1 first computes customer costs into rows kept per user. userID
                        // falls back to a fixed name when no login user is known. Rows for that
                        // user are deleted before the calculation and again after the profit
                        // query, so each run starts clean for that user.
                        if (cusModelMainData.bcFormulaID == 1)
                        {
                            if (CommonService.GetLoginInfo() == null || CommonService.GetLoginInfo().UserId == null || CommonService.GetLoginInfo().UserId.Equals(""))
                            {
                                userID = "autocountuserid";
                            }
                            else
                            {
                                userID = CommonService.GetLoginInfo().UserId;
                            }
                            // cusCodeCondition is appended after where 1=1, so a non-empty
                            // condition must begin with a connective such as and.
                            if (cusCodeCondition.Equals(""))
                            {
                                cusCodeCondition = "select cCusCode from customer cust";
                            }
                            else
                            {
                                cusCodeCondition = "select cCusCode from customer cust where 1=1 " + cusCodeCondition;
                            }
                            deleteCusCost(userID);
                            addCusCostTemp(userID, TradeStartTime, TradeEndTime, cusCodeCondition);
                        }
                        // @UserID stays empty for other formulas, which also skips the cleanup
                        // after the query.
                        table.Add("@UserID", userID);

                        cusValueViewDatas = cusValueBO.queryCusValue(VALUE_KEY_PROFIT, table);

                        if (!userID.Equals(""))
                        {
                            deleteCusCost(userID);
                        }

                        break;
                    }
                #endregion
                #region 可成交客户分析
                //
                //可成交机会统计分析：按销售机会状态区分排列客户可以成交的机会。
                //
                case "2":
                    {
                        table.Remove("@IncomeFlag");
                        table.Add("@IncomeFlag", "");
                        string OpptStatusSqlPart = "";
                        string TimeDateCondPart = "";
                        int stateNum = cusModelMainData.iOppState;

                        // The IN list starts with -1 so it stays valid when no state bit is set.
                        // Bits of iOppState select base code ids: 1 for Excutive, 2 for Closed, 4
                        // for Aborted, 8 for Succeed. With 9, the list gets the Excutive and
                        // Succeed ids after -1.
                        OpptStatusSqlPart = " and Oppt.bcOppState in(N'-1'";
                        OpptStatusSqlPart = " and Oppt.bcOppState in(N'-1'";
                        CusValueQueryBO Querybo = new CusValueQueryBO();
                        Querybo.context = this.context;
                        //进行中
                        int executiveID = Querybo.cusValuePersist.GetBaseCodeID("OpptState", "Excutive");
                        int succeedID = Querybo.cusValuePersist.GetBaseCodeID("OpptState", "Succeed");
                        int abortedID = Querybo.cusValuePersist.GetBaseCodeID("OpptState", "Aborted");
                        int closedID = Querybo.cusValuePersist.GetBaseCodeID("OpptState", "Closed");
                        #region 判定按哪个状态查询
                        if (stateNum != 0)
                            if ((stateNum & 1) != 0) OpptStatusSqlPart += ",N'" + executiveID + "'";
                        if ((stateNum & 2) != 0) OpptStatusSqlPart += ",N'" + closedID + "'";
                        if ((stateNum & 4) != 0) OpptStatusSqlPart += ",N'" + abortedID + "'";
                        if ((stateNum & 8) != 0) OpptStatusSqlPart += ",N'" + succeedID + "'";
                        #endregion

                        OpptStatusSqlPart += ")";


                        #region 时间判定
                        // An opportunity counts when its expected start is on or before the end
                        // bound, and its communication record finished on or after the start bound
                        // or has no finish date. Each bound applies only when given.
                        if (TradeEndTime != null && !TradeEndTime.Equals(""))
                            TimeDateCondPart += " and oppt.dPreStartDate<=N'" + TradeEndTime.Replace("'", "''") + "'";
                        if (TradeStartTime != null && !TradeStartTime.Equals(""))
                            TimeDateCondPart += " and (course.dFinalDate>=N'" + TradeStartTime.Replace("'", "''") + "' or course.dFinalDate is null)";
                        #endregion


                        table.Add("@DateCondPart", TimeDateCondPart);
                        table.Add("@OpptStatusSqlPart", OpptStatusSqlPart);
                        cusValueViewDatas = cusValueBO.queryCusValue(VALUE_KEY_OPPT, table);

                        break;
                    }
                #endregion
                #region 客户忠诚度
                case "5":
                    {
                        //移除销售机会状态部分的语句。
                        table.Remove("@OpptStatusSqlPart");
                        table.Add("@OpptStatusSqlPart", "");

                        #region  公式类型为4时不按时间查询
                        // Formula 4 for loyalty ignores the time range and sets the income flag to
                        // 0. Its results are then marked not countable below, so the chart shows
                        // no value shares.
                        if (cusModelMainData.bcFormulaID == 4)
                        {
                            table.Remove("@IncomeFlag");
                            table.Add("@IncomeFlag", "0");

                            table.Add("@DateCondPart", "");
                        }
                        #endregion
                        else
                        {
                            //以沟通记录的完成日期
                            if (cusModelMainData.bcSaleFlagID == 0)
                                time = getTimes(TradeStartTime, TradeEndTime, "Course.dFinalDate", "Course.dFinalDate");
                            //以发票的制单日期
                            if (cusModelMainData.bcSaleFlagID == 1 || cusModelMainData.bcSaleFlagID == 2 || cusModelMainData.bcSaleFlagID == 4)
                                time = getTimes(TradeStartTime, TradeEndTime, "Main.ddDate", "Main.ddDate");
                            //以销货单的制单日期为日期
                            if (cusModelMainData.bcSaleFlagID == 3)
                                time = getTimes(TradeStartTime, TradeEndTime, "Main.dDate", "Main.dDate");

                            table.Add("@DateCondPart", time);
                        }

                        cusValueViewDatas = cusValueBO.queryCusValue(VALUE_KEY_LOYAL, table);

                        // Records with a value get isCount false, which makes queryCusValue report
                        // isCount false and leave them out of dProfitAll.
                        for (int i = 0; i < cusValueViewDatas.Length; i++)
                        {
                            if (cusModelMainData.bcFormulaID == 4 && cusValueViewDatas[i].fKeyValue != null)
                            {
                                cusValueViewDatas[i].isCount = false;
                            }
                        }

                        break;
                    }
                #endregion
                #region 4潜在盈利成本
                case "4":
                    {


                        //移除销售机会状态部分的语句。
                        table.Remove("@OpptStatusSqlPart");
                        table.Add("@OpptStatusSqlPart", "");
                        // Potential cost uses only the fee payment date condition; the income,
                        // formula and status placeholders are emptied.
                        table.Remove("@IncomeFlag");
                        table.Add("@IncomeFlag", "");
                        table.Remove("@ExpressionsFlag");
                        table.Add("@ExpressionsFlag", "");
                        //按费用付款单的日期
                        time = getTimes(TradeStartTime, TradeEndTime, "Pay.dDate", "Pay.dDate");
                        table.Add("@DateCondPartForFee", time);
                        cusValueViewDatas = cusValueBO.queryCusValue(VALUE_KEY_FEE, table);
                        break;
                    }
                #endregion
            }
            return cusValueViewDatas;
        }

        ///=====多模型金字塔；取得多模型金字塔的视图数据=====
        /// <summary>
        /// 取得趋势分析的上下文。
        /// 目前各类之间未能进行界限的区分，可以统一计算。
        /// 其中：未进行计算的各类在分配后，要进行模数的处理，否则会报错。
        /// 对分段时间的处理：
        /// 1、客户建档日期取上边界数据。
        /// 2、沟通记录取完成日期。
        /// 3、销售机会预计开始日期。
        /// 4、合同执行单签订日期。
        /// 5、授信
        /// 6、出差地委托、销货单、发票取制单日期。
        /// 7、收款单取收款日期
        /// </summary>
        /// <param name="cusCode">客户编号</param>
        /// <param name="cusValueModelID">主模型编号</param>
        /// <param name="TradeStartTime"></param>
        /// <param name="TradeEndTime"></param>
        /// <param name="TimeType"></param>
        /// <returns></returns>

        public string queryCusTrendValue(string cusCode, string cusValueModelID, string TradeStartTime, string TradeEndTime, string TimeType)
        {

            // Reads stored history for one customer and model between two year-month bounds, and
            // renders one pyramid per stored period. Both bounds are normalised to yyyy-MM strings
            // and compared with a yyyy-MM text built in SQL from iyear and imonth. TimeType goes
            // to the history query as @QueryFlag and is passed to GetMutiPyramidXml. A non-null
            // empty history raises a BizException.
            try
            {

                #region 时间处理
                log4net.ILog cusValueLog = log4net.LogManager.GetLogger("CusValue");
                System.DateTime dt1 = DateTime.Now;
                if (cusValueLog.IsDebugEnabled)
                {
                    cusValueLog.Debug("*********************组装查询时间 begin *****************\n");
                    dt1 = DateTime.Now;
                }

                string time = "";
                // An empty start means January of the current year; otherwise the input needs at
                // least 7 characters. A dash at index 6 means a one-digit month in yyyy-M-...
                // form, so a 0 is inserted: yyyy-5-... becomes yyyy-05. Any other input keeps its
                // first 7 characters.
                if (TradeStartTime == null || TradeStartTime.Equals(""))
                {
                    TradeStartTime = System.DateTime.Now.Year+"-01";
                }
                else if (TradeStartTime.Substring(6, 1).Equals("-"))
                {
                    TradeStartTime = TradeStartTime.Substring(0, 5) + "0" + TradeStartTime.Substring(5, 1);
                }
                else
                {
                    TradeStartTime = TradeStartTime.Substring(0, 7);
                }
                // The SQL pads months 1 to 9 with a leading 0, so the yyyy-MM strings compare
                // correctly as text.
                time = time+" and cast(iyear as nvarchar)+N'-'+(case imonth when N'10' then cast(imonth as nvarchar) when N'11' then cast(imonth as nvarchar)when N'12' then cast(imonth as nvarchar) else  (N'0'+cast(imonth as nvarchar)) end)>=N'"+TradeStartTime.Replace("'", "''")+"'";

                if (TradeEndTime == null || TradeEndTime.Equals(""))
                {
                    // An empty end bound means the current year and month, padded the same way.
                    TradeEndTime = System.DateTime.Now.Year + "-" + ((System.DateTime.Now.Month) < 10 ? "0"+(System.DateTime.Now.Month) : (System.DateTime.Now.Month) + "");

                }
                else if (TradeEndTime.Substring(6, 1).Equals("-"))
                {
                    // Same normalisation as the start bound, for a one-digit month in yyyy-M-...
                    // form.
                    TradeEndTime = TradeEndTime.Substring(0, 5) + "0" + TradeEndTime.Substring(5, 1);
                }
                else
                {
                    TradeEndTime = TradeEndTime.Substring(0, 7);
                }
                    time = time + " and cast(iyear as nvarchar)+N'-'+(case imonth when N'10' then cast(imonth as nvarchar) when N'11' then cast(imonth as nvarchar)when N'12' then cast(imonth as nvarchar) else  (N'0'+cast(imonth as nvarchar)) end)<=N'" + TradeEndTime.Replace("'", "''") + "'";
                if (cusValueLog.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    cusValueLog.Debug("*********************Rpt Running*****************\n");
                    cusValueLog.Debug("组装查询时间 Run耗时:" + ts.Milliseconds + "毫秒\n");
                    cusValueLog.Debug("***********************************************\n");
                }
                #endregion
                #region 查询客户历史数据
                if (cusValueLog.IsDebugEnabled)
                {
                    cusValueLog.Debug("*********************查询客户历史数据 begin *****************\n");
                    dt1 = DateTime.Now;
                }

                CusValueViewData[] cusValueViewDatas = this.queryCusValueHistory(cusCode, cusValueModelID, time,  TimeType);
                if (cusValueLog.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    cusValueLog.Debug("*********************Rpt Running*****************\n");
                    cusValueLog.Debug("查询客户历史数据 Run耗时:" + ts.Milliseconds + "毫秒\n");
                    cusValueLog.Debug("***********************************************\n");
                }
                #endregion
                #region 查询最大层数
                if (cusValueLog.IsDebugEnabled)
                {
                    cusValueLog.Debug("*********************查询最大层数 begin *****************\n");
                    dt1 = DateTime.Now;
                }

                // Only the number of layer rows is used; it is written as the layers attribute.
                CusModelSubData[] cusModelSubDatas = this.queryCusModelSub(cusValueModelID);
                int layers = cusModelSubDatas.Length;

                if (cusValueLog.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    cusValueLog.Debug("*********************Rpt Running*****************\n");
                    cusValueLog.Debug("查询最大层数 Run耗时:" + ts.Milliseconds + "毫秒\n");
                    cusValueLog.Debug("***********************************************\n");
                }
                #endregion
                #region 创建趋势xml数据
                if (cusValueLog.IsDebugEnabled)
                {
                    cusValueLog.Debug("*********************调用创建趋势金字塔XML数据 begin *****************\n");
                    dt1 = DateTime.Now;
                }
                if (cusValueViewDatas != null && cusValueViewDatas.Length == 0)
                {
                    throw new BizException("1", "U8.CRM.BO.cusvaluebo.00392");
                }
                string xml = GetMutiPyramidXml(cusValueViewDatas, TimeType, layers + "");

                if (cusValueLog.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    cusValueLog.Debug("*********************Rpt Running*****************\n");
                    cusValueLog.Debug("调用创建趋势金字塔XML数据 Run耗时:" + ts.Milliseconds + "毫秒\n");
                    cusValueLog.Debug("***********************************************\n");
                }
                return xml;

                #endregion

            }
            catch (BizException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 返回创建多模型数据
        /// </summary>
        /// <returns></returns>
        public CusValueViewData CusValueCalcuMuti()
        {

            // Returns null without doing any work.
            return null;
        }

        /// <summary>
        /// 创建趋势分析金字塔xml数据
        /// </summary>
        /// <param name="cusValueViewDatas"></param>
        /// <param name="TimeType"></param>
        /// <param name="layers"></param>
        /// <returns></returns>
        public string GetMutiPyramidXml(CusValueViewData[] cusValueViewDatas, string TimeType, string layers)
        {

            #region XML拼成
            // Writes one Pyramid element per history record, in array order. order is the 0-based
            // index, customerank is that record's layer, and title is its Time text. The Pyramids
            // element is marked Multi and carries the layer count passed in as a string.
            XmlDocument doc = new XmlDocument();
            XmlNode rootrealValue = doc.CreateElement("aaa");
            //金字塔根节点
            XmlNode Chart = doc.CreateElement("Chart");
            XmlAttribute chart_name = doc.CreateAttribute("Name");
            chart_name.Value = ResourceBroker.GetResource("U8.CRM.BO.cusvaluebo.00376", null, LoginInfo.LanguageID);
            XmlAttribute chart_type = doc.CreateAttribute("Type");
            chart_type.Value = "Pyramid";

            Chart.Attributes.Append(chart_name);
            Chart.Attributes.Append(chart_type);
            rootrealValue.AppendChild(Chart);

            XmlNode Picture = doc.CreateElement("Picture");
            Chart.AppendChild(Picture);
            //金字塔元素
            XmlNode Pyramids = doc.CreateElement("Pyramids");
            XmlAttribute typeobj = doc.CreateAttribute("type");
            typeobj.Value = "Multi";
            Pyramids.Attributes.Append(typeobj);
            XmlAttribute layerobj = doc.CreateAttribute("layers");
            layerobj.Value = layers;
            Pyramids.Attributes.Append(layerobj);
            Picture.AppendChild(Pyramids);
            //Pyramid
            for (int i = 0; i < cusValueViewDatas.Length; i++)
            {
                XmlNode Pyramid = doc.CreateElement("Pyramid");
                XmlAttribute xl_order = doc.CreateAttribute("order");
                xl_order.Value = i + "";

                XmlAttribute xl_customerank = doc.CreateAttribute("customerank");
                xl_customerank.Value = cusValueViewDatas[i].iRankLayer + "";

                XmlAttribute xl_title = doc.CreateAttribute("title");
                xl_title.Value = cusValueViewDatas[i].Time;

                Pyramid.Attributes.Append(xl_customerank);
                Pyramid.Attributes.Append(xl_order);
                Pyramid.Attributes.Append(xl_title);

                Pyramids.AppendChild(Pyramid);


            }
            #endregion
            return rootrealValue.InnerXml;
        }
        #endregion

        #region 计算需要保存的历史数据
        /// <summary>
        /// 根据设置的计算方案计算并保存历史记录至客户价值历史信息表中
        /// </summary>
        /// <returns></returns>
        public Boolean BeginPyramidCalcu()
        {
            // Recomputes every available model without filters and replaces the current month's
            // history with the results. Returns true when done or when there is nothing to store,
            // and false if any later step throws. A model whose queryCusValue throws is skipped,
            // so one model cannot stop the others. Existing rows are deleted only after all models
            // are computed, and only when at least one produced data.
            SelsaRo.U8.Framework.Log.U8Log Log = this.log;

            try
            {
                #region 查询所有有效的客户价值主模型

                System.DateTime dt1 = DateTime.Now;
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("*********************查询所有可用客户价值主模型 begin *****************\n");
                    dt1 = DateTime.Now;
                }
                CusModelMainData[] cusModelMainDatas = this.queryCusModelMainAll();
                if (cusModelMainDatas == null || cusModelMainDatas.Length == 0)
                {
                    return true;
                }
                if (Log.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    Log.Debug("*********************Rpt Running*****************\n");
                    Log.Debug("查询所有可用客户价值主模型 Run耗时:" + ts.Milliseconds + "毫秒\n");
                    Log.Debug("***********************************************\n");
                }


                #endregion
                #region 查询并且计算待保存的客户价值历史纪录
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("*********************查询并且计算待保存的客户价值历史纪录（中间有嵌套日志,共" + cusModelMainDatas.Length + "层） begin *****************\n");
                    dt1 = DateTime.Now;
                }
                CusValueViewData[][] viewdatas;
                ArrayList alViewDatas = new ArrayList();
                for (int i = 0; i < cusModelMainDatas.Length; i++)
                {
                    CusValueViewReturnData cvvReturnData = null;
                    try
                    {
                        // Empty customer condition, times and filter mean all permitted customers
                        // with no date bounds.
                        cvvReturnData = this.queryCusValue(cusModelMainDatas[i].OID.ToString(), "", "", "", "");
                    }
                    catch
                    {
                        continue;
                    }
                    // cusValueViewDatas is the ArrayList built in queryCusValue, which the copy
                    // loop below casts back.
                    alViewDatas.Add(cvvReturnData.cusValueViewDatas);
                }
                if (alViewDatas.Count > 0)
                {
                    viewdatas = new CusValueViewData[alViewDatas.Count][];
                }
                else
                {
                    // With nothing computed, the method returns before deleting, so the current
                    // month's earlier history stays as it was.
                    return true;
                }
                for (int i = 0; i < alViewDatas.Count; i++)
                {
                    viewdatas[i] = new CusValueViewData[((ArrayList)alViewDatas[i]).Count];
                    ((ArrayList)alViewDatas[i]).CopyTo(viewdatas[i]);
                }
                if (Log.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    Log.Debug("*********************Rpt Running*****************\n");
                    Log.Debug("查询并且计算待保存的客户价值历史纪录 Run耗时:" + ts.Milliseconds + "毫秒\n");
                    Log.Debug("***********************************************\n");
                }
                #endregion


                #region viewdo转换到DO
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("*********************转换viewdo至do begin *****************\n");
                    dt1 = DateTime.Now;
                }

                alViewDatas = new ArrayList();
                for (int i = 0; i < viewdatas.Length; i++)
                {
                    for (int j = 0; j < viewdatas[i].Length; j++)
                    {
                        // Translator turns each view record into a storable record, carrying the
                        // layer, model, year and month stamped during layer assignment.
                        alViewDatas.Add(CusValueBO.Translator(viewdatas[i][j]));
                    }
                }
                CusValueData[] cusValueDatas = new CusValueData[alViewDatas.Count];
                alViewDatas.CopyTo(cusValueDatas);
                if (Log.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    Log.Debug("*********************Rpt Running*****************\n");
                    Log.Debug("转换viewdo至do Run耗时:" + ts.Milliseconds + "毫秒\n");
                    Log.Debug("***********************************************\n");
                }
                #endregion

                #region 删除所有当月的历史数据
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("*********************删除所有当月的历史数据 begin *****************\n");
                    dt1 = DateTime.Now;
                }

                // Deletion uses today's year and month, matching the iYear and iMonth written in
                // CusValueCalcuSingle, so a rerun in the same month replaces rows instead of
                // adding a second set.
                this.deleteCusValueHistory(System.DateTime.Now.Year.ToString(), System.DateTime.Now.Month.ToString());
                if (Log.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    Log.Debug("*********************Rpt Running*****************\n");
                    Log.Debug("删除所有当月的历史数据 Run耗时:" + ts.Milliseconds + "毫秒\n");
                    Log.Debug("***********************************************\n");
                }

                #endregion

                #region 保存所有计算出的历史数据
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("*********************保存所有计算出的历史数据 begin *****************\n");
                    dt1 = DateTime.Now;
                }
                this.addCusValueHistory(cusValueDatas);
                if (Log.IsDebugEnabled)
                {
                    System.DateTime dt2 = DateTime.Now;
                    TimeSpan ts = dt2.Subtract(dt1);
                    Log.Debug("*********************Rpt Running*****************\n");
                    Log.Debug("保存所有计算出的历史数据 Run耗时:" + ts.Milliseconds + "毫秒\n");
                    Log.Debug("***********************************************\n");
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged at debug level and turned into false; nothing is rethrown.
                Log.Debug("计算方法中错误" + ex.Message);
                Log.Debug("计算方法中错误" + ex.StackTrace);
                return false;
            }

        }
        #endregion
        #endregion

        #region -----------数据库操作----------------------
        #region 待计算的主模型操作
        /// <summary>
        ///查询所有可用客户价值主模型
        /// </summary>
        /// <returns></returns>
        public CusModelMainData[] queryCusModelMainAll()
        {
            // The all flag with an empty OID asks the head query for every model;
            // queryCusModelMain below passes single with a given OID.
            CusValueQueryBO cusValueBO = new CusValueQueryBO();
            cusValueBO.context = this.context;
            Hashtable table = new Hashtable();
            table.Add("@queryFlag", "all");
            table.Add("@OID", "");
            return cusValueBO.queryCusValueMainModel(CUS_VALUE_MODEL_MAIN, table);


        }

        /// <summary>
        /// 主模型获取
        /// </summary>
        /// <param name="cusValueModelID"></param>
        /// <returns></returns>
        public CusModelMainData[] queryCusModelMain(string cusValueModelID)
        {
            // Returns the head rows for one model id; queryCusValue uses the first and treats none
            // as an unknown model.
            CusValueQueryBO cusValueBO = new CusValueQueryBO();
            cusValueBO.context = this.context;
            Hashtable table = new Hashtable();
            table.Add("@OID", cusValueModelID);
            table.Add("@queryFlag", "single");
            return cusValueBO.queryCusValueMainModel(CUS_VALUE_MODEL_MAIN, table);


        }
        /// <summary>
        /// 子模型获取
        /// </summary>
        /// <param name="cusValueModelMainID"></param>
        /// <returns></returns>
        public CusModelSubData[] queryCusModelSub(string cusValueModelMainID)
        {
            // Returns the layer rows for a model id; callers treat index 0 as layer 1 and the
            // array length as the layer count.
            CusValueQueryBO cusValueBO = new CusValueQueryBO();
            cusValueBO.context = this.context;
            Hashtable table = new Hashtable();
            table.Add("@cCusValModelOID", cusValueModelMainID);
            return cusValueBO.queryCusValueSubModel(CUS_VALUE_MODEL_SUB, table);

        }
        #endregion

        #region 客户价值历史纪录相关操作
        /// <summary>
        /// 查询历史数据
        /// </summary>
        /// <param name="cusCode"></param>
        /// <param name="cusValueModelMainID"></param>
        /// <param name="time"></param>
        /// <param name="TimeType">查询方式定义</param>
        /// <returns></returns>
        public CusValueViewData[] queryCusValueHistory(string cusCode, string cusValueModelMainID, string time, string TimeType)
        {
            // Passes the customer, model, query mode and a ready-built date fragment to the
            // history query.
            CusValueQueryBO cusValueBO = new CusValueQueryBO();
            cusValueBO.context = this.context;
            Hashtable table = new Hashtable();
            table.Add("@cCusCode", cusCode);
            table.Add("@cCusValModelOID", cusValueModelMainID);
            table.Add("@QueryFlag", TimeType);
            table.Add("@DateCondPart", time);
            return cusValueBO.queryHistoryValue(CUS_VALUE_HISTORY, table);
        }
        /// <summary>
        /// 添加客户价值历史数据
        /// </summary>
        /// <param name="cusValueDatas"></param>
        public void addCusValueHistory(CusValueData[] cusValueDatas)
        {
            // Writes all records in one call through a transaction object that shares
            // this.context.
            CusValueTransactionBO cusValueTransaction = new CusValueTransactionBO();
            cusValueTransaction.context = this.context;
            cusValueTransaction.addHistoryValue(CUS_VALUE_HISTORY_INSERT, cusValueDatas);

        }
        /// <summary>
        /// Removes the history rows for the given year and month, both passed as strings.
        /// </summary>
        public void deleteCusValueHistory(string sYear, string sMonth)
        {
            CusValueTransactionBO cusValueTransaction = new CusValueTransactionBO();
            cusValueTransaction.context = this.context;
            cusValueTransaction.deleteHistoryValue(CUS_VALUE_HISTORY_DELETE, sYear, sMonth);
        }

        /// <summary>
        /// Clears the customer-cost rows for one user id; distributeCusValue calls it before and
        /// after the profit query.
        /// </summary>
        public void deleteCusCost(string userid)
        {
            CusValueTransactionBO cusValueTransaction = new CusValueTransactionBO();
            cusValueTransaction.context = this.context;
            cusValueTransaction.deleteCusCost(VALUE_KEY_CUSCOST_DELETE, userid);
        }
        /// <summary>
        /// Runs the customer-cost calculation for one user, date range and customer-code subquery.
        /// </summary>
        public void addCusCostTemp(string userid, string begaindate, string enddate,string cuscondi)
        {
            CusValueTransactionBO cusValueTransaction = new CusValueTransactionBO();
            cusValueTransaction.context = this.context;
            cusValueTransaction.execCusCost(VALUE_KEY_CUSCOST_EXEC, userid, begaindate, enddate, cuscondi);
            
        }
        #endregion
        #endregion
        #region -----------业务算法相关----------------------
        /// <summary>
        /// Copies the listed persisted fields of a view record into a new CusValueData. A null
        /// source yields an empty CusValueData, not null.
        /// </summary>
        public static CusValueData Translator(CusValueViewData source)
        {
            CusValueData CusValueDO = new CusValueData();
            if (source == null || CusValueDO == null)
            {
                return CusValueDO;
            }

            CusValueDO.OID = source.OID;
            //主模型编号
            CusValueDO.cCusValModelOID = source.cCusValModelOID;
            //年份
            CusValueDO.iYear = source.iYear;
            //月份
            CusValueDO.iMonth = source.iMonth;
            //所处层次
            CusValueDO.iRankLayer = source.iRankLayer;
            //客户编号
            CusValueDO.cCusCode = source.cCusCode;
            //客户分析类别
            CusValueDO.cCusValType = source.cCusValType;
            //客户序列
            CusValueDO.iRank = source.iRank;
            //系统日期
            CusValueDO.dSystemDate = source.dSystemDate;
            CusValueDO.ufts = source.ufts;

            return CusValueDO;

        }

        //获取年月份的函数
        public string getTimes(string TradeStartTime, string TradeEndTime, string prefixstart, string prefixend)
        {
            // Builds optional and-clauses for a date range. A start adds prefixstart >= N'start'
            // and an end adds prefixend <= N'end'. Single quotes in the values are doubled so they
            // stay inside the N literal. With only a start on Main.ddDate the result is one clause
            // on that column; with neither bound it is an empty string.
            string time = "";

            if (TradeStartTime != null && !TradeStartTime.Equals(""))
            {
                time += " and " + prefixstart + ">=N'" + TradeStartTime.Replace("'", "''") + "'";
            }
            if (TradeEndTime != null && !TradeEndTime.Equals(""))
            {
                time += " and " + prefixend + "<=N'" + TradeEndTime.Replace("'", "''") + "'";
            }

            return time;
        }
        #endregion


    }
}
