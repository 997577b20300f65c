namespace SelsaRo.U8.DBArchiver.Core.ViewBase
{
    /// <summary>How the rows a task is about to archive are shown for confirmation: the columns, in order.</summary>
    public class ViewBase
    {
        /// <summary>The columns shown; null shows every column.</summary>
        public virtual string[] Columns
        {
            get { return null; }
        }
    }
}
