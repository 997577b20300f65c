/*
 * Calendar lookups by code that build their result by hand. Each method unwraps the parameter and
 * makes a BOCalendar through __NewBO. It puts the business object's answer into a new
 * ServiceReturn's Datas.DataObject and returns what _WrapObject makes of it with the same
 * parameter.
 */
using System;
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>The work calendar facade: "Code" names the calendar, "sDate" and "eDate" the days to load.</summary>
    public partial class BFCalendar : BFBasObject
    {
        /// <summary>
        /// Does what _NewBO does but without the unwrap, which is why each caller calls
        /// _UnWrapObject itself before reading Code.
        /// </summary>
        private BOCalendar __NewBO()
        {
            BOCalendar bo = new BOCalendar();
            UserContextHelper.TransUserContext(this, bo);
            return bo;
        }

        public IServiceReturn GetCalendarIdByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = __NewBO().GetCalendarIdByCode((string)param["Code"]);
            return _WrapObject(param, serviceReturn);
        }

        public IServiceReturn GetCalendarDescription(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = __NewBO().GetCalendarDescription((string)param["Code"]);
            return _WrapObject(param, serviceReturn);
        }

        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn serviceReturn = new ServiceReturn();
            // sDate and eDate are lower case here, as in LoadById, and must be boxed DateTime
            // values.
            serviceReturn.Datas.DataObject = __NewBO().LoadByCode((string)param["Code"], (DateTime)param["sDate"], (DateTime)param["eDate"]);
            return _WrapObject(param, serviceReturn);
        }
    }
}
