/*
 * Runs as a scheduled task that cleans expired EAI logs. Init reads the policy from the
 * eaiLogClearPolicy child of the configuration node and turns it into three integer fields.
 * Execute then creates an EAILog.clsLog object and calls its ClearExpiresLog through late binding
 * with those fields. Init must run before Execute, since it sets both the logger and the policy.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Xml;
using UFIDA.U8.IF.QuartzScheduler;

namespace EAILogGarbagesCleaner
{
    public class EAILogGarbagesCleaner : ITaskExecutor
    {
        /// <summary>
        /// Assigned only in Init; Execute throws a NullReferenceException if Init never ran.
        /// </summary>
        private ILogHelper _logger;
        /// <summary>
        /// 时间单位：0天、1周、2月
        /// </summary>
        private int _iTimeUnit;
        /// <summary>
        /// 间隔数值
        /// </summary>
        private int _iInterval;
        /// <summary>
        /// 清理方式：0全部、1正常
        /// </summary>
        private int _iRule = 1;

        public void Init(XmlNode executorConfigurationNode, ILogHelper logger)
        {
            _logger = logger;
            _logger.WriteWarning(string.Format("EAILogGarbagesCleaner Init:{0}", executorConfigurationNode.OuterXml));
            // A missing policy node, a missing interval attribute or a non-integer value throws
            // here and aborts Init; no range check is made.
            _iInterval = int.Parse(executorConfigurationNode.SelectSingleNode("eaiLogClearPolicy").Attributes["interval"].Value);
            var timeUnit = executorConfigurationNode.SelectSingleNode("eaiLogClearPolicy").Attributes["timeUnit"].Value;
            // Matching ignores case, and any other unit, such as "year", falls back to 0 (days).
            if (timeUnit.ToLower() == "day")
                _iTimeUnit = 0;
            else if (timeUnit.ToLower() == "week")
                _iTimeUnit = 1;
            else if (timeUnit.ToLower() == "month")
                _iTimeUnit = 2;
            else
                _iTimeUnit = 0;
            // The rule attribute is optional: a missing or empty value, or anything other than
            // "all" in any case, gives 1.
            var ruleNode = executorConfigurationNode.SelectSingleNode("eaiLogClearPolicy").Attributes["rule"];
            if (ruleNode == null)
            {
                _iRule = 1;
                return;
            }
            var rule = ruleNode.Value;
            if (string.IsNullOrEmpty(rule))
                _iRule = 1;
            else if (rule.ToLower() == "all")
                _iRule = 0;
            else
                _iRule = 1;
        }

        public bool Execute(ref string msg)
        {
            _logger.WriteWarning("Begin Execute EAILogGarbagesCleaner...");
            Type LogType;
            // Passing true makes an unregistered ProgID throw instead of returning null.
            try { LogType = Type.GetTypeFromProgID("EAILog.clsLog", true); }
            catch (NotImplementedException) { LogType = Microsoft.VisualBasic.Interaction.CreateObject("EAILog.clsLog").GetType(); }   // Mono has no COM: its CreateObject makes the class in the program's folder that carries the ProgID
            object oLog = Activator.CreateInstance(LogType);
            // Arguments are positional; for example interval="3" timeUnit="Week" rule="ALL" passes
            // 3, 1, 0.
            LogType.InvokeMember("ClearExpiresLog", BindingFlags.InvokeMethod, null, oLog, new object[]{ _iInterval, _iTimeUnit, _iRule }, CultureInfo.CurrentCulture);
            // Dropping the reference and forcing a collection lets the instance be reclaimed
            // straight after the call.
            oLog = null;
            GC.Collect();
            _logger.WriteWarning("End Execute EAILogGarbagesCleaner.");
            // Success is reported whenever no exception escaped, and msg is left untouched.
            return true;
        }
    }
}
