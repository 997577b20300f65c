// Stand-in for the product's UI engine (continued): the screens of the process framework (export sales,
// import trade, CRM). The engine hands the module the session of its sign-in, a ProductContext whose
// calledContext carries the sign-in's user token and the module id, the way the module takes it (its
// start flow with the context under a task key, or its context holder's static property; settings
// "Session.<controller assembly>": module id|type, assembly|key or property), then starts the screen's
// controller with its flow and the first task, runs the next tasks through Execute and prints each result.
// Arguments: controller class, [flow class,] tasks; a name=value argument is a value of the task before it.
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.UIProcess;

namespace UIEngine
{
    internal static partial class Program
    {
        /// <summary>Session setting of the module whose controller the argument names (a full class name).</summary>
        private static string[] FlowSession(string controller)
        {
            return ConfigurationManager.AppSettings["Session." + FindType(controller).Assembly.GetName().Name].Split('|');
        }

        /// <summary>A class of this build by its full name; its assembly is named by one of its namespaces.</summary>
        private static Type FindType(string name)
        {
            for (string assembly = name; assembly.IndexOf('.') > 0; assembly = assembly.Substring(0, assembly.LastIndexOf('.')))
            {
                Type type = Type.GetType(name + ", " + assembly);
                if (type != null) return type;
            }
            throw new TypeLoadException("no class " + name);
        }

        private static int RunFlow(string[] args, clsLogin login, string[] session)
        {
            try
            {
                ProductContext context = new ProductContext();
                context.calledContext.token = login.userToken;
                context.calledContext.subId = session[0];
                Type taker = Type.GetType(session[1], true);
                if (typeof(IFlow).IsAssignableFrom(taker))
                {
                    Task start = new Task("Start");
                    start[session[2]] = context;
                    ((IFlow)Activator.CreateInstance(taker)).Start(start);
                }
                else
                    taker.GetProperty(session[2]).SetValue(null, context, null);

                IFlow flow = args.Length > 2 && args[1].IndexOf('.') > 0 ? (IFlow)Activator.CreateInstance(FindType(args[1])) : null;
                ArrayList tasks = Tasks(args, flow == null ? 1 : 2);
                int failed = 0;
                using (ControllerBase controller = (ControllerBase)Activator.CreateInstance(FindType(args[0])))
                {
                    foreach (Task task in tasks)
                        failed |= Run(task.ID, delegate { return flow != null && (object)task == tasks[0] ? controller.Start(flow, task) : controller.Execute(task, task.ID); });
                }
                return failed;
            }
            catch (Exception e)
            {
                // a session the module refuses: the message here, the whole exception in UIEngine.log
                Trace.WriteLine(e);
                Console.Error.WriteLine("error " + e.GetType().FullName + ": " + e.Message);
                return 1;
            }
        }
    }
}
