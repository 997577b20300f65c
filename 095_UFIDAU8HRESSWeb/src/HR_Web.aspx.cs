/// <summary>
/// A page holding a form and a NavBar control, with no code of its own.
/// </summary>
public class _HRWeb : System.Web.UI.Page {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected UFIDA.U8.HR.ESS.Web.NavBar NavBar1;

    protected void Page_Load(object sender, System.EventArgs e) {
    }
}
