/*
 * Answers whether a field is a lookup field for a given document type, using per-type field lists
 * built on demand. The first request for an object ID builds its list in a switch and stores it in
 * a static Hashtable shared by every caller. Later requests get that same ArrayList back. Only
 * ObjectGUID.IM23 and ObjectGUID.IM25 have lists, and any other ID throws.
 */
using System;
using SelsaRo.U8.IM.Common;
using System.Collections;

namespace SelsaRo.U8.IM.Client.Controllers.Service
{
    /// <summary>
    /// 对应用层提供的方法
    /// </summary>
    public class ReferenceService
    {
        /// <summary>
        /// Maps object ID to an ArrayList of FieldInfo. The map is static and never cleared, so a
        /// list built once serves the whole process. Callers receive the cached instance itself
        /// rather than a separate list.
        /// </summary>
        private static Hashtable htReferFields = new Hashtable();

        /// <summary>
        /// 判断字段是否为该单据的参照字段
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool IsReferField(string objectId, FieldInfo info)
        {
            // Membership uses ArrayList.Contains, which compares with FieldInfo.Equals, so whether
            // a newly made FieldInfo matches a listed one depends on how FieldInfo defines
            // equality. An unknown objectId throws from GetReferFields rather than returning
            // false.
            if (GetReferFields(objectId).Contains(info))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取单据的参照字段集合
        /// </summary>
        /// <param name="objectid"></param>
        /// <returns></returns>
        private static ArrayList GetReferFields(string objectid)
        {
            // The cache is filled only after Contains returns false, so each ID is stored once and
            // Hashtable.Add never meets an existing key on this path.
            if (htReferFields.Contains(objectid))
            {
                return htReferFields[objectid] as ArrayList;
            }
            else
            {
                switch (objectid)
                {
                    #region 订货单
                    case ObjectGUID.IM23:

                        // Holds the IM23 header fields tagged with OrderHeader and the detail
                        // fields tagged with OrderDetails. A field listed more than once still
                        // counts as a single match for Contains.
                        ArrayList orderFields = new ArrayList();

                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cdepname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cvenname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cdepname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cpersonname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cptname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.ctmname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cincotermcode));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cpayname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.csscode));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cssname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cgatheringplan));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cexch_name));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.csportname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.caportname));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cscname));
                        orderFields.Add(new FieldInfo(TableNames.OrderDetails, IM23.Const.cinvcode));
                        orderFields.Add(new FieldInfo(TableNames.OrderDetails, IM23.Const.cinvname));
                        orderFields.Add(new FieldInfo(TableNames.OrderDetails, IM23.Const.cpucomunitname));
                        orderFields.Add(new FieldInfo(TableNames.OrderDetails, IM23.Const.citem_name));
                        orderFields.Add(new FieldInfo(TableNames.OrderHeader, IM23.Const.cgatheringplan));
   

                        htReferFields.Add(objectid, orderFields);
                        return orderFields;
                    #endregion

                    #region 到货单
                    case ObjectGUID.IM25:
                        // Follows the same pattern for IM25: header fields are tagged with
                        // ArrivalHeader and detail fields, including cwhname, with ArrivalDetail.
                        ArrayList ArrivalFields = new ArrayList();
                        //表头
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.cdepname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.cvenname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.cdepname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.cpersonname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.cptname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.ctmname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.cincotermcode));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.csportname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.caportname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.csvenname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.cexch_name));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.csportname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.caportname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalHeader, IM25.Const.cscname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalDetail, IM25.Const.cinvcode));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalDetail, IM25.Const.cinvname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalDetail, IM25.Const.cpucomunitname));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalDetail, IM25.Const.citem_name));
                        ArrivalFields.Add(new FieldInfo(TableNames.ArrivalDetail, IM25.Const.cwhname));

                       
                        htReferFields.Add(objectid, ArrivalFields);
                        return ArrivalFields;
                    #endregion
                    // Any ID without a case throws here before anything is cached, so every later
                    // call with that ID throws again.
                    default: throw new ApplicationException(objectid + "not defined referfields!!");
                }
            }
        }
    }
}
