/*
 * Base for read-only detail-list queries. The host sets string properties that are parsed into
 * typed fields. _LoadData calls the subclass's LoadListData and adds a selcol column to a
 * single-table result, and GetParasHt packs the typed fields into a hashtable. Save reports 1,
 * undo and delete do nothing, and the header row carries only an empty editprop value.
 */
using System;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;


namespace SelsaRo.U8.MPS.UIP.MP04011DetailList
{
    public abstract class UIPMP04011_ListBase:DPQuery
    {
        #region 常量区
        /// <summary>
        /// Filter values set through the string properties below and packed by GetParasHt for the
        /// subclasses' service calls.
        /// </summary>
        protected int _ProjectId;
        protected string _PlanCode;
        protected int _SoDId;
        protected  byte _SoType;
        protected int _PartId;
        protected DateTime _StartDate; 
        protected DateTime _EndDate;
        protected byte _Version;


        #endregion

        #region 虚方法
        /// <summary>
        /// Subclasses supply the list data; a null return passes through _LoadData unchanged.
        /// </summary>
        protected abstract DataSet LoadListData();
        #endregion

        #region 公有属性
        public string ProjectId
        {
            get
            {
                return _ProjectId.ToString();
            }
            set
            {
                // The setters parse with Convert, which throws on malformed text; a null string
                // becomes 0, or DateTime.MinValue for the date properties.
                _ProjectId = Convert.ToInt32( value );
            }
        }
        public string PlanCode
        {
            get {
               return _PlanCode;
            }
            set {
                _PlanCode = value;
            }

        }
          public string SoDId
        {
            get
            {
                return _SoDId.ToString();
            }
            set
            {
                _SoDId = Convert.ToInt32(value);
            }
        }

          public string SoType
          {
              get
              {
                  return _SoType.ToString();
              }
              set
              {
                  // Byte conversion throws OverflowException for values outside 0 to 255; Version
                  // works the same way.
                  _SoType = Convert.ToByte(value);
              }
          }

          public string PartId
          {
              get {
                  return _PartId.ToString();
              }
              set {
                  _PartId = Convert.ToInt32(value);
              }
          }
          public string StartDate
          {
              get
              {
                  // Unset dates read back as the short form of DateTime.MinValue.
                  return _StartDate.ToShortDateString();
              }
              set
              {
                  _StartDate = Convert.ToDateTime(value);
              }
          }
          public string EndDate
          {
              get
              {
                  return _EndDate.ToShortDateString();
              }
              set
              {
                  _EndDate = Convert.ToDateTime(value);
                  
              }
          }

          public string Version
          {
              get 
              {
                  return  _Version.ToString();
              }
              set {
                  _Version = Convert.ToByte(value);
              }
          }
        #endregion


        #region 置灰属性
        protected string __detailselcol
        {
            get
            {
                return string.Empty;
            }
            set
            {
                value = string.Empty;
            }
        }


        #endregion
        #region 构造函数

        protected DataSet _ListData;


        public UIPMP04011_ListBase() : base("MPS")
        { }
        #endregion

        #region abstract实现
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            // The schema name is empty, and the header row holds only an empty editprop value.
            schemaName = string.Empty;


            XmlDataCreator mstCreator = new XmlDataCreator();
            mstCreator.NewDataRow();
            mstCreator.AddData("editprop", string.Empty);
            mstCreator.EndDataRow();
            dataXml = mstCreator.PushData();

            return true;
        }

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
        private DataSet __errDs;
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            errorDataSet = __errDs;
            // The error description always uses the same resource key, whatever the data set
            // holds.
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");
        }
        #endregion
        protected override DataSet _LoadData()
        {
            // selcol is added only when exactly one table comes back without it, and existing rows
            // are not filled in.
            _ListData = LoadListData();
            if (_ListData != null && _ListData.Tables.Count == 1 &&
                !_ListData.Tables[0].Columns.Contains("selcol"))
            {
                _ListData.Tables[0].Columns.Add("selcol", typeof(string));
            }
            return _ListData;
        }

        /// <summary>
        /// 取得BF使用的参数
        /// </summary>
        /// <returns></returns>
        protected virtual Hashtable GetParasHt()
        {
            // Keys name each filter with its typed value, with SoType and Version going in as
            // bytes; subclasses can override the method to add or change entries.
            Hashtable ht = new Hashtable();
            ht.Add("ProjectId", _ProjectId);
            ht.Add("StartDate", _StartDate);
            ht.Add("EndDate", _EndDate);
            ht.Add("PartId", _PartId);
            ht.Add("SoDId", _SoDId);
            ht.Add("SoType", _SoType);
            ht.Add("Version", _Version);
            return ht;
        }

    }
}
