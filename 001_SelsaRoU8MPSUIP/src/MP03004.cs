/*
 * Checks item BOM data over an item-code range: MPSExecutor.BFMps_MP03004 returns the rows, and
 * the load adds display columns for the MPS flag and the item attribute. The range is sent to the
 * client as one head XML row. Check errors are reported through GetCheckError.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// BOM资料检查
    /// </summary>
    public class MP03004 : DPQuery
    {
        /// <summary>
        /// Error data set returned by GetCheckError.
        /// </summary>
        private DataSet __errDs;
        private string __sCode = string.Empty;
        private string __eCode = string.Empty;

        public MP03004() : base("MPS")
        {

        }

        #region query

        /// <summary>
        /// 起始物料代码
        /// </summary>
        public string sCode
        {
            get { return __sCode; }
            set { __sCode = value; }
        }
        /// <summary>
        /// 终至物料代码
        /// </summary>
        public string eCode
        {
            get { return __eCode; }
            set { __eCode = value; }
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
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            schemaName = "MP03004Head";
            XmlDataCreator creator = new XmlDataCreator();
            creator.NewDataRow();
            creator.AddData("sCode", sCode);
            creator.AddData("eCode", eCode);
            creator.AddData("editprop", string.Empty);
            creator.EndDataRow();
            dataXml = creator.PushData();
            return true;
        }
        protected override System.Data.DataSet _LoadData()
        {
            DataSet ds = MPSExecutor.BFMps_MP03004(__sCode, __eCode, this);
            // The service result must contain a table named "MP03004" without these three columns.
            // Columns.Add throws on a duplicate name.
            ds.Tables["MP03004"].Columns.Add("MpsFlag", typeof(string));
            ds.Tables["MP03004"].Columns.Add("InvAttr", typeof(string));
            ds.Tables["MP03004"].Columns.Add("selcol", typeof(string));
            foreach (DataRow dr in ds.Tables["MP03004"].Rows)
            {
                dr["selcol"] = string.Empty;
                // bFlag becomes bool display text. sInvAttr is read as a short and shown as its
                // EnumPartType display value.
                dr["MpsFlag"] = _GetDisplayValue(Convert.ToBoolean(dr["bFlag"]));
                dr["InvAttr"] = _GetDisplayValue((EnumPartType)Convert.ToInt16(dr["sInvAttr"]));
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
        /// Returns the stored error set with a fixed BOM-logic error resource as its description.
        /// </summary>
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            errorDataSet = this.__errDs;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");
        }
        #endregion
    }
}
