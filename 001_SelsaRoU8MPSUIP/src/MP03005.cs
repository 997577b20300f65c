/*
 * Summarises demand over an item-code range, filtered by eight document-type switches. Each switch
 * is kept as 1 or 0 and exposed as "1" or "0". On load, __GetStatus packs the switches into a byte
 * array in a fixed order and passes it to MPSExecutor.BFMps_MP03005 with the range. The load then
 * turns the codes in each row into display text, and external sales and quote documents are shown
 * as their external demand types. The same range and switches are sent to the client as one head
 * XML row.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 需求量汇总
    /// </summary>
    public class MP03005 : DPQuery
    {
        #region 初始化参数

        private DataSet __errDs;
        private string __sInvCode = string.Empty;
        private string __eInvCode = string.Empty;
        /// <summary>
        /// All eight switches start at 1, so every document type is included until the client
        /// clears one.
        /// </summary>
        private int __COFlag = 1;
        private int __EOFlag = 1;
        private int __FOFlag = 1;
        private int __QOFlag = 1;
        private int __POFlag = 1;
        private int __SOFlag = 1;
        private int __MOFlag = 1;
        private int __FPFlag = 1;

        #endregion

        public MP03005()
            : base("MPS")
        {

        }

        #region query

        /// <summary>
        /// 起始物料代码
        /// </summary>
        public string sCode
        {
            get { return __sInvCode; }
            set { __sInvCode = value; }
        }
        /// <summary>
        /// 终至物料代码
        /// </summary>
        public string eCode
        {
            get { return __eInvCode; }
            set { __eInvCode = value; }
        }
        /// <summary>
        /// 货位单据
        /// </summary>
        public string COFlag
        {
            get { return __COFlag.ToString(); }
            set
            {
                // Only the exact string "1" turns the switch on. Any other value, including "true"
                // or null, turns it off. The other switches follow the same rule.
                if (value == "1")
                    __COFlag = 1;
                else
                    __COFlag = 0;
            }
        }
        /// <summary>
        /// 进口单据
        /// </summary>
        public string EOFlag
        {
            get { return __EOFlag.ToString(); }
            set
            {
                if (value == "1")
                    __EOFlag = 1;
                else
                    __EOFlag = 0;
            }
        }
        /// <summary>
        /// 预测单据
        /// </summary>
        public string FOFlag
        {
            get { return __FOFlag.ToString(); }
            set
            {
                if (value == "1")
                    __FOFlag = 1;
                else
                    __FOFlag = 0;
            }
        }
        /// <summary>
        /// 合同单据
        /// </summary>
        public string QOFlag
        {
            get { return __QOFlag.ToString(); }
            set
            {
                if (value == "1")
                    __QOFlag = 1;
                else
                    __QOFlag = 0;
            }
        }
        /// <summary>
        /// 采购单据
        /// </summary>
        public string POFlag
        {
            get { return __POFlag.ToString(); }
            set
            {
                if (value == "1")
                    __POFlag = 1;
                else
                    __POFlag = 0;
            }
        }
        /// <summary>
        /// 销货单据
        /// </summary>
        public string SOFlag
        {
            get { return __SOFlag.ToString(); }
            set
            {
                if (value == "1")
                    __SOFlag = 1;
                else
                    __SOFlag = 0;
            }
        }
        /// <summary>
        /// 生产单据
        /// </summary>
        public string MOFlag
        {
            get { return __MOFlag.ToString(); }
            set
            {
                if (value == "1")
                    __MOFlag = 1;
                else
                    __MOFlag = 0;
            }
        }

        /// <summary>
        /// 生产预计
        /// </summary>
        public string FPFlag
        {
            get { return __FPFlag.ToString(); }
            set
            {
                if (value == "1")
                    __FPFlag = 1;
                else
                    __FPFlag = 0;
            }
        }
        #endregion

        #region detail

        private string __detailselcol
        {
            get { return string.Empty; }
            set { value = string.Empty; }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// The head row carries the item range, the eight switches as "1" or "0", and an empty
        /// editprop.
        /// </summary>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            schemaName = "MP03005Head";
            XmlDataCreator creator = new XmlDataCreator();
            creator.NewDataRow();
            creator.AddData("sCode", sCode);
            creator.AddData("eCode", eCode);
            creator.AddData("COFlag", COFlag);
            creator.AddData("EOFlag", EOFlag);
            creator.AddData("FOFlag", FOFlag);
            creator.AddData("QOFlag", QOFlag);
            creator.AddData("POFlag", POFlag);
            creator.AddData("SOFlag", SOFlag);
            creator.AddData("MOFlag", MOFlag);
            creator.AddData("FPFlag", FPFlag);
            creator.AddData("editprop", string.Empty);
            creator.EndDataRow();
            dataXml = creator.PushData();
            return true;
        }
        protected override System.Data.DataSet _LoadData()
        {
            byte[] Status = __GetStatus();
            // The result must contain a table named "MP03005".
            DataSet ds = MPSExecutor.BFMps_MP03005(__sInvCode, __eInvCode, Status, this);
            // Only these three columns are added. DStatus, DExpCode and DDemType are written below
            // without being added, so they must already exist in the service table.
            ds.Tables["MP03005"].Columns.Add("DMpsFlag", typeof(string));
            ds.Tables["MP03005"].Columns.Add("DInvAttr", typeof(string));
            ds.Tables["MP03005"].Columns.Add("selcol", typeof(string));
            foreach (DataRow dr in ds.Tables["MP03005"].Rows)
            {
                dr["selcol"] = string.Empty;
                dr["DMpsFlag"] = _GetDisplayValue(Convert.ToBoolean(dr["MpsFlag"]));
                // Status, ExpCode and DemType are read as shorts and cast to their enums before
                // display, as InvAttr is here.
                dr["DInvAttr"] = _GetDisplayValue((EnumPartType)Convert.ToInt16(dr["InvAttr"]));

                dr["DStatus"] = _GetDisplayValue((EnumStatus)Convert.ToInt16(dr["Status"]));
                dr["DExpCode"] = _GetDisplayValue((EnumDocExpCode)Convert.ToInt16(dr["ExpCode"]));

                // Non-external rows show DemType as its EnumDemDocType text. External rows map SO
                // to ExternalSO and QO to ExternalQO. Any other external type keeps its
                // EnumDemDocType text.
                bool bExternal = Convert.ToBoolean(dr["ExternalFlag"]);
                if (!bExternal)
                {
                    dr["DDemType"] = _GetDisplayValue((EnumDemDocType)Convert.ToInt16(dr["DemType"]));
                }
                else
                {
                    EnumDemDocType demType = (EnumDemDocType)Convert.ToInt16(dr["DemType"]);
                    if (demType == EnumDemDocType.SO)
                    {
                        dr["DDemType"] = _GetDisplayValue(EnumDemType.ExternalSO);
                    }
                    else if (demType == EnumDemDocType.QO)
                    {
                        dr["DDemType"] = _GetDisplayValue(EnumDemType.ExternalQO);
                    }
                    else
                    {
                        dr["DDemType"] = _GetDisplayValue(demType);
                    }

                }
            }

            return ds;
        }
        #endregion
        #region save

        protected override void _Delete(int row)
        {
        }

        protected override int _Save()
        {
            return 1;
        }

        protected override void _UnDo()
        {
        }

        #endregion
        #region IMessageProcesss 成员

        /// <summary>
        /// Returns the stored error set with the same BOM-logic error resource that MP03004 uses.
        /// </summary>
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            errorDataSet = this.__errDs;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");
        }
        #endregion

        #region 内部函数

        /// <summary>
        /// Position in the array selects the document type: indexes 0 to 7 are CO, EO, FO, QO, PO,
        /// SO, MO and FP. Clearing only FOFlag gives {1,1,0,1,1,1,1,1}. The byte casts are exact
        /// because each switch is only ever 0 or 1.
        /// </summary>
        private byte[] __GetStatus()
        {
            byte[] Status = new byte[8];
            Status[0] = (byte)__COFlag;
            Status[1] = (byte)__EOFlag;
            Status[2] = (byte)__FOFlag;
            Status[3] = (byte)__QOFlag;
            Status[4] = (byte)__POFlag;
            Status[5] = (byte)__SOFlag;
            Status[6] = (byte)__MOFlag;
            Status[7] = (byte)__FPFlag;

            return Status;
        }

        #endregion
    }
}
