/*
 * Builds a net-demand plan UI bill from one Header row of NetDemandDS and the Body rows sharing
 * its ProjectId, then saves it. The bill's constructor depends on the plan code: if it resolves to
 * a valid PlanCodeRef item, that item's PlanType is passed; otherwise the parameterless
 * constructor is used. Each body row becomes a detail line. Its part identity comes from
 * PartIdHelper, optional fields are sent only when present, define fields 22 to 37 are copied, and
 * a firm flag is derived from Status. Exceptions are traced with a tag and rethrown.
 */
using System;

using System.Data;

using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.WELNOREN.DTF.Biz;
using MPSUIP = SelsaRo.U8.MPS.UIP;
//------------------------------------------------------
//=====   描述：EnumBillType.NetDemand
//= 入口函数：bool _ExecuteImport(int topTableRowNo)
//----------净需求计划序列化和反序列化的实现-------------
//------------------------------------------------

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    /// <summary>
    /// 从XML协议中解析出数据添加到“净需求计划单UI类中”
    /// </summary>
    internal class NetDemand : XmlUIPParserObject
    {
        /// <summary>
        /// Typed reference to _DataSource, cast again at the start of each import.
        /// </summary>
        private SelsaRo.U8.WELNOREN.DTF.DataSchema.NetDemandDS __data = null;

        //是否MPS计划
        private bool m_isMPS = false;

        /// <summary>
        /// 构造函数（由基类进行自动分配）
        /// </summary>
        public NetDemand()
            : base(EnumDocType.NetDemand)
        {
            __data = (SelsaRo.U8.WELNOREN.DTF.DataSchema.NetDemandDS)this._DataSource;
        }

        /// <summary>
        /// 从外部获得属性的通用函数（当前类设置其属性个数为 0）
        /// </summary>
        /// <param name="propetryName"></param>
        /// <returns></returns>
        protected override string _GetPropertyValue(string propetryName)
        {
            return null;
        }

        /// <summary>
        /// 一个XML协议解析的类需要指明数据集的哪些表的数据，会对应到单据上确定是什么单据（主子表的概念）
        /// </summary>
        protected override string _TopTableName
        {
            get { return "Header"; }
        }

        /// <summary>
        /// 表示和根据什么单据类型来解析（等同于制单时从卡片菜单上打开的哪一张单据）
        /// </summary>
        protected override string _BillCardNumber
        {
            get
            {
                // Returns one card number when m_isMPS is true and the other when it is false.
                if (m_isMPS)
                {
                    return "MP63";
                }
                else
                {
                    return "MQ63";	//净需求计划单
                }

            }
        }

        /// <summary>
        /// XML协议解析后，真正需要什么样的数据添加到UI类中，部分处理过程
        /// </summary>
        /// <param name="topTableRowNo">指定多行数据中的哪一行</param>
        /// <returns></returns>
        protected override bool _ExecuteImport(int topTableRowNo)
        {

            #region   First 生成UI层数据类
            __data = (SelsaRo.U8.WELNOREN.DTF.DataSchema.NetDemandDS)this._DataSource;
            SelsaRo.U8.WELNOREN.DTF.DataSchema.NetDemandDS.HeaderRow topTableRow;
            IBill mBill;    //声明对象             

            MPSUIP.MP04005 mp04005UFKz1 = null;
            try
            {
                #region   具体制单
                topTableRow = __data.Header[topTableRowNo];
                // The item is looked up by the header's PlanCode. BASBEValidater decides whether
                // it is valid, and only a valid item's PlanType is passed to the bill constructor.
                SelsaRo.U8.BAS.BE.PlanCodeRefItem planCodeRefItem = SelsaRo.U8.BAS.BE.PlanCodeRef.Instance[topTableRow.PlanCode];
                if (!SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPlanCode(planCodeRefItem))
                {
                    mp04005UFKz1 = new MPSUIP.MP04005();
                }
                else
                {
                    //获取执行的时候需要多参数
                    mp04005UFKz1 = new MPSUIP.MP04005(planCodeRefItem.PlanType.ToString());

                }

                mBill = mp04005UFKz1;
                // New() prepares the empty bill before PlanCode and the detail lines are set.
                mp04005UFKz1.New();
                mp04005UFKz1.PlanCode = topTableRow.PlanCode;
                // Body rows are tied to the header by ProjectId, not by a header ID. Because every
                // selected row shares that ProjectId, the sort key does not distinguish between
                // them.
                DataRow[] body_rows = __data.Body.Select(" ProjectId = " + topTableRow.ProjectId.ToString(), "ProjectId ASC");
                for (int i = 0; i < body_rows.Length; i++)
                {
                    string invCode;
                    string[] free10;
                    SelsaRo.U8.WELNOREN.DTF.DataSchema.NetDemandDS.BodyRow netDemandDet = (SelsaRo.U8.WELNOREN.DTF.DataSchema.NetDemandDS.BodyRow)body_rows[i];
                    // Extracts the inventory code and ten free items from the InvCode, InvFree and
                    // EngineerFigNo columns. i serves as both the body index and the detail line
                    // index.
                    PartIdHelper.GetInvCodeAndFreeItems(netDemandDet, "InvCode", "InvFree", "EngineerFigNo", out invCode, out free10);
                    mp04005UFKz1.SetPartId(i, invCode, free10);
                    if (!netDemandDet.IsSoTypeNull())
                    {
                        mBill.SetDetailProperty(i, "DSoType", netDemandDet.SoType);
                    }
                    if (!netDemandDet.IsSoCodeNull())
                    {
                        mBill.SetDetailProperty(i, "DSoCode", netDemandDet.SoCode);
                    }
                    if (!netDemandDet.IsSoSeqNull())
                    {
                        mBill.SetDetailProperty(i, "DSoSeq", netDemandDet.SoSeq);
                    }
                    if (!netDemandDet.IsDueDateNull())
                    {
                        mBill.SetDetailProperty(i, "DDueDate", netDemandDet.DueDate);
                    }
                    if (!netDemandDet.IsStartDateNull())
                    {
                        mBill.SetDetailProperty(i, "DStartDate", netDemandDet.StartDate);
                    }
                    if (!netDemandDet.IsPlanQtyNull())
                    {
                        mBill.SetDetailProperty(i, "DPlanQty", netDemandDet.PlanQty);
                    }
                    if (!netDemandDet.IsDemandCodeNull())
                    {
                        mBill.SetDetailProperty(i, "DDemandCode", netDemandDet.DemandCode);
                    }
                    if (!netDemandDet.IsSupplyingPCodeNull())
                    {
                        mBill.SetDetailProperty(i, "DSupplyingPCode", netDemandDet.SupplyingPCode);
                    }
                    if (!netDemandDet.IsSupplyingRCodeNull())
                    {
                        mBill.SetDetailProperty(i, "DSupplyingRCode", netDemandDet.SupplyingRCode);
                    }
                    if (!netDemandDet.IsProcQtyNull())
                    {
                        mBill.SetDetailProperty(i, "DProcQty", netDemandDet.ProcQty);
                    }
                    // SupplyType is sent only when it is both non-null and non-empty.
                    if (!netDemandDet.IsSupplyTypeNull() && netDemandDet.SupplyType != string.Empty)
                    {
                        mBill.SetDetailProperty(i, "DSupplyType", netDemandDet.SupplyType);
                    }

                    // row 22 - 37
                    for (int j = 22; j <= 37; j++)
                        mp04005UFKz1.SetDetailDDefine(j, netDemandDet["Define_" + j].ToString());

                    //设置是否确认
                    if (!netDemandDet.IsStatusNull() && netDemandDet.Status != string.Empty)
                    {
                        // Status "2" maps to DIsFirm "1", and any other non-empty status maps to
                        // "0". A null or empty status leaves DIsFirm unset.
                        if (netDemandDet.Status == "2")
                        {
                            mBill.SetDetailProperty(i, "DIsFirm", "1");
                        }
                        else
                        {
                            mBill.SetDetailProperty(i, "DIsFirm", "0");
                        }
                    }


                    mBill.GetDetailProperty(i, "DFUCD");
                    mBill.GetDetailProperty(i, "DLUSD");
                }

                {
                    // Passes true to _GetDefaultVTID, unlike the other importers, which call it
                    // without arguments. Save runs even when no body rows matched.
                    mp04005UFKz1.VTid = this._GetDefaultVTID(true);
                    mp04005UFKz1.Save();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Writes the exception to the trace under the NetDemand.DTF.Import tag before
                // rethrowing it.
                Utils.TraceWriteException(ex, new string[] { "NetDemand.DTF.Import" });

                throw ex;
            }
            #endregion
            return true;
        }
    }
}
