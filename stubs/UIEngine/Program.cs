// Stand-in for the product's UI engine, the host that loads the manufacturing screens. It does the
// engine's part only: signs in through the sign-in stand-in (settings in UIEngine.exe.config),
// opens the program through its controller (UIPController, or the one the settings name for the
// program) and the default flow (DPFlowObject), runs the tasks on
// that screen one after the other, and prints each task's state, values and errors.
// Arguments: a program code, then tasks; a name=value argument is a value of the task before it,
// handed on in the type the task reads it (Typed); an array's items are separated by commas.
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.DP;

namespace UIEngine
{
    internal static partial class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: UIEngine <program code> <task> [name=value ...] [<task> [name=value ...] ...]");
                return 2;
            }
            // what the screens and the engine trace (a failure's whole exception) goes to UIEngine.log beside the engine
            Trace.AutoFlush = true;
            Trace.Listeners.Add(new TextWriterTraceListener(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UIEngine.log")));
            string program = args[0];
            string[] session = program.IndexOf('.') > 0 ? FlowSession(program) : null;
            string module = session != null ? session[0] : program.Length >= 2 ? program.Substring(0, 2) : program;
            clsLogin login = new clsLogin();
            if (!login.login(module))
            {
                Console.Error.WriteLine("sign-in failed: " + login.ErrDescript);
                return 1;
            }
            if (session != null) return RunFlow(args, login, session);
            ArrayList tasks = Tasks(args, 1);
            int failed = 0;
            using (UIPController controller = NewController(program))
            {
                Task open = new Task("ShowProgram");
                open["ModuleName"] = module;
                open["ProgramName"] = program;
                Print(open.ID, controller.Start(new DPFlowObject(), open));
                foreach (Task task in tasks)
                {
                    // a task the controller does not declare is a method of the screen, which the engine runs through GeneralTask
                    bool own = controller.GetType().GetMember(task.ID).Length > 0;
                    failed |= Run(task.ID, delegate { return controller.Execute(Typed(task, own ? null : controller.UIPInstance), own ? task.ID : "GeneralTask"); });
                }
            }
            return failed;
        }

        /// <summary>The values UIPController's own tasks read as other than text.</summary>
        private static readonly Hashtable ReadAs = new Hashtable { { "Row", typeof(int) }, { "IsOKClose", typeof(bool) },
            { "FieldList", typeof(string[]) }, { "TypeList", typeof(string[]) }, { "OrderList", typeof(string[]) } };

        /// <summary>
        /// The task with its values in the types the task reads: a method of the screen takes them in
        /// the order of its parameters, the controller's own tasks by name (ReadAs); the rest stay text.
        /// </summary>
        private static Task Typed(Task task, object screen)
        {
            MethodInfo method = screen == null ? null : screen.GetType().GetMethod(task.ID);
            ParameterInfo[] parameters = method == null ? new ParameterInfo[0] : method.GetParameters();
            for (int i = 0; i < task.Count; i++)
            {
                string name = task.GetName(i);
                Type type = screen != null ? (i < parameters.Length ? parameters[i].ParameterType : typeof(string)) : (Type)ReadAs[name] ?? typeof(string);
                task[name] = Value((string)task.GetItem(i), type);
            }
            return task;
        }

        private static object Value(string text, Type type)
        {
            if (!type.IsArray) return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            string[] items = text.Split(',');
            Array array = Array.CreateInstance(type.GetElementType(), items.Length);
            for (int i = 0; i < items.Length; i++) array.SetValue(Value(items[i], type.GetElementType()), i);
            return array;
        }

        /// <summary>
        /// Runs one task and prints its result. A task that throws is printed as a task in error (its
        /// message here, the whole exception in UIEngine.log) and the next task runs: 1 when it threw.
        /// </summary>
        private static int Run(string taskName, Func<TaskResult> task)
        {
            try
            {
                Print(taskName, task());
                return 0;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                Console.WriteLine("== " + taskName + ": " + TaskResultCode.Error);
                Console.WriteLine("error " + e.GetType().FullName + ": " + e.Message);
                return 1;
            }
        }

        /// <summary>The tasks from args[first] on: a name=value argument is a value of the task before it.</summary>
        private static ArrayList Tasks(string[] args, int first)
        {
            ArrayList tasks = new ArrayList();
            for (int i = first; i < args.Length; i++)
            {
                int eq = args[i].IndexOf('=');
                if (tasks.Count > 0 && eq > 0)
                    ((Task)tasks[tasks.Count - 1])[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
                else
                    tasks.Add(new Task(args[i]));
            }
            return tasks;
        }

        private static UIPController NewController(string program)
        {
            string type = ConfigurationManager.AppSettings["Controller." + program];
            return type == null ? new UIPController() : (UIPController)Activator.CreateInstance(Type.GetType(type, true));
        }

        private static void Print(string taskName, TaskResult result)
        {
            Console.WriteLine("== " + taskName + ": " + result.State);
            foreach (DictionaryEntry value in result)
            {
                Console.WriteLine(value.Key + " = " + Text(value.Value));
            }
            foreach (Error error in result.Errors)
            {
                Console.WriteLine("error " + error);
            }
        }

        private static string Text(object value)
        {
            if (value is Array && !(value is string))
            {
                ArrayList items = new ArrayList();
                foreach (object item in (Array)value) items.Add(Convert.ToString(item));
                return string.Join(", ", (string[])items.ToArray(typeof(string)));
            }
            return Convert.ToString(value);
        }
    }
}
