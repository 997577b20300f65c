namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>
    /// A flow decides where a screen starts: from the task that opens it, Start gives the result
    /// (target module/program, state) that the controller is initialized with.
    /// </summary>
    public interface IFlow
    {
        TaskResult Start(Task task);

        void End();
    }
}
