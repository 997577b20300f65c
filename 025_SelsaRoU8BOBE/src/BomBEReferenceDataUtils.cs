/*
 * Collects the distinct part ids a BOM data set refers to and loads the matching part and
 * inventory reference records into the shared PartRef and InventoryRef singletons, so later checks
 * can resolve parts without one lookup per row. Standard and substitute BOM overloads cast their
 * DataObject and funnel into one private collector. Common BOM data sets have their own collector.
 * The Clear overloads reset the same two shared caches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.BO.BE
{
    public class BomBEReferenceDataUtils
    {
        private BomBEReferenceDataUtils()
        { }
        /// <summary>
        /// Only the shared caches are reset; the BOM passed in is not read, so the call clears
        /// whatever the singletons currently hold.
        /// </summary>
        public static void ClearBOMReferenceData(SubstituteBom bomBE)
        {
            PartRef.Instance.Clear();
            InventoryRef.Instance.Clear();
        }
        public static void ClearBOMReferenceData(StandardBom bomBE)
        {
            PartRef.Instance.Clear();
            InventoryRef.Instance.Clear();
        }
        public static void LoadBOMReferenceData(BomEntityBase bomBE)
        {
            __LoadBOMReferenceData(bomBE.DataObject as StandardBomDs);
        }
        public static void LoadBOMReferenceData(SubstituteBom bomBE)
        {
            __LoadBOMReferenceData(bomBE.DataObject as StandardBomDs);
        }
        public static void LoadBOMReferenceData(StandardBom bomBE)
        {
            __LoadBOMReferenceData(bomBE.DataObject as StandardBomDs);
        }
        public static void LoadBOMReferenceData(StandardBomDs bomDs)
        {
            __LoadBOMReferenceData(bomDs);
        }
        private static void __LoadBOMReferenceData(StandardBomDs bomDs)
        {
            // Parent, component and substitute part ids all go into one list so that a single
            // batched load covers the whole BOM; for parent 10 with components 20 and 10, the list
            // ends as [10, 20].
            List<int> invIds = new List<int>();
            int invId;
            foreach (StandardBomDs.BomParentRow pRow in bomDs.BomParent)
            {
                // Reading current values of a deleted DataRow throws, so a deleted row's id comes
                // from its Original version; deleted rows still contribute their part ids.
                if (pRow.RowState == DataRowState.Deleted)
                    invId = (int)pRow["ParentId", DataRowVersion.Original];
                else
                    invId = pRow.ParentId;
                if (!invIds.Contains(invId))
                    invIds.Add(invId);
            }
            foreach (StandardBomDs.BomComponentsRow cRow in bomDs.BomComponents)
            {
                if (cRow.RowState == DataRowState.Deleted)
                    invId = (int)cRow["ComponentId", DataRowVersion.Original];
                else
                    invId = cRow.ComponentId;
                if (!invIds.Contains(invId))
                    invIds.Add(invId);
            }
            foreach (StandardBomDs.ComponentSubstitutesRow csRow in bomDs.ComponentSubstitutes)
            {
                if (csRow.RowState == DataRowState.Deleted)
                    invId = (int)csRow["PartId", DataRowVersion.Original];
                else
                    invId = csRow.PartId;
                if (!invIds.Contains(invId))
                    invIds.Add(invId);
            }
            // Skips both loaders when the data set has no rows, so they are never called with an
            // empty array.
            if (invIds.Count > 0)
            {

	            int[] partIds = invIds.ToArray();
	            PartRef.Instance.LoadByPartIds(partIds);
	            InventoryRef.Instance.LoadByPartIds(partIds);
            }
        }
        public static void LoadBOMReferenceData(CommonBomEntity commonBomBE)
        {
            LoadBOMReferenceData(commonBomBE.DataObject as CommonBomDs);
        }
        public static void LoadBOMReferenceData(CommonBomDs commonBomDs)
        {
            // Common BOM data sets carry only parent ids: both the sharing BOM rows and the common
            // BOM rows contribute their ParentId, with the same deleted-row handling and
            // de-duplication as above.
            List<int> invIds = new List<int>();
            int invId;
            foreach (CommonBomDs.SharingBomRow pRow in commonBomDs.SharingBom)
            {
                if (pRow.RowState == DataRowState.Deleted)
                    invId = (int)pRow["ParentId", DataRowVersion.Original];
                else
                    invId = pRow.ParentId;
                if (!invIds.Contains(invId))
                    invIds.Add(invId);
            }
            foreach (CommonBomDs.CommonBomsRow cRow in commonBomDs.CommonBoms)
            {
                if (cRow.RowState == DataRowState.Deleted)
                    invId = (int)cRow["ParentId", DataRowVersion.Original];
                else
                    invId = cRow.ParentId;
                if (!invIds.Contains(invId))
                    invIds.Add(invId);
            }
            if (invIds.Count > 0)
            {
	            int[] partIds = invIds.ToArray();
	            PartRef.Instance.LoadByPartIds(partIds);
	            InventoryRef.Instance.LoadByPartIds(partIds);
            }
        }
    }
}
