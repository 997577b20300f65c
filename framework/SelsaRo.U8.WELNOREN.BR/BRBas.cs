using System;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.BR
{
    /// <summary>Rules on the dates of the basic archives and documents.</summary>
    public sealed class BRBas
    {
        public const int ErrorNo_DateRange = -1019906;
        public const int ErrorNo_MoDateRange = -1013011;

        private BRBas() { }

        /// <summary>An effective range may not end before it begins.</summary>
        public static void CheckDateRange(DateTime begin, DateTime end)
        {
            if (end.Date < begin.Date)
                throw new CheckException(ErrorNo_DateRange, null, CResource.CreateResource("U8.BAS.1019906", new object[] { begin, end }));
        }

        /// <summary>An order may not be due before it starts.</summary>
        public static void CheckMoDateRange(DateTime startDate, DateTime dueDate)
        {
            if (dueDate.Date < startDate.Date)
                throw new CheckException(ErrorNo_MoDateRange, null, CResource.CreateResource("U8.MOM.1013011", new object[] { startDate, dueDate }));
        }
    }
}
