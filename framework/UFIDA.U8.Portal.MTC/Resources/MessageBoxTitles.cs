namespace UFIDA.U8.Portal.MTC.Resources
{
    /// <summary>
    /// The titles of the message center's message boxes.
    /// </summary>
    public class MessageBoxTitles
    {
        public static string Error
        {
            get { return Others.MessageBox_Title_Error; }
        }

        public static string Information
        {
            get { return Others.MessageBox_Title_Information; }
        }

        public static string Confirm
        {
            get { return Others.MessageBox_Title_Confirm; }
        }
    }
}
