/*
 * Edits the full list of forecast versions as an archive grid, where each grid row is one
 * ForecastVersionItem. All versions load together through MPSExecutor into __forecastVs. The
 * detail properties convert between item values and display text, reading the item through a
 * one-row cache. _LoadData returns a copy of the data set with the flag columns replaced by
 * display text, while the original data set backs __forecastVs for saving. _irow is reset on
 * reload and delete so the cache cannot hand back an item from an old list.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.MPS.BE;

namespace SelsaRo.U8.MPS.UIP
{
   public class MP01004 : DPArchive
    {
        #region fields
        private SelsaRo.U8.MPS.BE.ForecastVersion __forecastVs;
		private SelsaRo.U8.MPS.BE.ForecastVersionItem _detailrow;//表体
        #endregion
        #region constructors
        public MP01004() : base(@"MPS" ){}

        #endregion

        #region Detail Property
        /// <summary>
        /// The index of the item cached in _detailrow; -1 means that nothing is cached.
        /// </summary>
        private int _irow = -1;
        /// <summary>
        /// Returns the cached item when the current row matches _irow. Otherwise it fetches the
        /// item at _CurrentDetailPropertyRow and records that index.
        /// </summary>
        private SelsaRo.U8.MPS.BE.ForecastVersionItem item
        {
            get
            {
                if (_CurrentDetailPropertyRow == __forecastVs.ForecastVersionItems.Count)
                {
                    return _detailrow = __forecastVs.ForecastVersionItems[_irow =_CurrentDetailPropertyRow];
                }
                else if (_irow == _CurrentDetailPropertyRow)
                {
                    return _detailrow;
                }
                else
                {
                    return _detailrow = __forecastVs.ForecastVersionItems[_irow = _CurrentDetailPropertyRow];
                }
            }
        }
		 private string __detailVersion
        {
            get { return item.IsPropertyNull("Version") ? string.Empty : item.Version; } 
            set 
            {
                if (value.Length == 0) { item.SetPropertyNull("Version"); return; }
                item.Version = value;
            }
        }
        private string __detailDescription
        {
            get { return item.IsPropertyNull("Description") ? string.Empty : item.Description; } 
            set 
			{
                if (value.Length == 0) { item.SetPropertyNull("Description"); return; }
                item.Description = value;
			}
        }
        private string __detailMpsFlag
        {
            get { return item.IsPropertyNull("MpsFlag") ? string.Empty : base._GetDisplayValue(item.MpsFlag);}
            set 
			{
				if (value.Length == 0) { item.SetPropertyNull("MpsFlag"); return; }
                item.MpsFlag = (EnumPlanType)base._GetEnumValueFromDisplayValue(EnumDisplayType.EnumPlanType, value); 
			}
        }
        private string __detailDefVersionFlag
        {
            get
            {
                // Reading a null flag writes false into the item before it is displayed, so a read
                // can change the data.
                if (item.IsPropertyNull("DefVersionFlag"))
                { item.DefVersionFlag = false;}
                return base._GetDisplayValue(item.DefVersionFlag); 
            }
            set 
            { 
                // Empty text stores false, not null, so the flag is never left null after a set.
                if (value.Length == 0) { item.DefVersionFlag = false; return; }
                item.DefVersionFlag = base._GetBoolValue(value); 
            }
        }
        #endregion

        #region Archive Data LoadData
         protected override void _UnDo()
        {
            SelsaRo.U8.WELNOREN.DOSchema.MPS.ForecastVsDs forecast = null;
            // Reloads every version and clears the cache. If nothing comes back, the current list
            // is kept.
            forecast = MPSExecutor.BFForecastVersion_LoadAll(this);
            if (forecast != null)
            {
                __forecastVs = new SelsaRo.U8.MPS.BE.ForecastVersion(forecast);
                _irow = -1;
            }
        }
		protected override int _Save()
        {
           SelsaRo.U8.WELNOREN.DOSchema.MPS.ForecastVsDs forecast = (SelsaRo.U8.WELNOREN.DOSchema.MPS.ForecastVsDs)__forecastVs.DataObject;
            // Returns 0 when nothing changed. The structure check and packing run only when items
            // exist, so an emptied list is saved without them. The method returns 1 without
            // reading the save result.
            if (!forecast.HasChanges())  return 0;
            if (__forecastVs.ForecastVersionItems.Count > 0)
            {
                __forecastVs.CheckStructureIntegrity();
                __forecastVs.Pack();
            }
            MPSExecutor.BFForecastVersion_Save(forecast, this);
            return 1;
        }

       protected override void _Delete(int row)
        {
            IBusinessRowItemContainer detailEntry = null;
            detailEntry = __forecastVs.ForecastVersionItems;
            detailEntry.Remove(row);
            // Clears the cache because removing a row shifts the later indices.
            _irow = -1;
        }
        protected override DataSet _LoadData()
        {
            SelsaRo.U8.WELNOREN.DOSchema.MPS.ForecastVsDs forecast = null;
            DataSet modifyDataSet = null;
            try
            {
                _irow = -1;
                forecast = MPSExecutor.BFForecastVersion_LoadAll(this);
                if (forecast == null)
                {
                    forecast = new ForecastVsDs();
                    ForecastVsDs.ForecastVsRow frow = forecast.ForecastVs.NewForecastVsRow();
                    forecast.ForecastVs.AddForecastVsRow(frow);
                    // Adds a row and then clears the table, which leaves an empty table with its
                    // schema so the grid can bind.
                    forecast.Tables[0].Clear();
                }
                // Removing and re-adding the flag columns in the copy turns them into untyped
                // string columns and empties them. The loop then fills them from the matching
                // source row: MpsFlag 1 becomes "MPS", 2 becomes "MRP", and any other value stays
                // null.
                modifyDataSet = forecast.Copy();
                modifyDataSet.Tables[0].Columns.Remove("MpsFlag");
                modifyDataSet.Tables[0].Columns.Add("MpsFlag");
                modifyDataSet.Tables[0].Columns.Remove("DefVersionFlag");
                modifyDataSet.Tables[0].Columns.Add("DefVersionFlag");
                for (int i = 0; i < forecast.Tables[0].Rows.Count; i++)
                {
                    DataRow row = forecast.Tables[0].Rows[i];
                    DataRow modifyRow = modifyDataSet.Tables[0].Rows[i];
                    if (!row.IsNull("MpsFlag") && Convert.ToInt32(row["MpsFlag"])==1)
                    {
                        modifyRow["MpsFlag"] = "MPS";
                    }
                    else if (!row.IsNull("MpsFlag") && Convert.ToInt32(row["MpsFlag"]) == 2)
                    {
                        modifyRow["MpsFlag"] = "MRP";
                    }
                    bool defFlag = !row.IsNull("DefVersionFlag") && Convert.ToBoolean(row["DefVersionFlag"]);
                    modifyRow["DefVersionFlag"] = base._GetDisplayValue(defFlag);
                }
            }
            catch(UFNoDataException e)
            {
                 // On UFNoDataException, __forecastVs is set to wrap an empty data set before
                 // rethrowing, so later saves and deletes have an object to work on.
                 SelsaRo.U8.WELNOREN.DOSchema.MPS.ForecastVsDs dsDefault = new SelsaRo.U8.WELNOREN.DOSchema.MPS.ForecastVsDs();
                __forecastVs = new SelsaRo.U8.MPS.BE.ForecastVersion(dsDefault);
                throw e;
            }
            if (forecast != null)
            {
                __forecastVs = new SelsaRo.U8.MPS.BE.ForecastVersion(forecast);
                return modifyDataSet;
            }
            return null;
        }
        #endregion
    }
}
