/*
 * Gives voucher navigation over the rows currently loaded in a list. GetUAPVoucherInfos reads the
 * UAPVoucher element from the list metadata's ExtendInfo and caches the result in
 * ListService.ExtendInfos. The ID column named there drives GetAllVoucherIDs, which gathers the
 * distinct voucher IDs from the result table's DefaultView. The first, last, next, previous and
 * position checks each rebuild that list on every call, so they follow the current sort and filter
 * of the view.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Xml;
using UFIDA.U8.UAP.UI.Runtime.List.Utils;

namespace UFIDA.U8.UAP.UI.Runtime.List
{
    /// <summary>
    /// UAP单据信息辅助类。
    /// </summary>
    public class UAPVoucherHelper
    {
        /// <summary>
        /// This is the list service passed to the constructor. Its QueryResult supplies the rows
        /// and its ExtendInfos holds the cached voucher settings.
        /// </summary>
        UFGeneralListService _service;

        /// <summary>
        /// UFGeneralListService
        /// </summary>
        public UFGeneralListService ListService
        {
            get
            {
                return _service;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UAPVoucherHelper(UFGeneralListService listService)
        {
            _service = listService;
        }

        /// <summary>
        /// 取得第一张单据ID
        /// </summary>
        /// <returns></returns>
        public string GetFirstVoucherID()
        {
            List<string> list = GetAllVoucherIDs();
            if (list.Count == 0) return null;
            return list[0];
        }

        /// <summary>
        /// 取得最后一张单据ID
        /// </summary>
        /// <returns></returns>
        public string GetLastVoucherID()
        {
            List<string> list = GetAllVoucherIDs();
            if (list.Count == 0) return null;
            return list[list.Count - 1];
        }

        /// <summary>
        /// Returns the ID after curVoucherID, or null when curVoucherID is the last one. For list
        /// [A,B,C], A gives B and C gives null. An ID that is not in the list, such as X, gives A.
        /// </summary>
        public string GetNextVoucherID(string curVoucherID)
        {
            List<string> list = GetAllVoucherIDs();
            if (list.Count == 0) return null;

            if (!list.Contains(curVoucherID)) return list[0];

            int index = list.IndexOf(curVoucherID);
            if (list.Count == (index + 1)) return null;

            return list[index + 1];
        }

        /// <summary>
        /// 取得前一张单据ID
        /// </summary>
        /// <param name="curVoucherID"></param>
        /// <returns></returns>
        public string GetPreVoucherID(string curVoucherID)
        {
            List<string> list = GetAllVoucherIDs();
            if (list.Count == 0) return null;

            // An unknown ID falls back to the first voucher here, not the last. For [A,B,C], X
            // gives A, B gives A, and A gives null.
            if (!list.Contains(curVoucherID)) return list[0];

            int index = list.IndexOf(curVoucherID);
            if (index == 0) return null;

            return list[index - 1];
        }

        /// <summary>
        /// 是否第一张单据
        /// </summary>
        /// <param name="voucherID"></param>
        /// <returns></returns>
        public bool IsFirstVoucher(string voucherID)
        {
            List<string> list = GetAllVoucherIDs();

            // An ID that is not in the list counts as neither first nor last, and so does any ID
            // when the list is empty.
            if (!list.Contains(voucherID)) return false;

            return list.IndexOf(voucherID) == 0;
        }

        /// <summary>
        /// 是否最后一张单据
        /// </summary>
        /// <param name="voucherID"></param>
        /// <returns></returns>
        public bool IsLastVoucher(string voucherID)
        {
            List<string> list = GetAllVoucherIDs();

            if (!list.Contains(voucherID)) return false;

            return list.IndexOf(voucherID) == (list.Count - 1);
        }

        /// <summary>
        /// 返回所有单据ID
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllVoucherIDs()
        {
            // Throws when the query result holds no DataTable. It also throws when the ID column
            // is missing, which includes the case where no voucher settings exist and the column
            // name is "".
            DataTable table = _service.QueryResult.ListData as DataTable;
            if (table == null) throw new Exception("ListData is null or not DataTable！");

            string IDColName = GetVoucherIDColName();
            if (!table.Columns.Contains(IDColName)) throw new Exception(string.Format("VoucherID'{0}' is invalid!", IDColName));

            List<string> list = new List<string>();

            // Walks the DefaultView so the order matches what the view shows, keeping each ID's
            // first appearance. Rows with IDs 7,7,9,7 give [7,9].
            foreach (DataRowView row in table.DefaultView)
            {
                string id = row[IDColName].ToString();
                //因为是表头和表体，表头列表中单据有多条记录，且至少两条。
                if (list.Contains(id)) continue;

                list.Add(id);
            }

            return list;
        }

        /// <summary>
        /// 返回单据ID的列名
        /// </summary>
        /// <returns></returns>
        private string GetVoucherIDColName()
        {
            return GetUAPVoucherIDColName(ListService);
        }

        /// <summary>
        /// 返回UAP单据信息
        /// </summary>
        /// <param name="listService"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetUAPVoucherInfos(UFGeneralListService listService)
        {
            // A null entry is cached as well, so a list with no voucher settings parses ExtendInfo
            // only once. Later calls return null straight from the cache.
            if (listService.ExtendInfos.ContainsKey("UAPVOUCHERINFO"))
                return listService.ExtendInfos["UAPVOUCHERINFO"] as Dictionary<string, string>;

            if (listService.ListMeta.ExtendInfo == null
                || listService.ListMeta.ExtendInfo.Trim() == "")
            {
                Debug.WriteLine("UFGeneralListService.ListMeta.ExtendInfo is null!");
                listService.ExtendInfos["UAPVOUCHERINFO"] = null;
                return null;
            }

            XmlDocument doc = new XmlDocument();
            // Wrapping the text in an ExtendInfo root lets a fragment with several top-level
            // elements load as one document.
            doc.LoadXml(string.Format("<ExtendInfo>{0}</ExtendInfo>", listService.ListMeta.ExtendInfo));

            string xpath = "//ExtendInfo/UAPVoucher";
            // Only the first UAPVoucher element is read. Any later ones are ignored.
            XmlNode node = doc.SelectSingleNode(xpath);

            if (node == null)
            {
                Debug.WriteLine("UFGeneralListService.ListMeta.ExtendInfo is null!");
                listService.ExtendInfos["UAPVOUCHERINFO"] = null;
                return null;
            }

            Dictionary<string, string> infos = new Dictionary<string, string>();

            if (node.Attributes["menuID"] != null)
                infos["menuID"] = node.Attributes["menuID"].Value;

            if (node.Attributes["subSysID"] != null)
                infos["subSysID"] = node.Attributes["subSysID"].Value;

            if (node.Attributes["authID"] != null)
                infos["authID"] = node.Attributes["authID"].Value;

            if (node.Attributes["voucherName"] != null)
                infos["voucherName"] = node.Attributes["voucherName"].Value;

            if (node.Attributes["voucherIDCol"] != null)
                infos["voucherIDCol"] = node.Attributes["voucherIDCol"].Value;

            if (node.Attributes["voucherDetailIDCol"] != null)
                infos["voucherDetailIDCol"] = node.Attributes["voucherDetailIDCol"].Value;

            if (node.Attributes["cardNum"] != null)
                infos["cardNum"] = node.Attributes["cardNum"].Value;

            if (node.Attributes["voucherType"] != null)
                infos["voucherType"] = node.Attributes["voucherType"].Value;

            // When the attribute is absent, the type defaults to the UAPVoucher member, stored as
            // the string "0".
            if (node.Attributes["voucherTypeEnum"] != null)
                infos["voucherTypeEnum"] = node.Attributes["voucherTypeEnum"].Value;
            else infos["voucherTypeEnum"] = ((int)VoucherTypeEnum.UAPVoucher).ToString();

            if (node.Attributes["instance"] != null)
                infos["instance"] = node.Attributes["instance"].Value;

            // The cached dictionary is the same object returned to every caller, so a change one
            // caller makes is seen by the others.
            listService.ExtendInfos["UAPVOUCHERINFO"] = infos;
            return infos;
        }

        /// <summary>
        /// 返回单据ID的列名
        /// </summary>
        /// <returns></returns>
        public static string GetUAPVoucherIDColName(UFGeneralListService listService)
        {
            Dictionary<string, string> info = GetUAPVoucherInfos(listService);

            // Both missing settings and a missing voucherIDCol attribute give "".
            if (info == null) return "";

            if (info.ContainsKey("voucherIDCol"))
                return info["voucherIDCol"];

            return "";
        }

        /// <summary>
        /// 返回单据明细ID的列名
        /// </summary>
        /// <param name="listService"></param>
        /// <returns></returns>
        public static string GetUAPVoucherDetailIDColName(UFGeneralListService listService)
        {
            Dictionary<string, string> info = GetUAPVoucherInfos(listService);

            if (info == null) return "";

            if (info.ContainsKey("voucherDetailIDCol"))
                return info["voucherDetailIDCol"];

            return "";
        }
    }
}
