/*
 * Runs the process named by this object's schema: Process hands the object to
 * BASExecutor.BFBasProcess_AccuLeadTimeProcess, and _ApplyProcessXmlSchema names the schema
 * "MP03001".
 */
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
namespace SelsaRo.U8.MPS.UIP
{
    public class MP03001 : DPProcess
    {
        /// <summary>
        /// 累计提前期重算
        /// </summary>
        public MP03001() : base("MPS") {

        }

        protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
            schemaName = "MP03001";
            return true;
        }

        public override void Process()
        {
            WELNOREN.BFDispatcher.BASExecutor.BFBasProcess_AccuLeadTimeProcess(this);
            return;
        }
    }
}
