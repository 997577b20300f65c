/*
 * Concrete detail query class that takes all loading and XML building from
 * Schedule_DetailOrderQuery.
 */
using SelsaRo.U8.MPS.UIP.ScheduleQuery;

namespace SelsaRo.U8.MPS.UIP {
    public class MP04002_Detail : Schedule_DetailOrderQuery {
		public MP04002_Detail() { }
	}
}
