/*
 * Resolves the display values of shared choice lists to their short ids and back, fetching each
 * list once through an IEnumDataQueryBF and caching it in static tables shared by every instance.
 * A field name is first mapped to a list name by GetEnumTable or GetEnumType, and for row updates
 * to the id column by GetIDFIeld; _GetEnumData then fills the two static lookups for that list in
 * step. SetEnumData ties these together for one grid row, and Remove or ClearStaticCache drop
 * cached lists so the next call queries again.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;
using SelsaRo.U8.Framework.LoginContext;
using System.Data;
using System.Collections;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 取公用选择项的值
    /// </summary>
    public class EnumData
    {


        /// <summary>
        /// 静态缓存数据集
        /// </summary>
        static Hashtable _enumDataHt;
        /// <summary>
        /// List name to a table of short id to display value; filled together with _enumDataHt,
        /// which maps the same list name to a table of display value to id.
        /// </summary>
        static Hashtable _enumDataHtKey;

        /// <summary>
        /// 存放会计科目的编号数组 EX.ENUM.ACCBOOKENO
        /// </summary>
        static Hashtable _enumcodes;

        /// <summary>
        /// 静态缓存
        /// </summary>
        public static void ClearStaticCache()
        {
            // Clears the two value and id caches only; the code arrays held in _enumcodes are
            // kept.
            if (_enumDataHt != null)
            {
                _enumDataHt.Clear();
            }
            if (_enumDataHtKey != null)
            {
                _enumDataHtKey.Clear();
            }
        }


        CalledContext _calledcontext;
        /// <summary>
        ///获取公用选择项值
        /// </summary>
        IEnumDataQueryBF _ibf;

        static IEnumDataQueryBF GetBF(CalledContext calledcontext)
        {
            EnumDataqueryBF eqbf = new EnumDataqueryBF();
            eqbf.context = new SelsaRo.U8.Framework.BizBase.Context();
            eqbf.context.calledContext = calledcontext;
            return eqbf;
        }


        public EnumData(CalledContext calledcontext)
        {
            _calledcontext = calledcontext;
            // Builds the default query object bound to the caller's context; the other constructor
            // lets a prepared IEnumDataQueryBF be passed instead.
            EnumDataqueryBF eqbf = new EnumDataqueryBF();
            eqbf.context = new SelsaRo.U8.Framework.BizBase.Context();
            eqbf.context.calledContext = calledcontext;
            IEnumDataQueryBF ibf = eqbf;
            _ibf = ibf;
        }

        /// <summary>
        /// 主要为测试时使用，可直接实例化此类的业务对象
        /// </summary>
        public EnumData(CalledContext calledcontext,IEnumDataQueryBF ibf)
        {
            _calledcontext = calledcontext;
            _ibf = ibf;
        }

        /// <summary>
        /// 获得公用选择项值
        /// </summary>
        /// <param name="enumTable">公用选择项名称</param>
        private Hashtable GetEnumData(string enumTable)
        {
            // Ensures the list is cached, then returns its display value to id table; because the
            // caches are static, a list loaded by any instance is reused here.
            _GetEnumData(enumTable);
            return (Hashtable)_enumDataHt[enumTable];
        }

        /// <summary>
        /// 获取枚举类型对应的编号列表
        /// </summary>
        public string[] GetEnumCodesFromAAEnum(string fieldName)
        {
            string enumtype = GetEnumType(fieldName);
            // Field names not handled by GetEnumType give null here instead of an empty array.
            if (enumtype == string.Empty)
            {
                return null;
            }
            if (_enumcodes == null)
            {
                _enumcodes = new Hashtable();
            }
            if (_enumcodes.Contains(enumtype))
            {
                return (string[])_enumcodes[enumtype];
            }
            else
            {
                // Page size 9999 is passed to the query; codes are read from the code column in
                // the order the rows arrive, and the array is cached under the enum type, so later
                // calls return that same array instance.
                int pagesize = 9999;
                UFDataSet ds = _ibf.GetEnumData(pagesize, enumtype);
                string[] codes = new string[ds.Tables[0].Rows.Count];
                int i = 0;
                foreach (UFDataRow r in ds.Tables[0].Rows)
                {
                    codes[i++] = r["code"].ToString();
                }
                _enumcodes.Add(enumtype, codes);
                return codes;
            }
        }

        string GetEnumType(string fieldname)
        {
            // Maps a field name to an enum type name for GetEnumCodesFromAAEnum; the four fare
            // flags share one boolean type, and any other name gives an empty string.
            switch (fieldname)
            {
                case "bfreighttofare":
                case "binsurancetofare":
                case "bcommisiontofare":
                case "bserviceinfare":
                    return "AA.ARCHIVE.boolean";
                case "bcommisiontype":
                    return "EX.COMMISIONTYPE";
                case "ctowhich":
                    return "EX.FARE.TOWHICH";
                case "csourcetype":
                    return "EX.FARE.SOUCRCETYPE";
                case "capportionmeasure":
                    return "EX.FARE.APPORTION.MEASURE";
                default:                    
                    return string.Empty;
            }
        }


        /// <summary>
        /// 取枚举值
        /// </summary>
        private void _GetEnumData(string enumTable)
        {
            // Both static tables are created together on first use, so later code can rely on
            // _enumDataHtKey existing whenever _enumDataHt does.
            if (_enumDataHt == null)
            {
                _enumDataHtKey = new Hashtable();
                _enumDataHt = new Hashtable();
            }

            if (!_enumDataHt.Contains(enumTable))
            {
                // Page size -1 is passed to the query for the whole list. Each row adds value to
                // id into ht and id to value into ht1; a repeated value or id makes Hashtable.Add
                // throw, as does an id Int16.Parse rejects, and then neither cache entry is added.
                int pagesize = -1;
                UFDataSet ds = _ibf.GetEnumData(pagesize, enumTable);
                Hashtable ht = new Hashtable();  //enumtable id表存储值和ID
                Hashtable ht1 = new Hashtable(); //id表存储值和ID

                foreach (UFDataRow r in ds.Tables[0].Rows)
                {
                    ht.Add(r["value"].ToString(), Int16.Parse(r["id"].ToString()));   //enumtable id表
                    ht1.Add(Int16.Parse(r["id"].ToString()), r["value"].ToString());
                }
                // Ids are stored boxed as Int16, so lookups in this table only match when the key
                // is a short.
                _enumDataHtKey.Add(enumTable, ht1);
                _enumDataHt.Add(enumTable, ht);
            }
        }

        private string GetEnumTable(string fieldname)
        {
            string enumTable = string.Empty;
            // Maps a column name to the choice list that supplies its values; unknown names give
            // an empty string, which SetEnumData and GetComboxContext treat as having no list.
            switch (fieldname)
            {
                case "cbatchshipping":
                case "ctransport":
                    enumTable = "ex_allow";
                    break;
                case "cplandatefield":
                case "cplandatefieldname":
                    enumTable = "ex_orderdatefield";
                    break;
                case "bcanchangeprice":
                case "ccancel":
                case "cconvert":
                case "bfarecontrol":
                case "coutaftercredit":
                case "bpricecontailtax":
                case "cstarted":
                case "ccredit":
                case "cmuststockup":
                    enumTable = "ex_boolean";
                    break;
                case "ccomcriterion":
                    enumTable = "ex_comcriterion";
                    break;
                case "ccomrule":
                    enumTable = "ex_comrule";
                    break;          
                case "cfarecontroltype":
                    enumTable = "ex_farecontroltype";
                    break;
                case "cbustype":
                    enumTable = "ex_bustype";
                    break;
                case "cpaystyle":
                    enumTable = "ex_paystyle";
                    break;
                case "cpayday":
                    enumTable = "ex_payday";
                    break;
                case "cststatus":
                    enumTable = "ex_ststatus";
                    break;
                default:
                    enumTable = string.Empty;
                    break;
            }
            return enumTable;
        }
        /// <summary>
        /// 获得公用选择项对应的头表ID编码字段
        /// </summary>
        private string GetIDFIeld(string enumTable, string fieldname)
        {
            string key = string.Empty;
            // Picks the header column that stores the id for a list. The lists shared by several
            // columns, ex_allow and ex_boolean, choose by column name and fall back to iallowid or
            // iboolid; for example ccredit maps to bcredit and ctransport to itransportid.
            switch (enumTable)
            {
                case "ex_allow":
                    if(fieldname=="ctransport")key = "itransportid";
                    else if (fieldname == "cbatchshipping") key = "ibatchshippingid";
                    else key = "iallowid"; 
                    break;
                case "ex_boolean":
                    if(fieldname=="ccredit")key = "bcredit";
                    else if(fieldname=="bcanchangeprice") key="icanchangepriceid";
                    else if (fieldname == "coutaftercredit") key = "ioutaftercreditid";
                    else if (fieldname == "bfarecontrol") key = "ifarecontrolid";
                    
                    else if (fieldname == "cstarted") key = "istartedid";
                    else if (fieldname == "cfrominvoice") key = "icfrominvoice";
                    else if (fieldname == "cmuststockup") key = "imuststockup";
                    else if (fieldname == "ccancel") key = "icancelid";
                    else if(fieldname=="cconvert") key="iconvertid";

                    else
                        key = "iboolid";
                    break;

                case "ex_bustype":
                    key = "ibustypeid";
                    break;
                case "ex_comcriterion":
                    key = "icomcriterionid";
                    break;
                case "ex_comrule":
                    key = "icomruleid";
                    break;
                case "ex_configstatus":
                    key = "iconfigstatusid";
                    break;
                case "ex_incoterms_memo":
                    key = "iincotermsmemoid";
                    break;
                case "ex_incoterms_remark":
                    key = "iincotermsremarkid";
                    break;
                case "ex_massunit":
                    key = "imassunitid";
                    break;
                case "ex_payday":
                    key = "ipayday";
                    break;
                case "ex_paystyle":
                    key = "ipaystyle";
                    break;
                case "ex_portattr":
                    key = "iportattrid";
                    break;
                case "ex_ststatus":
                    key = "iststatus";
                    break;
                case "ex_TradeProcessMode":
                    key = "itpmid";
                    break;
                case "ex_verifystate":
                    key = "iverifystate";
                    break;
                case "ex_farecontroltype":
                    key = "ifarecontroltypeid";
                    break;
                default: key = string.Empty;
                    break;
            }
            return key;
        }

        /// <summary>
        /// 删除静态数据集中指定的数据
        /// </summary>
        public void Remove(string enumTable)
        {
            // Drops one list from both static caches so the next lookup queries it again; a list
            // that is not cached is ignored.
            if (_enumDataHtKey != null && _enumDataHtKey.Contains(enumTable))
            {
                _enumDataHtKey.Remove(enumTable);
            }
            if (_enumDataHt != null && _enumDataHt.Contains(enumTable))
            {
                _enumDataHt.Remove(enumTable);
            }
        }

        /// <summary>
        /// 根据公用选择项、值，取ID值
        /// </summary>
        public short GetEnumDataID(string enumTable, string value)
        {
            Hashtable enumdata = GetEnumData(enumTable);
            // A value not in the list makes the indexer return null and the ToString call throw a
            // NullReferenceException.
            return short.Parse(enumdata[value].ToString());
        }
   public string GetEnumDataValueFromId(string enumNameFieldName,short idKey)
        {
            // The field name is turned into a list name first, so only columns known to
            // GetEnumTable resolve.
            return GetEnumDataValue(GetEnumTable(enumNameFieldName), idKey);
        }
        /// <summary>
        /// 根据公用选择项、ID取值值
        /// </summary>
        public string GetEnumDataValue(string enumTable, short key)
        {
            _GetEnumData(enumTable);
            if (!_enumDataHtKey.Contains(enumTable))
            {
                return string.Empty;
            }
            Hashtable enumdata = (Hashtable)_enumDataHtKey[enumTable];
            // The short key must match one of the cached ids; a missing id gives null from the
            // indexer and ToString then throws.
            return enumdata[key].ToString();
        }
        /// <summary>
        /// 返回公用选择项表相关属性数据集
        /// </summary>
        public UFDataSet GetEnumDataSet(string enumTable)
        {
            // Fetches with page size 30 on every call and does not use the static caches.
            return _ibf.GetEnumData(30, enumTable);
        }
        /// <summary>
        /// 获取公用选择项的集合，用于下拉框的值
        /// </summary>
        public string[] GetComboxContext(string fieldname)
        {
            string enumTable = GetEnumTable(fieldname);
            if (enumTable != string.Empty)
            {
                Hashtable ht = GetEnumData(enumTable);
                string[] context = new string[ht.Count];
                int i = 0;
                // Keys are the display values; Hashtable enumeration order is not defined, so the
                // combo order may differ from id order, unlike GetEnumDataArray.
                foreach (Object o in ht.Keys)
                {
                    context[i++] = o.ToString();
                }
                return context;
            }
            return null;

        }
        /// <summary>
        /// 根据传入的公用选择项属性名称返回属性值,并按顺序进行排序
        /// </summary>
        public string[] GetEnumDataArray(string enumTable)
        {
            //取当前配置选项
            Hashtable ht = GetEnumData(enumTable);

            string[] context = new string[ht.Count];

            //按ID排序
            SortedList sort = new SortedList();

            int i = 0;
            // Each boxed short id becomes a SortedList key with its display value as the entry, so
            // ids 2 with B and 1 with A yield the array A, B. Ids are unique per list, since a
            // repeat would already have failed when the cache was filled.
            foreach (Object o in ht.Keys)
            {
                sort.Add(ht[o], o);
            }
            i = 0;
            for(int j=0 ; j < sort.Count ; j++ )
            {
                context[i++] =sort.GetByIndex(j) .ToString();
            }


            return context;
        }

        /// <summary>
        /// 设置DATATABLE特定行的的公用选择项字段值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="r"></param>
        /// <param name="columnname"></param>
        public void SetEnumData(UFDataTable dt, int r, string columnname)
        {
            // Does nothing when the column has no list or when the list has no id column.
            string enumTable = GetEnumTable(columnname);
            if (enumTable == string.Empty)
            {
                return;
            }
            //对列分类   id
            string ifield = GetIDFIeld(enumTable, columnname);
            if (ifield == string.Empty)
            {
                return;
            }
            //取自身DataRow
            UFDataRow row = dt.PrimaryView[r].Row;
            // An empty or DBNull display value clears the id column to DBNull instead of looking
            // it up.
            if (dt.PrimaryView[r][columnname] == DBNull.Value || dt.PrimaryView[r][columnname].ToString() == string.Empty)
            {
                row[ifield] = DBNull.Value;           //取代自身DataRow对应列
                return;
            }
            //获得列数据集，然后取自身相应数据号，供自身序列号中使用
            Hashtable ht = GetEnumData(enumTable);

            // A display value not in the list raises UFBizException with the input-error message
            // key, leaving the id column unchanged.
            if (!ht.Contains(dt.PrimaryView[r][columnname].ToString()))
            {
                throw new UFBizException(string.Empty,string.Empty, "SELSARO.U8.EX.INPUTERR");
            }
            // Reads go through PrimaryView[r] while the write goes to its underlying row, so r is
            // a position in the primary view rather than in dt's rows.
            row[ifield] = Int16.Parse(ht[dt.PrimaryView[r][columnname].ToString()].ToString());
        }

    }
}
