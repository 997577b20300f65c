namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>The states a [Task] method returns; Execute puts the returned one in TaskResult.State.</summary>
    public static class TaskResultCode
    {
        public const string OK = "OK";
        public const string Error = "Error";
        public const string Warning = "Warning";
        public const string Information = "Information";
        public const string NoData = "NoData";
    }
}
