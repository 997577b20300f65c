using System;
using System.Reflection;
using SelsaRo.U8.Framework.Log;

namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>
    /// Base of the screen controllers. Start initializes a controller from a flow; Execute runs
    /// the method marked [Task(name)] for a task and returns its TaskResult, whose State is the
    /// string the method returned. OnNotify pushes a result to the screen outside a task call.
    /// </summary>
    public class ControllerBase : IDisposable
    {
        /// <summary>The state of a task that went through (TaskResultCode.OK).</summary>
        protected const string OK = TaskResultCode.OK;

        /// <summary>The task being run.</summary>
        protected Task task;

        /// <summary>The result of the task being run.</summary>
        protected TaskResult taskResult = new TaskResult();

        private U8Log log;

        /// <summary>Raised by OnNotify: the screen subscribes to get results pushed to it.</summary>
        public event Action<TaskResult> Notified;

        public Task Task
        {
            get { return task; }
        }

        public TaskResult TaskResult
        {
            get { return taskResult; }
        }

        private readonly NamedValue state = new NamedValue();

        /// <summary>Values the controller keeps for the screen between its tasks.</summary>
        public NamedValue State
        {
            get { return state; }
        }

        protected U8Log Log
        {
            get
            {
                if (log == null)
                {
                    log = new U8Log(GetType().FullName);
                }
                return log;
            }
        }

        /// <summary>
        /// Starts the controller: the flow turns the opening task into the first result, which
        /// Initialize completes. When the flow's state names one of this controller's tasks, that
        /// task is run next and its result is returned.
        /// </summary>
        public TaskResult Start(IFlow flow, Task aTask)
        {
            task = aTask;
            TaskResult result = flow.Start(aTask);
            string state = result.State;
            taskResult = result;
            Initialize(result);
            if (state != null && FindTask(state) != null)
            {
                return Execute(aTask, state);
            }
            return result;
        }

        protected virtual void Initialize(TaskResult result)
        {
        }

        /// <summary>Runs the [Task(aParam)] method of this controller for aTask.</summary>
        public virtual TaskResult Execute(Task aTask, string aParam)
        {
            MethodInfo method = FindTask(aParam);
            if (method == null)
            {
                throw new ArgumentException("No task '" + aParam + "' in " + GetType().FullName, "aParam");
            }
            task = aTask;
            taskResult = new TaskResult();
            object state;
            try
            {
                state = method.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                if (e.InnerException != null)
                {
                    throw e.InnerException;
                }
                throw;
            }
            if (state is string)
            {
                taskResult.State = (string)state;
            }
            return taskResult;
        }

        private MethodInfo FindTask(string name)
        {
            for (Type t = GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    foreach (TaskAttribute a in m.GetCustomAttributes(typeof(TaskAttribute), false))
                    {
                        if (a.Name == name && m.GetParameters().Length == 0)
                        {
                            return m;
                        }
                    }
                }
            }
            return null;
        }

        protected virtual void OnNotify(TaskResult result)
        {
            Action<TaskResult> handler = Notified;
            if (handler != null)
            {
                handler(result);
            }
        }

        public void Dispose() { Dispose(true); }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
