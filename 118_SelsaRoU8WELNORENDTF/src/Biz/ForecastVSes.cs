/*
 * Appends every ForecastVS row of a ForecastVSesDS to the MP01004 version grid. It loads the
 * existing records to find the first free grid index, switches to edit mode, writes each dataset
 * row's version, description, MPS flag and default-version flag at consecutive indices, and then
 * saves once for all rows.
 */
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.MPS.UIP;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    internal class ForecastVSes : XmlUIPParserObject
    {
        ForecastVSesDS __data = null;
        public ForecastVSes():base(EnumDocType.ForecastVSes)
        {
            this.__data = this._DataSource as ForecastVSesDS;
        }

        protected override string _GetPropertyValue(string propetryName)
        {
            return null;
        }

        protected override string _TopTableName
        {
            // Returns null; this import does not name a top table.
            get { return null; }
        }

        protected override bool _ExecuteImport(int topTableRowNo)
        {
            // Re-read on each call instead of relying on the value cast in the constructor.
            __data = _DataSource as ForecastVSesDS;

            SelsaRo.U8.MPS.UIP.MP01004 biz = new SelsaRo.U8.MPS.UIP.MP01004();
            SelsaRo.U8.WELNOREN.DP.IBizArchive ibiz = biz;
            int rec=0;
            try
            {
                // The number of existing rows is the first free index; UFNoDataException means
                // there are none, so writing starts at 0.
                rec = ibiz.LoadData().Tables[0].Rows.Count;
            }
            catch (UFNoDataException)
            {
                rec = 0;
            }
            ibiz.Edit();
            string defVersionFlag;
            foreach (ForecastVSesDS.ForecastVSRow row in this.__data.ForecastVS.Rows)
            {
                ibiz.SetGridProperty(rec, "Version", row.Version);
                ibiz.SetGridProperty(rec, "Description", row.Description);
                ibiz.SetGridProperty(rec, "MpsFlag", row.MpsFlag);
                // The grid's current flag is kept unless the dataset gives a non-null, non-empty
                // one. With an empty DefVersionFlag, for example, the existing value is written
                // back.
                defVersionFlag = ibiz.GetGridProperty(rec, "DefVersionFlag");
                if (!row.IsDefVersionFlagNull()&& row.DefVersionFlag.Length>0){
                    defVersionFlag = row.DefVersionFlag;
                }
                ibiz.SetGridProperty(rec, "DefVersionFlag",defVersionFlag);
                rec++;
            }
            // A single save for all rows; errors from Save propagate, and otherwise the method
            // returns true.
            ibiz.Save();
            
            return true;
        }
    }
}
