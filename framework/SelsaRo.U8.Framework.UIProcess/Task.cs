namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>The input of a task: its id and the values the screen hands to the controller.</summary>
    public class Task : NamedValue
    {
        private string id;

        public Task()
        {
        }

        public Task(string id)
        {
            this.id = id;
        }

        /// <summary>The task name; ControllerBase.Execute runs the [Task] method of this name.</summary>
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
    }
}
