namespace SelsaRo.U8.Framework.DateTimePicker
{
    /// <summary>
    /// The framework's date picker: the WinForms date picker, as the dialogs lay it out.
    /// </summary>
    public class DateTimePicker : System.Windows.Forms.DateTimePicker
    {
    }
}
