/*
 * Static helpers used by the voucher controllers. They fetch template ids and items through
 * VoucherServiceBF and copy template lists, header and detail XML, and position flags into a
 * TaskResult. They also read single header fields, build SQL filter fragments for close and verify
 * states, and pick an invoice facade by object id. Every facade they create is new and gets the
 * login context before it is called. SetDataToResult and SetVoucherPositionToResult write through
 * AddToResult, so repeated calls overwrite earlier values.
 */
using System.Data;
using System;
using System.Collections.Generic;
using System.Collections;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Server.BusinessFacade.Service;
using SelsaRo.U8.IM.Common.Interface;
using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Client.Controllers.Service
{
    public class VoucherService
    {
        /// <summary>
        /// Result keys under which SetDataToResult stores header and detail XML and
        /// SetVoucherPositionToResult stores the position code.
        /// </summary>
        public static string HeaderXmlStr = "HEADERXML";
        public static string DetailXmlStr = "DETAILXML";
        public static string VoucherPosition = "VOUCHERPOSITION";

        public static Hashtable GetVoucherAllVtid(string objectid)
        {
            VoucherServiceBF bf = new VoucherServiceBF();
            LoginProductContext.SetContext(bf);
            return bf.GetVoucherAllVtid(objectid);
        }
        public static DataSet GetTempletItems(string objectId, bool bPrint)
        {
            VoucherServiceBF bf = new VoucherServiceBF();
            LoginProductContext.SetContext(bf);
            return bf.GetTempletItems(objectId, bPrint);
        }
        /// <summary>
        /// 取该单据的所有可操作模版
        /// </summary>
        /// <param name="htVtid"></param>
        /// <param name="result"></param>
        public static void SetVoucherVtidInfoToResult(System.Collections.Hashtable htVtid, SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            // A table holding SHOWTEMP carries two nested tables, one for display templates and
            // one for print templates; otherwise the table itself is the flat list of templates.
            if (htVtid.Contains("SHOWTEMP"))//每个表都同时够的是 Hashtable(显示，打印)//根据 显示打印的不同 
            {
                System.Collections.Hashtable htshow = htVtid["SHOWTEMP"] as System.Collections.Hashtable;
                // PRNTEMP is read whenever SHOWTEMP exists, so both must be present for the second
                // loop to run.
                System.Collections.Hashtable htprn = htVtid["PRNTEMP"] as System.Collections.Hashtable;
                int i2 = 0;
                // A def_id key goes to "def_id"; every other key is a template id, numbered from 0
                // in enumeration order. For example, {def_id:"5", "12":"Std"} gives def_id=5,
                // vt_id_0=12 and vt_name_0=Std.
                foreach (object key in htshow.Keys)
                {
                    object val = key;
                    if (val.ToString() == "def_id")
                    {
                        result.Add("def_id",htshow[val].ToString());
                    }
                    else
                    {
                        result.Add("vt_id_" + i2.ToString(), val.ToString());
                        result.Add("vt_name_" + i2.ToString(), htshow[val].ToString());
                        i2++;
                    }
                }
                // The counter restarts so the print entries are also numbered from 0, under the
                // _prn_ key names.
                i2 = 0;
                foreach (object key in htprn.Keys)
                {
                    object val = key;
                    if (val.ToString() == "def_id")
                    {
                        result.Add("def_id_prn", htprn[val].ToString());
                    }
                    else
                    {
                        result.Add("vt_id_prn_" + i2.ToString(), val.ToString());
                        result.Add("vt_name_prn_" + i2.ToString(), htprn[val].ToString());
                        i2++;
                    }
                }
            }
            else
            {
            // The flat case uses the same key names as the display templates in the nested case.
            int i = 0;
            foreach (object key in htVtid.Keys)
            {
                object val = key;
                if (val.ToString() == "def_id")
                {
                    result.Add("def_id", htVtid[val].ToString());
                }
                else
                {
                    result.Add("vt_id_" + i.ToString(), val.ToString());
                    result.Add("vt_name_" + i.ToString(), htVtid[val].ToString());
                    i++;
                }
            }
            }
        }
        /// <summary>
        /// 加入结果集 调用结果集的add函数，需要先调用remove
        /// </summary>
        /// <param name="result">任务结果集</param>
        /// <param name="key">键</param>
        /// <param name="val">值</param>
        public static void AddToResult(SelsaRo.U8.Framework.UIProcess.TaskResult result, string key, object val)
        {
            // Removing first lets a key be set again without a duplicate-key add.
            if (result.Contains(key))
                result.Remove(key);
            result.Add(key, val);
        }
        /// <summary>
        /// 单据列表的filter(ivtid)
        /// </summary>
        /// <param name="HeaderTable"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public static string GetCurrentVTID(DataTable HeaderTable, string FieldName)
        {
            try
            {
                // A blank field name falls back to "ivtid"; a null name throws on Trim and is
                // caught, giving "".
                if (FieldName.Trim() == "")
                    FieldName = "ivtid";
                // Only the first header row is read; a DB null returns "".
                if (HeaderTable.Rows[0].IsNull(FieldName))
                    return "";
                return HeaderTable.Rows[0][FieldName].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 取单据表头中任一字段值
        /// </summary>
        /// <param name="HeaderTable">单据表头表</param>
        /// <param name="FieldName">字段名</param>
        /// <returns>字段值</returns>
        public static object GetHeaderFieldValue(DataTable HeaderTable, string FieldName)
        {
            try
            {
                // Reads only the first row; both a DB null and any exception return null.
                if (HeaderTable.Rows[0].IsNull(FieldName))
                    return null;
                return HeaderTable.Rows[0][FieldName];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 将表头数据、表体数据转换为XML并把它们加入TaskResult中
        /// </summary>
        /// <param name="HeaderTable">单据表头表</param>
        /// <param name="DetailTable">单据表体表</param>
        /// <param name="result">任务结果集变量名</param>
        public static void SetDataToResult(DataTable HeaderTable, DataTable DetailTable, SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            // Both tables are turned into XML first, and each is then stored under its key,
            // replacing any earlier value.
            string strHeaderXml = UFVoucherDisplayConvertor.GetVoucherXML(HeaderTable);
            string strDetailXml = UFVoucherDisplayConvertor.GetVoucherXML(DetailTable);
            AddToResult(result, HeaderXmlStr, strHeaderXml);
            AddToResult(result, DetailXmlStr, strDetailXml);
        }

        /// <summary>
        /// 根据业务类型创建BF对象类型
        /// </summary>
        /// <param name="objectid"></param>
        /// <returns></returns>
        public static IInvoiceBF CreateBF(string objectid)
        {
            object obj;
            // The match ignores case because of ToUpper, so "im91" gets UnInvoiceBF; an id not in
            // the list throws, and a null id throws on ToUpper.
            switch (objectid.ToUpper())
            {
                case "IM90": obj = new InvoiceBF(); break;
                case "IM91": obj = new UnInvoiceBF(); break;
                case "IM92": obj = new FeeInvoiceBF(); break;
                case "IM93": obj = new UnFeeInvoiceBF(); break;
                default: throw new System.Exception("No This BF!");
            }
            // The context is set before the object is returned, so callers get a facade ready to
            // use.
            LoginProductContext.SetContext(obj as IContextContainer);
            return obj as IInvoiceBF;
        }

        public static void SetVoucherCodeToResult(string objectId, SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
        }

        public static string GetVoucherFilterString(string objectId, int closeState, int verifyState)
        {
            // A state of 0 asks for open or unverified rows and 1 for closed or verified rows; any
            // other value adds nothing. For example, closeState 0 with verifyState 1 gives "1=1
            // and isnull(ccloser,'')='' and isnull(clinecloser,'')='' and
            // isnull(cverifier,'')<>''".
            string sFilter = "1=1";
            if (closeState == 0)
                sFilter += " and isnull(ccloser,'')='' and  isnull(clinecloser,'')='' ";
            // Closed means both the header closer and the line closer are filled.
            if (closeState == 1)
                sFilter += " and isnull(ccloser,'')<>'' and isnull(clinecloser,'')<>''";
            if (verifyState == 0)
                sFilter += " and isnull(cverifier,'')=''";
            if (verifyState == 1)
                sFilter += " and isnull(cverifier,'')<>''";
            return sFilter;
        }

        public static int GetVoucherPosition(bool bFirst, bool bLast)
        {
            // Packs the two flags into one code: first only gives 1, last only gives 2, both give
            // 3, and neither gives 0.
            return Convert.ToInt32(bFirst) + 2 * Convert.ToInt32(bLast);
        }

        public static void SetVoucherPositionToResult(TaskResult r, bool bFirst, bool bLast)
        {
            // Stored under VOUCHERPOSITION, replacing any earlier value.
            AddToResult(r, VoucherPosition, GetVoucherPosition(bFirst, bLast));
        }


    }
}
