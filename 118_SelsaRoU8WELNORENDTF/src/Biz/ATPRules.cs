/*
 * Imports ATP rule rows from the parsed XML data set into an MP01006 archive. It appends them
 * after the rows the archive already holds and commits them with a single Save. Because
 * _TopTableName is null, the base import loop treats the whole document as one entity and calls
 * _ExecuteImport once.
 */
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.MPS.UIP;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    internal class ATPRules : XmlUIPParserObject
    {

        private ATPRulesDS __data;

        public ATPRules()
            : base(EnumDocType.ATPRules)
        {
            // At construction _Init has not run yet, so _DataSource is still null here;
            // _ExecuteImport reads it again.
            __data = (ATPRulesDS)_DataSource;

        }
        protected override string _GetPropertyValue(string propetryName)
        {
            // Every requested property yields null, so GetPropertyValues returns an array of nulls
            // of the same length.
            return null;
        }

        protected override string _TopTableName
        {
            get
            {
                // A null top table makes EntityCount report exactly 1, so Import calls
                // _ExecuteImport once with row 0 and this class handles all rows in that call.
                return null;
            }
        }
        /// <summary>
        /// 保存编辑实体的数据
        /// </summary>
        /// <param name="topTableRowNo"></param>
        /// <returns></returns>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            __data = (ATPRulesDS)_DataSource;


            int rowNo = __data.ATPRule.Rows.Count;
            MP01006 ufObject = new MP01006();
            IBizArchive uipBiz = ufObject;
            int currRow = 0;
            try
            {
                // Writing starts at the archive's existing row count, so imported rows are
                // appended; for example, with 3 stored rows and 2 XML rows, rows 3 and 4 are
                // written.
                currRow = uipBiz.LoadData().Tables[0].Rows.Count;
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException)
            {
                // An archive with no data starts writing at row 0.
                currRow = 0;
            }

            // Edit runs once before the loop and Save once after it, so an exception on any row
            // skips Save and Import records the failure against row 0.
            uipBiz.Edit();
            foreach (ATPRulesDS.ATPRuleRow dr in __data.ATPRule.Rows)
            {

                object entryData = ufObject.GetEntryData("Entry", currRow);
                MP01006_Entry atprul = new MP01006_Entry();
                atprul.InitEntryData(entryData);
                IBizArchive irule = atprul;


                irule.SetGridProperty(currRow, "ATPCode", dr.ATPCode);
                irule.SetGridProperty(currRow, "Description", dr.Description);
                // Numeric and flag columns are passed as strings through ToString.
                irule.SetGridProperty(currRow, "OverDemandDays", dr.OverDemandDays.ToString());
                irule.SetGridProperty(currRow, "OverSupplyDays", dr.OverSupplyDays.ToString());
                irule.SetGridProperty(currRow, "InfiniteSupplyDays", dr.InfiniteSupplyDays.ToString());
                irule.SetGridProperty(currRow, "DemandFlag", dr.DemandFlag.ToString());
                irule.SetGridProperty(currRow, "SupplyFlag", dr.SupplyFlag.ToString());

                currRow++;
            }
            uipBiz.Save();
            return true;
        }

    }
}
