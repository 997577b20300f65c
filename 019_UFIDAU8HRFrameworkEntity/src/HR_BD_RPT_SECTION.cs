/*
 * Presents one report-section record through read-only properties. Each property returns the
 * EntityItem that the inherited Items collection holds under a key spelled exactly like the
 * property name. Nothing is computed or cached here, so two reads of the same property both go
 * back to Items. The key literals must stay in step with the property names for the mapping to
 * hold.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///HR_BD_RPT_SECTION ManagedClass
    /// </summary>
    public class HR_BD_RPT_SECTION : EntityManaged
    {
        /// <summary>
        /// 报表唯一标识 for iRptCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRptCode
        {
            // This key and iSectionID sit together in one record, so a caller needs both to tell
            // sections apart.
            get
            {
                return Items["iRptCode"];
            }
        }

        /// <summary>
        /// 节顺序 for iSectionID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iSectionID
        {
            get
            {
                return Items["iSectionID"];
            }
        }

        /// <summary>
        ///  for iBeginRow
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iBeginRow
        {
            get
            {
                return Items["iBeginRow"];
            }
        }

        /// <summary>
        ///  for vGroupField
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vGroupField
        {
            // The key string matches the property name character for character; a change to either
            // breaks the lookup.
            get
            {
                return Items["vGroupField"];
            }
        }

        /// <summary>
        ///  for bNewPage
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bNewPage
        {
            get
            {
                return Items["bNewPage"];
            }
        }

        /// <summary>
        ///  for iPageRecCount
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iPageRecCount
        {
            get
            {
                return Items["iPageRecCount"];
            }
        }

        /// <summary>
        ///  for vFunction
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vFunction
        {
            // Like every getter in this class, this one only forwards to Items and applies no
            // checks or conversion of its own.
            get
            {
                return Items["vFunction"];
            }
        }

        /// <summary>
        ///  for vGroupDesc
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vGroupDesc
        {
            get
            {
                return Items["vGroupDesc"];
            }
        }

        /// <summary>
        ///  for bSortDir
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bSortDir
        {
            get
            {
                return Items["bSortDir"];
            }
        }

    }
}
