using System;
using System.Diagnostics;
using System.IO;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.DP;

namespace MPSUI.Tests
{
    /// <summary>
    /// The planning screens as the UI engine opens them: signed in (account 001 on this machine, 2024), a program opened by
    /// code through UIPController and the default flow, then its tasks with their values. No SQL Server runs here.
    /// </summary>
    internal sealed class Screen
    {
        public const string AccountDatabase = "UFDATA_001_2024 on localhost";
        private static bool __signedIn;

        public readonly UIPController Controller = new UIPController();
        public readonly TaskResult Opened;

        public Screen(string program)
        {
            if (!__signedIn)
            {
                clsLogin login = new clsLogin();
                login.login("MP", "demo", "", "localhost", "2024-02-01", "001", "");
                Cryptography.LoginInfo = login.GetLoginInfo();
                Cryptography.m_userToken = login.userToken;
                __signedIn = true;
            }
            Task open = new Task("ShowProgram");
            open["ModuleName"] = program.Substring(0, 2);
            open["ProgramName"] = program;
            Opened = Controller.Start(new DPFlowObject(), open);
        }

        /// <summary>Runs a task; values come in name, value pairs.</summary>
        public TaskResult Run(string taskId, params object[] values)
        {
            Task task = new Task(taskId);
            for (int i = 0; i + 1 < values.Length; i += 2)
            {
                task[(string)values[i]] = values[i + 1];
            }
            return Controller.Execute(task, taskId);
        }

        public static string Errors(TaskResult result)
        {
            return string.Join(" ", result.Errors.ToArray());
        }

        /// <summary>What the screens trace while the action runs (a screen that fails to open traces its whole exception).</summary>
        public static string Traced(Action action)
        {
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                action();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            return log.ToString();
        }
    }
}
