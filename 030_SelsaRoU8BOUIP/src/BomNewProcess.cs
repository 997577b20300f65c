/*
 * Builds a new, empty standard BOM data object: one header row with type, dates and status taken
 * from MParameters, plus one parent row linked to it.
 */
using System;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.BO.UIP
{
    /// <summary>
    /// <描述> BOM新建逻辑处理 </描述>
    /// </summary>
	class BomNewProcess
	{
		/// <summary>
		/// 新BOM新建
		/// </summary>
		public static StandardBomDs NewEmpty(IContextContainer aCaller)
		{
			StandardBomDs aDO= new StandardBomDs();

            StandardBomDs.StandardBomRow aRow = aDO.StandardBom.NewStandardBomRow();
            aRow.BomType = (byte)EnumBOMCatalogType.eBOMNormal;
            aRow.VersionEffDate = MParameters.Instance.DefaultVersionDate;
            aRow.Status = (byte)MParameters.Instance.Options.BomDefaultStatus;
            // With an in-use default the version runs until the system maximum date; otherwise it
            // ends on its start date, so a default date D gives the range D to D.
            if (MParameters.Instance.Options.BomDefaultStatus == EnumBomState.StateInUse)
                aRow.VersionEndDate = U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
            else
                aRow.VersionEndDate = aRow.VersionEffDate;
            aDO.StandardBom.AddStandardBomRow(aRow);

            StandardBomDs.BomParentRow aPrRow = aDO.BomParent.NewBomParentRow();
            // The parent row takes the header's BomId, read after the header row was added to its
            // table.
            aPrRow.BomId = aRow.BomId;
            // Each new parent row gets a fresh GUID string as AutoId.
            aPrRow.AutoId = System.Guid.NewGuid().ToString();
            aDO.BomParent.AddBomParentRow(aPrRow);

			return aDO;
		}

        /// <summary>
        /// Returns a detached parent row from a new data set; the caller has to add it to a table
        /// itself.
        /// </summary>
        public StandardBomDs.BomParentRow NewBomParent()
        {
            StandardBomDs aDO = new StandardBomDs();
            return aDO.BomParent.NewBomParentRow();
        }
	}

    
}
