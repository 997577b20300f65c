/*
 * Routes a workflow task to a target module and program and sets the UI state. Start reads
 * ModuleName and ProgramName from the task and maps the program name through fixed cases onto a
 * target module and program; unlisted names pass through unchanged. It then maps the task ID onto
 * a state name and appends the incoming names as GUIModuleName and GUIProgramName. The static
 * constructor registers debug and trace loggers once, depending on WELNORENLogManager flags, and
 * End only writes a trace line.
 */
using System;

using System.Diagnostics;


using SelsaRo.U8.Framework.UIProcess;


namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// 单据端流程处理的缺省类。
    /// 根据流程传入的模块名称与程序名称，确定目标模块、目标程序以及界面状态。
    /// </summary>
    public class DPFlowObject : IFlow
    {
        #region constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public DPFlowObject()
        {
            // Only traces construction. The class has no fields, so one instance can serve any
            // number of Start calls.
            Trace.WriteLine("DPFlowObject constructor");
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~DPFlowObject()
        {
            // Runs whenever the garbage collector finalizes the object, at no fixed time, and only
            // writes a trace line.
            Trace.WriteLine("DPFlowObject desconstructor");
        }

        static DPFlowObject()
        {
            // Runs once, before the first instance is created or a static member is used, so
            // loggers are registered at most once. Each flag is checked on its own, so both
            // catalogs, one of them, or neither may be registered.
            if (Log.WELNORENLogManager.DebugLogEnabled)
            {
                Log.WELNORENLoggerRegister.RegisterToDebugCatalog();
            }
            if (Log.WELNORENLogManager.TraceLogEnabled)
            {
                Log.WELNORENLoggerRegister.RegisterToTraceCatalog();
            }
        }
        #endregion

        #region IFlow 接口成员

        /// <summary>
        /// 流程启动处理：根据流程传过来的模块名称与程序名称，决定转向的模块与程序，并根据任务ID设置界面状态。
        /// </summary>
        /// <param name="task">流程的输入参数值，包括当前模块名称、当前程序名称等</param>
        /// <returns>流程的输出参数值，包括目标模块名称、目标程序名称与界面状态</returns>
        public TaskResult Start(Task task)
        {
            #region // try-catch

            //try log
            try
            {
                // Only this log line is guarded. The reads of task values below run outside the
                // try, so an error there does reach the caller.
                System.Diagnostics.Trace.WriteLine("BPFlowObject.Start Begin:IN Module[" + task["ModuleName"] + "];IN Program[" + task["ProgramName"] + "]", "INFO");
            }
            catch (Exception ex)
            {
                // 不对客户流程抛出异常。
                System.Diagnostics.Trace.WriteLine("BPFlowObject.Start Begin Error :" + ex.Message);
            }

            #endregion

            TaskResult tr = new TaskResult();
            // A value that is not a string makes the cast throw InvalidCastException. A null
            // program name matches no case and falls to default, which passes the nulls through.
            string strModuleName = (string)task["ModuleName"];
            string strProgramName = (string)task["ProgramName"];
            switch (strProgramName)
            {
                // The four BO01011 names move to module BO, with program DP01001 followed by
                // whatever comes after the first seven characters. "BO01011" gives "DP01001", and
                // "BO01011_CommonBom" gives "DP01001_CommonBom".
                case "BO01011":
                case "BO01011_CommonBom":
                case "BO01011_ComponentLoc":
                case "BO01011_ComponentSubstitute":
                    tr.Add("ModuleName", "BO");
                    tr.Add("ProgramName", "DP01001" + strProgramName.Substring(7));
                    break;
                // These MO programs keep their own name under module MO, as does MO04009 just
                // below.
                case "MO01004":
                case "MO01001":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", strProgramName);
                    break;
                case "MO04009":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", strProgramName);
                    break;

                #region 跳转到子件分配
                // Each allocation window and its MO03001 variant with the matching code suffix
                // open the same MO program. For example, "MO03001_MoAllocate_MO21" becomes
                // "MO02001_MoAllocate", and "..._MO32" becomes "MO03002_MoAllocate".
                case "MO02001_MoAllocate":
                case "MO03001_MoAllocate_MO21":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", "MO02001_MoAllocate");
                    break;
                case "MO03002_MoAllocate":
                case "MO03001_MoAllocate_MO32":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", "MO03002_MoAllocate");
                    break;
                case "MO02002_MoAllocate":
                case "MO03001_MoAllocate_MO22":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", "MO02002_MoAllocate");
                    break;
                case "MO03003_MoAllocate":
                case "MO03001_MoAllocate_MO33":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", "MO03003_MoAllocate");
                    break;
                #endregion

                #region 跳转到ATP明细表
                // All five ATP query entries share the single ATPQuery program in MO.
                case "MO02001_MoAllocate_ATPQuery":
                case "MO02002_MoAllocate_ATPQuery":
                case "MO03002_MoAllocate_ATPQuery":
                case "MO03003_MoAllocate_ATPQuery":
                case "MO03001_MoAllocate_ATPQuery":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", "ATPQuery");
                    break;
                #endregion

                #region 跳转到日志查询
                // Log entries from four allocation programs share LogQuery in MO. "MO03001_Log"
                // has no case here and falls to default.
                case "MO02001_Log":
                case "MO02002_Log":
                case "MO03002_Log":
                case "MO03003_Log":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", "LogQuery");
                    break;
                #endregion

                #region 跳转到子件表的分配窗口
                // Sub-part allocation splits in two. Names from MO02001, MO03002 and the MO21/MO32
                // variants go to MOrder_MoAllocate_SubPart, while those from MO02002, MO03003 and
                // MO22/MO33 go to RemOrder_MoAllocate_SubPart.
                case "MO02001_MoAllocate_SubPart":
                case "MO03002_MoAllocate_SubPart":
                case "MO03001_MoAllocate_MO21_SubPart":
                case "MO03001_MoAllocate_MO32_SubPart":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", "MOrder_MoAllocate_SubPart");
                    break;
                case "MO02002_MoAllocate_SubPart":
                case "MO03003_MoAllocate_SubPart":
                case "MO03001_MoAllocate_MO22_SubPart":
                case "MO03001_MoAllocate_MO33_SubPart":
                    tr.Add("ModuleName", "MO");
                    tr.Add("ProgramName", "RemOrder_MoAllocate_SubPart");
                    break;
                #endregion

                #region MP/MQ 跳转
                // MP01001 alone is routed to module BAS, keeping its own program name.
                case "MP01001":
                    tr.Add("ModuleName", "BAS");
                    tr.Add("ProgramName", strProgramName);
                    break;

                // These MP programs keep their name under module MP, whatever module the task came
                // from.
                case "MP01002":
                case "MP01003":
                case "MP01004":
                case "MP01006":
                case "MP01006_Entry":
                case "MP01007":
                case "MP02001":
                case "MP02002":
                case "MP02003":
                case "MP02004":
                case "MP03001":
                case "MP03002":
                case "MP03003":
                case "MP03004":
                case "MP03005":
                case "MP04002":
                case "MP04002_PlanProject":
                case "MP04002_Detail":
                case "MP04002_Detail_DemandSource":
                case "MP04002_Total":
                case "MP04002_Total_Detail":
                case "MP04003":
                case "MP04003_Detail":
                case "MP04003_Detail_DemandSource":
                case "MP04003_Total":
                case "MP04003_Total_Detail":
                case "MP04003_PlanProject":
                case "MP04008":
                case "MP04008_show":
                case "MP05004":
                case "MP04011":
                case "MP04011_Detail":
                case "MP04004":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", strProgramName);
                    break;
                // Only the prefix is rewritten: "MQ04007_SchPartQuery" becomes
                // "MP04005_SchPartQuery" in module MP.
                case "MQ04007_PlanProject":
                case "MQ04007_SchPartQuery":
                    string strTargetProgramName = strProgramName.Replace("MQ04007", "MP04005");
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", strTargetProgramName);
                    break;
                // The incoming module is kept and only the program changes to MP04004. MQ04009
                // below instead fixes both to MQ and MQ04004.
                case "MP04009":
                    tr.Add("ModuleName", strModuleName);
                    tr.Add("ProgramName", "MP04004");
                    break;
                case "MQ04009":
                    tr.Add("ModuleName", "MQ");
                    tr.Add("ProgramName", "MQ04004");
                    break;
                // MP06002 through MP06010 each open a view of MP04011 named by a suffix; for
                // example, MP06005 becomes MP04011_PUSupply.
                case "MP06002":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", "MP04011_OnHand");
                    break;
                case "MP06003":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", "MP04011_SODemand");
                    break;
                case "MP06004":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", "MP04011_RLDemand");
                    break;
                case "MP06005":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", "MP04011_PUSupply");
                    break;
                case "MP06006":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", "MP04011_SUBSupply");
                    break;
                case "MP06007":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", "MP04011_MOSupply");
                    break;
                case "MP06008":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", "MP04011_PlanSupply");
                    break;
                case "MP06009":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", "MP04011_Replace");
                    break;
                case "MP06010":
                    tr.Add("ModuleName", "MP");
                    tr.Add("ProgramName", "MP04011_FODemand");
                    break;
                #endregion

                #region FC 跳转
                // The FC programs here, including the FC02002 and FC02003 variants below, keep
                // their name under module FC.
                case "FC01002":
                case "FC01003":
                case "FC01004":
                case "FC01004_ResException":
                case "FC01005":
                case "FC01005_OperationInsp":
                case "FC01006":
                case "FC01006_Insp":
                case "FC01006_Res":
                case "FC01007":
                case "FC03007":
                case "FC03008":
                case "FC01006_CommonRouting":
                    tr.Add("ModuleName", "FC");
                    tr.Add("ProgramName", strProgramName);
                    break;

                case "FC02002_Insp":
                case "FC02002_Res":
                case "FC02002_Shift":
                    tr.Add("ModuleName", "FC");
                    tr.Add("ProgramName", strProgramName);
                    break;

                case "FC02003_Insp":
                case "FC02003_Res":
                case "FC02003_Shift":
                    tr.Add("ModuleName", "FC");
                    tr.Add("ProgramName", strProgramName);
                    break;

                // The two FC03006 shift entries open the shift views of FC02002 and FC02003
                // respectively.
                case "FC03006_FC22Shift":
                    tr.Add("ModuleName", "FC");
                    tr.Add("ProgramName", "FC02002_Shift");
                    break;

                case "FC03006_FC23Shift":
                    tr.Add("ModuleName", "FC");
                    tr.Add("ProgramName", "FC02003_Shift");
                    break;
                #endregion

                // An unlisted program keeps both incoming names, so a new route needs its own case
                // above.
                default:
                    tr.Add("ModuleName", strModuleName);
                    tr.Add("ProgramName", strProgramName);
                    break;
            }
            // The task ID picks the UI state. ShowList and ShowVoucherList both give VoucherList,
            // and an unlisted ID becomes the state unchanged; for example, "ShowVoucher" gives
            // "BillVoucher" while "Edit" stays "Edit".
            switch (task.ID)
            {
                case "ShowVoucher":
                    tr.State = "BillVoucher";
                    break;
                case "ShowList":
                    tr.State = "VoucherList";
                    break;
                case "ShowVoucherEntry":
                    tr.State = "VoucherEntry";
                    break;
                case "ShowProcess":
                    tr.State = "Process";
                    break;
                case "ShowQuery":
                    tr.State = "Query";
                    break;
                case "ShowGrid":
                    tr.State = "Grid";
                    break;
                case "ShowProgram":
                    tr.State = "Program";
                    break;
                case "ShowLinkVoucher":
                    tr.State = "LinkVoucher";
                    break;
                case "ShowLinkList":
                    tr.State = "LinkList";
                    break;
                case "ShowVoucherList":
                    tr.State = "VoucherList";
                    break;
                default:
                    tr.State = task.ID;
                    break;
            }
            try
            {
                // The outgoing values are read from tr, so this line reports the routing result;
                // like the opening log, a failure here cannot end Start.
                System.Diagnostics.Trace.WriteLine("BPFlowObject.Start End:OUT Module[" + tr["ModuleName"] + "];OUT Program[" + tr["ProgramName"]
                    + "];OUT State[" + tr.State + "]", "INFO");
            }
            catch (Exception ex)
            {
                // 不再抛出异常。
                System.Diagnostics.Trace.WriteLine("OUT BPFlowObject.Start Retuen Error : " + ex.Message);
            }
            // These are added after the target names, so the result carries both the target and
            // the original module and program. On the default route all four entries hold the same
            // pair.
            tr.Add("GUIModuleName", strModuleName);
            tr.Add("GUIProgramName", strProgramName);
            return tr;
        }

        /// <summary>
        /// 流程结束，仅记录日志
        /// </summary>
        public void End()
        {
            // End performs no cleanup and only writes a trace line.
            Trace.WriteLine("BPFlowObject.End。", "INFO");
        }

        #endregion
    }
}
