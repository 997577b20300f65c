namespace SelsaRo.U8.DBArchiver.Core.Ouput
{
    public delegate void OutputHandler(object sender, string message);

    /// <summary>Hands the messages of the running task on to the outputs registered (the shell's log window).</summary>
    public class OutputDispatcher
    {
        public event OutputHandler Output;

        public void SendMessage(object sender, string message)
        {
            OutputHandler output = Output;
            if (output != null) output(sender, message);
        }
    }
}
