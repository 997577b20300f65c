namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>
    /// The output of a task: named values, the state the screen moves to (a [Task] method's
    /// return value, see TaskResultCode) and the errors to show.
    /// </summary>
    public class TaskResult : NamedValue
    {
        private string state;
        private readonly List errors = new List();

        public TaskResult()
        {
        }

        public TaskResult(string state)
        {
            this.state = state;
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>Errors in the order they were added.</summary>
        public List Errors
        {
            get { return errors; }
        }

        /// <summary>Adds an error entry such as "Title" or "Message" for the screen.</summary>
        public void AddError(string name, object message)
        {
            errors.Add(new Error(name, message));
        }

        public override void Clear()
        {
            base.Clear();
            errors.Clear();
        }
    }
}
