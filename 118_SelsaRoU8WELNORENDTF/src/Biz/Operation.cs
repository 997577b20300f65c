/*
 * Builds an operation UI bill from one OperationDetail row of OperationDS and saves it. Header
 * fields come from the row itself and from its OperationInsp rows, matched by OperationInspId as a
 * quoted string. Detail lines come from OperationRes rows matched by OperationId and sorted by
 * OperationResId. Save runs once the bill is filled, even when no resource rows matched, and
 * exceptions are rethrown.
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
using SFUIP = SelsaRo.U8.SF.UIP;
//------------------------------------------------------
//= 描述：EnumBillType.OperationUIP ================
//= 入口函数：bool _ExecuteImport(int topTableRowNo)
//----------工序单序列化和反序列化的实现-------------
//------------------------------------------------------

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    /// <summary>
    /// 从XML协议中解析出数据添加到“工序单UI类中”
    /// </summary>
    internal class Operation : XmlUIPParserObject
    {
        /// <summary>
        /// Typed reference to _DataSource, cast again at the start of each import.
        /// </summary>
        private SelsaRo.U8.WELNOREN.DTF.DataSchema.OperationDS __data = null;
        /// <summary>
        /// 构造函数（由基类进行自动分配）
        /// </summary>
        public Operation()
            : base(EnumDocType.Operation)
        {
            __data = (SelsaRo.U8.WELNOREN.DTF.DataSchema.OperationDS)this._DataSource;
        }

        /// <summary>
        /// 从外部获得属性的通用函数
        /// </summary>
        /// <param name="propetryName"></param>
        /// <returns>返回对应属性名的值</returns>
        protected override string _GetPropertyValue(string propetryName)
        {
            // Returns null for every property name. All values are read from the dataset rows
            // instead.
            return null;
        }

        /// <summary>
        /// XML协议解析的类需要指明数据集的哪些表的数据，会对应到单据上确定是什么单据（主子表的概念）
        /// </summary>
        protected override string _TopTableName
        {
            //头表
            get { return "OperationDetail"; }
        }

        /// <summary>
        /// 表示根据什么单据类型来解析（等同于制单时从卡片菜单上打开的哪一张单据）
        /// </summary>
        protected override string _BillCardNumber
        {
            get
            {
                // Card number handed to the base class to identify the bill type to build.
                return "FC15";	//工序单
            }
        }

        /// <summary>
        /// XML协议解析后，真正需要什么样的数据添加到UI类中，部分处理过程
        /// </summary>
        /// <param name="topTableRowNo"></param>
        /// <returns></returns>
        protected override bool _ExecuteImport(int topTableRowNo)
        {

            #region   生成UI层数据类

            __data = (SelsaRo.U8.WELNOREN.DTF.DataSchema.OperationDS)this._DataSource;
            int rownum = __data.OperationDetail.Rows.Count;
            try
            {
                // topTableRowNo indexes OperationDetail directly, which is the same table named as
                // the top table.
                SelsaRo.U8.WELNOREN.DTF.DataSchema.OperationDS.OperationDetailRow row = __data.OperationDetail[topTableRowNo];
                SelsaRo.U8.WELNOREN.DTF.DataSchema.OperationDS.OperationInspRow Row;
                SelsaRo.U8.WELNOREN.DTF.DataSchema.OperationDS.OperationResRow RowOperationRes;

                #region  表头
                SFUIP.FC01005 fc01005UFKz1 = new SFUIP.FC01005();

                // New() prepares an empty bill before any header or detail value is set.
                fc01005UFKz1.New();
                SelsaRo.U8.WELNOREN.DP.IBill mOperation2UFBill1 = fc01005UFKz1;
                fc01005UFKz1.OpCode = row.OpCode;
                fc01005UFKz1.Description = row.Description;
                fc01005UFKz1.WcCode = row.WcCode;
                fc01005UFKz1.IsSub = row.IsSub;
                fc01005UFKz1.SVendorCode = row.SVendorCode;

                //表头添加任意选项字段
                fc01005UFKz1.IsRltOption = row.IsRltOption;
                fc01005UFKz1.Remark = row.Remark;
                fc01005UFKz1.DeliverDays = row.DeliveryDays;
                fc01005UFKz1.IsBF = row.BFFlag;
                fc01005UFKz1.IsFee = row.FeeFlag;
                fc01005UFKz1.IsPlanSub = row.PlanSubFlag;
                fc01005UFKz1.IsReport = row.ReportFlag;
                // Copies header fields Define_22 through Define_37 as strings through
                // SetDDefineProperty. DBNull becomes an empty string.
                for (int k = 22; k <= 37; k++)
                    fc01005UFKz1.SetDDefineProperty(k, row["Define_" + k].ToString());

                // The key is compared as a quoted string. For example, an OperationInspId of 7
                // builds the filter OperationInspId = '7'.
                DataRow[] fatherrow = this.__data.OperationInsp.Select("OperationInspId = '" + row.OperationInspId + "'", "OperationInspId ASC");

                if (fatherrow.Length > 0)
                {
                    // Each matching row overwrites the same header inspection fields, so when
                    // several rows match, the last one in the sort wins. With no match, those
                    // fields keep whatever New() left.
                    for (int k = 0; k < fatherrow.Length; k++)
                    {
                        Row = (SelsaRo.U8.WELNOREN.DTF.DataSchema.OperationDS.OperationInspRow)fatherrow[k];
                        fc01005UFKz1.QTMethod = Row.QTMethod;
                        fc01005UFKz1.DtMethod = Row.DtMethod;
                        fc01005UFKz1.DtRate = Row.DtRate;
                        fc01005UFKz1.DtNum = Row.DtNum;
                        fc01005UFKz1.DtStyle = Row.DtStyle;
                        fc01005UFKz1.ProjectCode = Row.ProjectCode;
                        fc01005UFKz1.QtLevel = Row.QtLevel;
                        fc01005UFKz1.AqlVal = Row.AqlVal;
                        fc01005UFKz1.QtRule = Row.ItestRule;
                        fc01005UFKz1.OpTransType = Row.OpTransType;
                        fc01005UFKz1.CstDtCode = Row.CruleCode;
                    }
                }

                #endregion

                #region    表体
                DataRow[] Childrow = this.__data.OperationRes.Select(" OperationId = " + row.OperationId, "OperationResId ASC");
                int j;
                for (j = 0; j < Childrow.Length; j++)
                {
                    RowOperationRes = (SelsaRo.U8.WELNOREN.DTF.DataSchema.OperationDS.OperationResRow)Childrow[j];
                    mOperation2UFBill1.SetDetailProperty(j, "DSortSeq", RowOperationRes.SortSeq.ToString());
                    mOperation2UFBill1.SetDetailProperty(j, "DBaseType", RowOperationRes.BaseType);
                    mOperation2UFBill1.SetDetailProperty(j, "DResCode", RowOperationRes.ResCode);
                    mOperation2UFBill1.SetDetailProperty(j, "DResActivity", RowOperationRes.ResActivity);
                    mOperation2UFBill1.SetDetailProperty(j, "DBaseQtyN", RowOperationRes.BaseQtyN);
                    mOperation2UFBill1.SetDetailProperty(j, "DBaseQtyD", RowOperationRes.BaseQtyD);
                    mOperation2UFBill1.SetDetailProperty(j, "DPlanFlag", RowOperationRes.PlanFlag);
                    mOperation2UFBill1.SetDetailProperty(j, "DResQty", RowOperationRes.ResQty);

                    // The row's EffRate column is written under the bill key DEfficientRate.
                    mOperation2UFBill1.SetDetailProperty(j, "DEfficientRate", RowOperationRes.EffRate);
                    mOperation2UFBill1.SetDetailProperty(j, "DFeeType", RowOperationRes.FeeType);
                }
                #endregion
                #region    生成UI类数据

                // Sets the default VTID, then saves. Save runs even when there are no resource
                // lines.
                fc01005UFKz1.VTid = this._GetDefaultVTID();
                fc01005UFKz1.Save();

                #endregion
            }
            #region    Second 异常处理
            catch (Exception ex)
            {
                // Rethrows the exception without tracing it, unlike the net-demand importer.
                throw ex;
            }
            #endregion
            #endregion
            return true;
        }
    }
}
