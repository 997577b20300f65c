/*
 * Exposes one report-group record as named properties. Each getter looks up an EntityItem by a
 * fixed key string in the Items collection inherited from EntityManaged. The class keeps no fields
 * of its own, so any value lives in the returned item. Renaming a key string makes that getter
 * fetch a different entry.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///HR_BD_RPT_GROUP ManagedClass
    /// </summary>
    public class HR_BD_RPT_GROUP : EntityManaged
    {
        /// <summary>
        ///  for iGroupId
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iGroupId
        {
            // The getter reads Items again on every call rather than caching the item.
            get
            {
                return Items["iGroupId"];
            }
        }

        /// <summary>
        ///  for vGroupName
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vGroupName
        {
            get
            {
                return Items["vGroupName"];
            }
        }

        /// <summary>
        /// 分组报表类型 for iRptType
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRptType
        {
            get
            {
                return Items["iRptType"];
            }
        }

        /// <summary>
        ///  for iPGroupId
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iPGroupId
        {
            // No setter is declared, so callers cannot reassign this property and can reach the
            // item only through the getter.
            get
            {
                return Items["iPGroupId"];
            }
        }

        /// <summary>
        ///  for bShow
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bShow
        {
            get
            {
                return Items["bShow"];
            }
        }

        /// <summary>
        ///  for bSys
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bSys
        {
            get
            {
                return Items["bSys"];
            }
        }

    }
}
