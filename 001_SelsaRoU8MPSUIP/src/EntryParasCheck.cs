/*
 * Validates the Hashtable of entry parameters passed to MPS screens and turns any failed check
 * into a UFBusinessException carrying a resource message. EntryParasCheck implements the project
 * check and the schedule-part query check. CheckerHelper holds one shared static instance and
 * calls it through the matching interface, ignoring the bool result because a failure has already
 * thrown.
 */
using System;
using System.Data;
using System.Collections;

using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using U8Bas = SelsaRo.U8.BAS.BE;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;

namespace SelsaRo.U8.MPS.UIP
{
    internal sealed class EntryParasCheck : IEntryParasCheck, IEntryProjectParasCheck, IEntrySchPartQueryCheck
    {
        #region construct
        internal EntryParasCheck() { }
        #endregion
        #region

        /// <summary>
        /// Returns true only when the "ProjectItem" key is present, its value is non-null and
        /// CheckPlanProject accepts it; a missing key, a null value or a failed check throws
        /// instead of returning false, so callers never receive false.
        /// </summary>
        public bool CheckPlanProjectParas(Hashtable Paras)
        {
            bool bError = true;
            if (!Paras.Contains("ProjectItem"))
            {
                bError = false;
            }
            else if (Paras["ProjectItem"] == null)
            {
                bError = false;
            }
            else
            {
                // The value must be an MpsPlanProjectRefItem, otherwise the cast throws
                // InvalidCastException before any message is built.
                MpsPlanProjectRefItem item = (MpsPlanProjectRefItem)Paras["ProjectItem"];
                bError = CheckPlanProject(item);
            }
            if (!bError)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015103"));
            }
            return bError;
        }

        #endregion
        #region private function

        /// <summary>
        /// A project passes only if the BAS validator accepts it and its ProjectId is positive;
        /// ProjectId 0 fails even when the validator accepts the item.
        /// </summary>
        private static bool CheckPlanProject(MpsPlanProjectRefItem item)
        {
            if (!BASBEValidater.IsValidMpsPlanProject(item))
            {
                return false;
            }
            if (item.ProjectId <= 0)
            {
                return false;
            }

            return true;
        }
        #endregion
        #region IEntrySchPartQueryCheck Members

        /// <summary>
        /// Requires a non-null "ParaSchema" entry, a valid project, and a current above-detail row
        /// whose PartId, SoType and Police columns are not DBNull; every failure throws with the
        /// same message.
        /// </summary>
        public bool CheckSchPartQueryParas(Hashtable Paras)
        {
            bool bError = true;
            if (!Paras.Contains("ParaSchema"))
            {
                bError = false;
            }
            else if (Paras["ParaSchema"] == null)
            {
                bError = false;
            }
            else
            {
                ParaSchemaBase para = DetailQueryParaSchema.GetHashPara(Paras);
                if (!EntryParasCheck.CheckPlanProject(para.ProjectItem))
                {
                    bError = false;
                }
                else if (para.AboveDetailData == null || para.AboveDetailData.Count <= 0
                    || para.AboveDetailCurrentRowIndex >= para.AboveDetailData.Count)
                {
                    // The row index has to fall inside AboveDetailData: with Count 3, indices up
                    // to 2 pass and 3 or more fail here.
                    bError = false;
                }
                else
                {
                    // The null checks run on the DataRow behind the view row, so they use the
                    // table's column names.
                    DataRow dr = para.AboveDetailData[para.AboveDetailCurrentRowIndex].Row;
                    if (dr.IsNull("PartId") || dr.IsNull("SoType") || dr.IsNull("Police"))
                    {
                        bError = false;
                    }
                }
            }
            if (!bError)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015066"));
            }
            return bError;
        }

        #endregion
    }

    #region 工作中使用的检查对象

    internal sealed class CheckerHelper
    {
        /// <summary>
        /// Both helper methods share this one instance, which holds no fields.
        /// </summary>
        static EntryParasCheck _checker = new EntryParasCheck();
        public static void CheckEntryProjectParas(Hashtable Paras)
        {
            IEntryProjectParasCheck impl = _checker;
            impl.CheckPlanProjectParas(Paras);
        }

        public static void CheckEntrySchPartQuery(Hashtable Paras)
        {
            IEntrySchPartQueryCheck impl = _checker;
            impl.CheckSchPartQueryParas(Paras);
        }
    }
    #endregion
}
