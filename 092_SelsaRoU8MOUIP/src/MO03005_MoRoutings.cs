/*
 * Loads the routing rows for the current production order detail and renders them as detail XML
 * for an entry view. LoadById fills the private dataset through the MOM executor and rewinds the
 * current row to 0. _ApplyDetailXmlSchemaAndData then walks each row by setting
 * _CurrentDetailPropertyRow, which every row-bound property reads, and writes one XML data row per
 * dataset row. Most column properties turn a null cell into an empty string and anything else into
 * its ToString text, so the XML carries no nulls for those columns. The dataset and the current
 * row index are the state shared between loading and rendering.
 */
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.UIP.Schema;


namespace SelsaRo.U8.MO.UIP
{
    public class MO03005_MoRoutings : MO03005_EntryObject
    {
        /// <summary>
        /// Holds the last successful query result; null before any load and after a load that found
        /// no data, which makes _DetailCount 0 and the detail XML empty.
        /// </summary>
        private MO03005MoRoutingsDs __ds = null;

        /// <summary>
        /// Base-class view of the current row; it indexes the dataset directly, so __ds must be
        /// loaded and _CurrentDetailPropertyRow must be below _DetailCount or the access throws.
        /// </summary>
        protected override IMO03005DetailRow _CurrentDetailRow
        {
            get
            {
                return __ds.QueryResult[_CurrentDetailPropertyRow];
            }
        }

        /// <summary>
        /// Same row as _CurrentDetailRow but typed as the concrete row, so the properties below can
        /// reach routing columns and their Is...Null checks.
        /// </summary>
        protected MO03005MoRoutingsDs.QueryResultRow __CurrentDetailRow
        {
            get
            {
                return __ds.QueryResult[_CurrentDetailPropertyRow];
            }
        }

        /// <summary>
        /// The two routing ids are converted straight to text with no null check; the properties
        /// that follow map a null cell to an empty string.
        /// </summary>
        private string __detailDMoRoutingId
        {
            get
            {
                return __CurrentDetailRow.MoRoutingId.ToString();
            }
        }

        private string __detailDMoRoutingDId
        {
            get
            {
                return __CurrentDetailRow.MoRoutingDId.ToString();
            }
        }

        private string __detailDWcCode
        {
            get
            {
                return __CurrentDetailRow.IsDWcCodeNull() ? "" : __CurrentDetailRow.DWcCode.ToString();
            }
        }

        private string __detailDWcDesc
        {
            get
            {
                return __CurrentDetailRow.IsDWcDescNull() ? "" : __CurrentDetailRow.DWcDesc.ToString();
            }
        }

        private string __detailDSubFlag
        {
            get
            {
                return __CurrentDetailRow.IsDSubFlagNull() ? "" : __CurrentDetailRow.DSubFlag.ToString();
            }
        }

        private string __detailDVendorCode
        {
            get
            {
                return __CurrentDetailRow.IsDVendorCodeNull() ? "" : __CurrentDetailRow.DVendorCode.ToString();
            }
        }

        private string __detailDVendorName
        {
            get
            {
                return __CurrentDetailRow.IsDVendorNameNull() ? "" : __CurrentDetailRow.DVendorName.ToString();
            }
        }

        private string __detailDVendorShortName
        {
            get
            {
                return __CurrentDetailRow.IsDVendorShortNameNull() ? "" : __CurrentDetailRow.DVendorShortName.ToString();
            }
        }

        private string __detailDReportPoint
        {
            get
            {
                return __CurrentDetailRow.IsDReportPointNull() ? "" : __CurrentDetailRow.DReportPoint.ToString();
            }
        }

        private string __detailDAuxUnitName
        {
            get
            {
                return __CurrentDetailRow.IsDAuxUnitNameNull() ? "" : __CurrentDetailRow.DAuxUnitName.ToString();
            }
        }

        private string __detailDChangeRate
        {
            get
            {
                return __CurrentDetailRow.IsDChangeRateNull() ? "" : __CurrentDetailRow.DChangeRate.ToString();
            }
        }

        private string __detailDAuxQty
        {
            get
            {
                return __CurrentDetailRow.IsDAuxQtyNull() ? "" : __CurrentDetailRow.DAuxQty.ToString();
            }
        }

        /// <summary>
        /// Dates use DateTime's default ToString, so their text follows the current culture of the
        /// running thread.
        /// </summary>
        private string __detailDStartDate
        {
            get
            {
                return __CurrentDetailRow.IsDStartDateNull() ? "" : __CurrentDetailRow.DStartDate.ToString();
            }
        }

        private string __detailDDueDate
        {
            get
            {
                return __CurrentDetailRow.IsDDueDateNull() ? "" : __CurrentDetailRow.DDueDate.ToString();
            }
        }

        private string __detailDMachiningQty
        {
            get
            {
                return __CurrentDetailRow.IsDMachiningQtyNull() ? "" : __CurrentDetailRow.DMachiningQty.ToString();
            }
        }

        private string __detailDDeclareQty
        {
            get
            {
                return __CurrentDetailRow.IsDDeclareQtyNull() ? "" : __CurrentDetailRow.DDeclareQty.ToString();
            }
        }

        private string __detailDQualifiedQty
        {
            get
            {
                return __CurrentDetailRow.IsDQualifiedQtyNull() ? "" : __CurrentDetailRow.DQualifiedQty.ToString();
            }
        }

        private string __detailDRefusedQty
        {
            get
            {
                return __CurrentDetailRow.IsDRefusedQtyNull() ? "" : __CurrentDetailRow.DRefusedQty.ToString();
            }
        }

        private string __detailDScrapQty
        {
            get
            {
                return __CurrentDetailRow.IsDScrapQtyNull() ? "" : __CurrentDetailRow.DScrapQty.ToString();
            }
        }

        private string __detailDFinishQty
        {
            get
            {
                return __CurrentDetailRow.IsDFinishQtyNull() ? "" : __CurrentDetailRow.DFinishQty.ToString();
            }
        }

        private string __detailDTotRefusedQty
        {
            get
            {
                return __CurrentDetailRow.IsDTotRefusedQtyNull() ? "" : __CurrentDetailRow.DTotRefusedQty.ToString();
            }
        }

        private string __detailDTotScrapQty
        {
            get
            {
                return __CurrentDetailRow.IsDTotScrapQtyNull() ? "" : __CurrentDetailRow.DTotScrapQty.ToString();
            }
        }

        private string __detailDUnFinishQty
        {
            get
            {
                return __CurrentDetailRow.IsDUnFinishQtyNull() ? "" : __CurrentDetailRow.DUnFinishQty.ToString();
            }
        }

        /// <summary>
        /// Fixed head schema name returned to the base class; the detail schema name is set
        /// separately below.
        /// </summary>
        protected override string _HeadXmlSchemaName
        {
            get
            {
                return "MO03005_EntryObjectHead";
            }
        }

        /// <summary>
        /// The query is keyed by _CurrentMoDId and the Id argument is not read, so the detail id
        /// must be set before calling.
        /// </summary>
        public override void LoadById(object Id)
        {
            MO03005MoRoutingsDs ds;
            try
            {
                ds = MOMExecutor.BFMomQuery_GetMO03005MoRoutingsData(_CurrentMoDId, this);
            }
            catch (UFNoDataException)
            {
                __ds = null;
                throw;
            }
            __ds = ds;
            // Rewinds to the first row so row-bound properties read a valid row of the new
            // dataset.
            _CurrentDetailPropertyRow = 0;
        }

        /// <summary>
        /// Always returns true; before a successful load it sends the detail schema name with an
        /// empty data string.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MO03005_MoRoutingsDetail";
            if (__ds == null)
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator creator = new XmlDataCreator();
            // The count is read once before the loop; it comes from QueryResult, the same table
            // the row properties index.
            int rowCount = _DetailCount;
            for (int i = 0; i < rowCount; i++)
            {
                // Moving the shared row index is what points every __detail property at row i;
                // after the loop it stays on the last row, for example at 2 when three rows were
                // rendered.
                _CurrentDetailPropertyRow = i;
                creator.NewDataRow();
                // DMoId, DMoDId, DSortSeq, DOpSeq and DOpDesc come from inherited properties; the
                // rest are this class's null-safe routing columns.
                creator.AddData("DMoId", __detailDMoId);
                creator.AddData("DMoDId", __detailDMoDId);
                creator.AddData("DMoRoutingId", __detailDMoRoutingId);
                creator.AddData("DMoRoutingDId", __detailDMoRoutingDId);
                creator.AddData("DDSortSeq", __detailDSortSeq);
                creator.AddData("DOpSeq", __detailDOpSeq);
                creator.AddData("DOpDesc", __detailDOpDesc);
                creator.AddData("DWcCode", __detailDWcCode);
                creator.AddData("DWcDesc", __detailDWcDesc);
                creator.AddData("DSubFlag", __detailDSubFlag);
                creator.AddData("DVendorCode", __detailDVendorCode);
                creator.AddData("DVendorName", __detailDVendorName);
                creator.AddData("DVendorShortName", __detailDVendorShortName);
                creator.AddData("DReportPoint", __detailDReportPoint);
                creator.AddData("DAuxUnitName", __detailDAuxUnitName);
                creator.AddData("DChangeRate", __detailDChangeRate);
                creator.AddData("DAuxQty", __detailDAuxQty);
                creator.AddData("DStartDate", __detailDStartDate);
                creator.AddData("DDueDate", __detailDDueDate);
                creator.AddData("DMachiningQty", __detailDMachiningQty);
                creator.AddData("DDeclareQty", __detailDDeclareQty);
                creator.AddData("DQualifiedQty", __detailDQualifiedQty);
                creator.AddData("DRefusedQty", __detailDRefusedQty);
                creator.AddData("DScrapQty", __detailDScrapQty);
                creator.AddData("DFinishQty", __detailDFinishQty);
                creator.AddData("DTotRefusedQty", __detailDTotRefusedQty);
                creator.AddData("DTotScrapQty", __detailDTotScrapQty);
                creator.AddData("DUnFinishQty", __detailDUnFinishQty);
                //增加界面中隐藏列data="editprop"，否则无法取得数据，treegridview回显为空
                creator.AddData("editprop", "");
                creator.EndDataRow();
            }
            // Serializes all collected rows into the XML string returned to the caller.
            dataXml = creator.PushData();
            return true;
        }

        /// <summary>
        /// Guards the loop and the base class against a null dataset by reporting zero rows.
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                return __ds != null ? __ds.QueryResult.Count : 0;
            }
        }
    }
}
