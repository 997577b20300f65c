using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNORENCommon.DAC;

namespace SelsaRo.U8.WELNORENCommon.BF
{
    /// <summary>The dates and the site of the signed-in account, as its database gives them.</summary>
    public partial class BFSystem : BFObject
    {
        private DACSystem __NewDAC()
        {
            DACSystem dac = new DACSystem();
            UserContextHelper.TransUserContext(this, dac);
            return dac;
        }

        /// <summary>Waits the seconds asked ("Seconds") and says so.</summary>
        public IServiceReturn TestThreadSleeps(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int seconds = (int)param["Seconds"];
            System.Threading.Thread.Sleep(seconds * 1000);
            return _Return(param, "Slept " + seconds + " seconds.");
        }

        /// <summary>The business date of the account.</summary>
        public IServiceReturn GetSystemDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            return _Return(param, __NewDAC().GetSystemDate());
        }

        /// <summary>The earliest date the account allows.</summary>
        public IServiceReturn GetMinSystemDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            return _Return(param, __NewDAC().GetMinSystemDate());
        }

        /// <summary>The latest date the account allows.</summary>
        public IServiceReturn GetMaxSystemDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            return _Return(param, __NewDAC().GetMaxSystemDate());
        }

        /// <summary>The site code of the database.</summary>
        public IServiceReturn GetRemoteID(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            return _Return(param, __NewDAC().GetRemoteID());
        }
    }
}
