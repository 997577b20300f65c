/*
 * Hosts the message center as a view part. The constructor sets the localized title and creates
 * the action delegate and toolbar advisor before any control exists. CreatePartControl later
 * builds the MTCControl and passes the site's login object to the message handler factory, the
 * control and the delegate. Toolbar actions therefore depend on CreatePartControl having run.
 */
using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.MTC.Controls;
using System.Windows.Forms;
using UFIDA.U8.Portal.MTC.Dialogs;
using UFIDA.U8.Portal.MTC.MessageHandlers;
using UFIDA.U8.Portal.MTC.Common;
namespace UFIDA.U8.Portal.MTC.Viewers
{
    public class MTCView : ViewPart
    {
        /// <summary>
        /// This is the default id used by the parameterless constructor.
        /// </summary>
        public const string MTCViewID = "MTCViewID.Message Center";

        MTCControl _mtcControl = null;

        private MTCActionDelegate _mtcActionDelegate = null;

        #region Construct

        public MTCView()
            : this(MTCViewID)
        { }
        public MTCView(string id)
            : base(id)
        {
            MulitLangResourceHelper helper = new MulitLangResourceHelper(
                     "UFIDA.U8.Portal.MTC.Resources.Others", this.GetType().Assembly);
            this.Text = helper.GetString("MTC.Title");

            _mtcActionDelegate = new MTCActionDelegate();
            this.ToolBarAdvisor = new MTCActionBarAdvisor(_mtcActionDelegate);
            LogWriter.WriteLog(string.Format("Construct MTCView , Text:'{0}'!",this.Text));
        }
        #endregion

        public override Control CreatePartControl()
        {
            LogWriter.WriteLog("CreatePartControl Begin....");
            // The factory receives the login before the control is created and initialized.
            MessageHandlerFactory.Instance.Login = this.site.Advisor.Login.LoginObject;

            this._mtcControl = new MTCControl();
            this._mtcControl.IsDesignTime = this.AtDesigntime;
            LogWriter.WriteLog("new MTCControl");
 
            _mtcControl.Login = site.Advisor.Login.LoginObject;
            _mtcControl.ViewPart = this;
            LogWriter.WriteLog("InitChildControl");

            // Login and ViewPart are assigned before InitChildControl runs.
            _mtcControl.InitChildControl();
 
            _mtcActionDelegate.Login = site.Advisor.Login.LoginObject;
            // Connects the delegate to this control so that toolbar actions act on it.
            _mtcActionDelegate.MTCControl = _mtcControl;

            LogWriter.WriteLog("CreatePartControl End!");
            LogWriter.WriteLog("");
            return this._mtcControl;
        }

        public override bool Focus()
        {
            // Uses the control built in CreatePartControl.
            return _mtcControl.Focus();
        }

        public override void Initialize()
        {
            base.Initialize();
            DBG.DbgTrace("MTCView  Initialize!");
        }
    }
}
