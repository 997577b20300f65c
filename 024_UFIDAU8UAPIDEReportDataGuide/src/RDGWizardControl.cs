/*
 * Runs the report data wizard, a Crownwood WizardControl whose pages each host one user control
 * and share one RDGContext exposed through Context. The constructor creates the context, sets the
 * captions, builds the pages and disables Finish. When Next is pressed while the welcome page is
 * visible, Context.BeUpdate and Context.QueryType reshape the page list. The update layout keeps
 * the business object and function pages, and the new layout drops them; in both, the entity page
 * stays only for ER queries. On every page change, Finish is enabled only on the query page, and
 * that page shows the one query control that matches the context's query setting type.
 */
using System.ComponentModel;
using Crownwood.DotNetMagic.Controls;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using WizardPage = Crownwood.DotNetMagic.Controls.WizardPage;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
    public class RDGWizardControl : WizardControl
    {
        private IContainer components = null;
        /// <summary>
        /// Shared state for every page; it is assigned only in the constructor, so hosted controls
        /// reach the same instance through Context.
        /// </summary>
        private RDGContext _context;

        private WizardPage wpSelFunc;
        private SelFuncCtrl selFuncCtrl1;

        /// <summary>
        /// Internal rather than private because SelFuncCtrl inserts and removes this page when the
        /// chosen function's query type changes.
        /// </summary>
        internal WizardPage wpSelEntity;
        private SelEntities selEntityCtrl;
        private WizardPage wpWelcom;
        private WelcomeCtrl welcomeCtrl1;
        private WizardPage wpSelBo;
        private SelBOCtrl selBOCtrl1;
        /// <summary>
        /// Configured in InitWizardPages but not added to WizardPages there; SetUpdatePages only
        /// ever removes it.
        /// </summary>
        private WizardPage wpSetBOBaseInfo;
        private SetBoBaseInfoCtrl setBoBaseInfoCtrl1;

        /// <summary>
        /// Hosts three query controls at once; OnSelectionChanged shows one of them and hides the
        /// other two.
        /// </summary>
        private WizardPage wpQuery;
        private RDGERQueryCtrl erQueryCtrl;
        private RDGSqlQueryCtrl sqlQueryCtrl;
        private RDGCustomQueryCtrl custQueryCtrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the button captions, size and title; the pages themselves are built by
        /// InitWizardPages.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonBackText = "< 上一步";
            this.ButtonCancelText = "取消";
            this.ButtonFinishText = "完成";
            this.ButtonHelpText = "帮助";
            this.ButtonNextText = "下一步 >";
            this.ButtonUpdateText = "";
            this.Name = "RDGWizardControl";
            this.Picture = null;
            this.Size = new System.Drawing.Size(477, 364);
            this.Title = "U8报表数据向导";

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hidden from the designer property grid, and read-only, so every page works on the one
        /// context created here.
        /// </summary>
        [Browsable(false)]
        public RDGContext Context
        {
            get
            {
                return _context;
            }
        }

        public RDGWizardControl()
            : base()
        {
            // Created before the pages are built so it is ready before any hosted control asks for
            // it.
            _context = new RDGContext();

            this.InitializeComponent();
            this.InitWizardPages();
            // Finish starts disabled; OnSelectionChanged turns it on only when the query page is
            // current.
            this.EnableFinishButton = Crownwood.DotNetMagic.Controls.Status.No;
        }


        /// <summary>
        /// Creates every page and its user control, then configures each one; every user control is
        /// docked Fill inside its page.
        /// </summary>
        private void InitWizardPages()
        {
            this.wpQuery = new WizardPage();
            this.erQueryCtrl = new UFIDA.U8.UAP.IDE.ReportDataGuide.RDGERQueryCtrl();
            this.sqlQueryCtrl = new UFIDA.U8.UAP.IDE.ReportDataGuide.RDGSqlQueryCtrl();
            this.custQueryCtrl = new UFIDA.U8.UAP.IDE.ReportDataGuide.RDGCustomQueryCtrl();

            this.wpSelFunc = new WizardPage();
            this.selFuncCtrl1 = new SelFuncCtrl();

            this.wpWelcom = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.welcomeCtrl1 = new WelcomeCtrl();

            this.wpSelBo = new WizardPage();
            this.selBOCtrl1 = new SelBOCtrl();

            this.wpSelEntity = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.selEntityCtrl = new SelEntities();

            this.wpSetBOBaseInfo = new WizardPage();
            this.setBoBaseInfoCtrl1 = new SetBoBaseInfoCtrl();

            // Initial order is welcome, business object, function, entity, query; OnNextClick on
            // the welcome page later removes or reinserts pages. The base info page is left out of
            // this list.
            this.WizardPages.AddRange(new  WizardPage[] { this.wpWelcom, this.wpSelBo, this.wpSelFunc, this.wpSelEntity, this.wpQuery });
          

            // 
            // wpWelcom
            // 
            this.wpWelcom.CaptionTitle = "选择操作方式";
            this.wpWelcom.Controls.Add(this.welcomeCtrl1);
            this.wpWelcom.FullPage = false;
            this.wpWelcom.Location = new System.Drawing.Point(0, 0);
            this.wpWelcom.Name = "wpWelcom";
            this.wpWelcom.Selected = false;
            this.wpWelcom.Size = new System.Drawing.Size(552, 252);
            this.wpWelcom.SubTitle = "查看或者修改现有数据源";
            this.wpWelcom.TabIndex = 5;
            this.wpWelcom.Title = "操作选项";
            // 
            // welcomeCtrl1
            // 
            this.welcomeCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welcomeCtrl1.Location = new System.Drawing.Point(0, 0);
            this.welcomeCtrl1.Name = "welcomeCtrl1";
            this.welcomeCtrl1.Size = new System.Drawing.Size(552, 252);
            this.welcomeCtrl1.TabIndex = 0;
            // 
            // wpSelBo
            // 
            this.wpSelBo.CaptionTitle = "选择业务对象";
            this.wpSelBo.Controls.Add(this.selBOCtrl1);
            this.wpSelBo.FullPage = false;
            this.wpSelBo.Location = new System.Drawing.Point(0, 0);
            this.wpSelBo.Name = "wpSelBo";
            this.wpSelBo.Selected = false;
            this.wpSelBo.Size = new System.Drawing.Size(552, 252);
            this.wpSelBo.SubTitle = "选择现有的数据源...";
            this.wpSelBo.TabIndex = 6;
            //
            // selBOCtrl1
            // 
            this.selBOCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selBOCtrl1.Location = new System.Drawing.Point(0, 0);
            this.selBOCtrl1.Name = "selBOCtrl1";
            this.selBOCtrl1.Size = new System.Drawing.Size(552, 252);
            this.selBOCtrl1.TabIndex = 0;

            // 
            // wpSelEntity
            // 
            this.wpSelEntity.CaptionTitle = "选择实体";
            this.wpSelEntity.Controls.Add(this.selEntityCtrl);
            this.wpSelEntity.FullPage = false;
            this.wpSelEntity.Location = new System.Drawing.Point(0, 0);
            this.wpSelEntity.Name = "wpSelEntity";
            this.wpSelEntity.Selected = false;
            this.wpSelEntity.Size = new System.Drawing.Size(552, 252);
            this.wpSelEntity.SubTitle = "选择当前查询需要的实体信息";
            this.wpSelEntity.TabIndex = 3;
            // 
            // selEntityCtrl
            // 
            this.selEntityCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selEntityCtrl.Location = new System.Drawing.Point(0, 0);
            this.selEntityCtrl.Name = "selEntityCtrl";
            this.selEntityCtrl.Size = new System.Drawing.Size(552, 252);
            this.selEntityCtrl.TabIndex = 0;

            //
            //wpSetBOBaseInfo
            //
            this.wpSetBOBaseInfo.CaptionTitle = "设置基础信息";
            this.wpSetBOBaseInfo.Controls.Add(this.setBoBaseInfoCtrl1);
            this.wpSetBOBaseInfo.FullPage = false;
            this.wpSetBOBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.wpSetBOBaseInfo.Name = "wpSetBOBaseInfo";
            this.wpSetBOBaseInfo.Selected = false;
            this.wpSetBOBaseInfo.Size = new System.Drawing.Size(552, 252);
            this.wpSetBOBaseInfo.SubTitle = "设置业务对象、功能名称，选择核心实体！";
            this.wpSetBOBaseInfo.TabIndex = 7;

            this.setBoBaseInfoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setBoBaseInfoCtrl1.Location = new System.Drawing.Point(0, 0);
            this.setBoBaseInfoCtrl1.Name = "setBoBaseInfoCtrl1";
            this.setBoBaseInfoCtrl1.Size = new System.Drawing.Size(552, 252);
            this.setBoBaseInfoCtrl1.TabIndex = 0;

            //
            // wpSelFunc
            // 
            this.wpSelFunc.CaptionTitle = "选择功能";
            this.wpSelFunc.Controls.Add(this.selFuncCtrl1);
            this.wpSelFunc.FullPage = false;
            this.wpSelFunc.Location = new System.Drawing.Point(0, 0);
            this.wpSelFunc.Name = "wpSelFunc";
            this.wpSelFunc.Size = new System.Drawing.Size(424, 264);
            this.wpSelFunc.SubTitle = "一个业务对象中可能包含多个功能，请选择当前报表数据所使用的功能！";
            this.wpSelFunc.TabIndex = 3;
            this.wpSelFunc.Title = "选择功能";
            // 
            // wpQuery
            // 
            this.wpQuery.FullPage = false;
            this.wpQuery.Location = new System.Drawing.Point(0, 0);
            this.wpQuery.Name = "wpQuery";
            this.wpQuery.Size = new System.Drawing.Size(424, 264);
            this.wpQuery.SubTitle = "配置查询信息！";
            this.wpQuery.TabIndex = 3;
            // All three controls are docked Fill on the same page, so their Visible flags alone
            // decide which one the user sees.
            this.wpQuery.Controls.Add(this.erQueryCtrl);
            this.wpQuery.Controls.Add(this.sqlQueryCtrl);
            this.wpQuery.Controls.Add(this.custQueryCtrl);
            // 
            // erQueryCtrl
            // 
            this.erQueryCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.erQueryCtrl.Location = new System.Drawing.Point(0, 0);
            this.erQueryCtrl.Name = "erQueryCtrl";
            this.erQueryCtrl.Size = new System.Drawing.Size(424, 264);
            this.erQueryCtrl.TabIndex = 0;
            // 
            // sqlQueryCtrl
            // 
            this.sqlQueryCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlQueryCtrl.Location = new System.Drawing.Point(0, 0);
            this.sqlQueryCtrl.Name = "sqlQueryCtrl";
            this.sqlQueryCtrl.Size = new System.Drawing.Size(424, 264);
            this.sqlQueryCtrl.TabIndex = 0;
            // 
            // custQueryCtrl
            // 
            this.custQueryCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.custQueryCtrl.Location = new System.Drawing.Point(0, 0);
            this.custQueryCtrl.Name = "custQueryCtrl";
            this.custQueryCtrl.Size = new System.Drawing.Size(424, 264);
            this.custQueryCtrl.TabIndex = 0;

            // 
            // selFuncCtrl1
            // 
            this.selFuncCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selFuncCtrl1.Location = new System.Drawing.Point(0, 0);
            this.selFuncCtrl1.Name = "selFuncCtrl1";
            this.selFuncCtrl1.Size = new System.Drawing.Size(424, 264);
            this.selFuncCtrl1.TabIndex = 0;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Closes the hosting form with DialogResult.Cancel so the form's caller sees the wizard
        /// was cancelled.
        /// </summary>
        protected override void OnCancelClick(System.EventArgs e)
        {
            base.OnCancelClick(e);
            this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ParentForm.Close();
        }

        /// <summary>
        /// The page layout is decided only while the welcome page is visible; Next on any later
        /// page leaves WizardPages unchanged.
        /// </summary>
        protected override void OnNextClick(System.ComponentModel.CancelEventArgs e)
        {
            base.OnNextClick(e);
            if (this.wpWelcom.Visible == true)
            {
                if (this.Context.BeUpdate)
                {
                    SetUpdatePages();
                }
                else
                {
                    SetNewPages();
                }
            }
        }

        /// <summary>
        /// Keeps the Finish button and the query page contents in step with the page that has just
        /// become current.
        /// </summary>
        protected override void OnSelectionChanged(System.EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (this.wpQuery.Visible == true)
            {
                // Finish follows AllowEdit on the query page even when no query setting exists.
                this.FinishButton.Enabled = this.Context.AllowEdit;
                QuerySetting qs = this.Context.GetQuerySetting();
                // With no setting, the three controls keep whatever visibility they had from an
                // earlier visit.
                if (qs == null)
                {
                    return;
                }
                if (qs is ERQuerySetting)
                {
                    this.erQueryCtrl.Visible = true;
                    this.sqlQueryCtrl.Visible = false;
                    this.custQueryCtrl.Visible = false;
                    this.wpQuery.CaptionTitle = "实体关系查询设置";
                }
                else if (qs is SQLQuerySetting)
                {
                    this.erQueryCtrl.Visible = false;
                    this.custQueryCtrl.Visible = false;
                    this.sqlQueryCtrl.Visible = true;
                    this.wpQuery.CaptionTitle = "SQL查询设置";
                }
                else
                {
                    // Any setting that is neither ER nor SQL lands here, so the custom control is
                    // the fallback for all other setting types.
                    this.erQueryCtrl.Visible = false;
                    this.sqlQueryCtrl.Visible = false;
                    this.custQueryCtrl.Visible = true;
                    this.wpQuery.CaptionTitle = "自定义查询设置";
                }
            }
            else
            {
                // Every other page disables Finish, so the wizard can finish only from the query
                // page.
                this.FinishButton.Enabled = false;
            }
       }

        /// <summary>
        /// Builds the update layout: welcome, then the business object and function pages, then the
        /// entity page for ER queries only, then query. The base info page is removed if present.
        /// Each insert and remove first checks Contains, so calling this again with the same
        /// context changes nothing.
        /// </summary>
        private void SetUpdatePages()
        {
            if (this.WizardPages.Contains(this.wpSelEntity) && this.Context.QueryType != QueryTypeEnum.ERQuery)
            {
                this.WizardPages.Remove(this.wpSelEntity);
            }
            if (this.WizardPages.Contains(this.wpSetBOBaseInfo))
            {
                this.WizardPages.Remove(this.wpSetBOBaseInfo);
            }
            // Index 0 is the welcome page, so missing pages are inserted from index 1, and the
            // index advances only when a page is actually inserted. Example: with both pages
            // missing, business object goes to 1 and function to 2.
            int selPageIndex = 1;
            if (!this.WizardPages.Contains(this.wpSelBo))
            {
                this.WizardPages.Insert(selPageIndex++, this.wpSelBo);
            }
            if (!this.WizardPages.Contains(this.wpSelFunc))
            {
                this.WizardPages.Insert(selPageIndex++, this.wpSelFunc);
            }
            // The entity page goes right after the function page, wherever that page now sits.
            if (!this.WizardPages.Contains(this.wpSelEntity) && this.Context.QueryType == QueryTypeEnum.ERQuery)
            {
                // The removal at the top has already run, so for a non-ER query the entity page is
                // gone and this branch is skipped.
                selPageIndex = this.WizardPages.IndexOf(this.wpSelFunc) + 1;
                this.WizardPages.Insert(selPageIndex, this.wpSelEntity);
            }
        }

        /// <summary>
        /// Builds the new-source layout: the business object and function pages are dropped,
        /// leaving welcome, the entity page for ER queries, and query.
        /// </summary>
        private void SetNewPages()
        {
            if (this.WizardPages.Contains(this.wpSelBo))
            {
                this.WizardPages.Remove(this.wpSelBo);
            }
            if (this.WizardPages.Contains(this.wpSelFunc))
            {
                this.WizardPages.Remove(this.wpSelFunc);
            }
            // For ER queries the entity page is kept; if it is missing, it is reinserted below at
            // index 1, right after welcome.
            if (this.Context.QueryType != QueryTypeEnum.ERQuery && this.WizardPages.Contains(this.wpSelEntity))
            {
                this.WizardPages.Remove(this.wpSelEntity);
            }
            int selPageIndex = 1;
            if (!this.WizardPages.Contains(this.wpSelEntity) && this.Context.QueryType == QueryTypeEnum.ERQuery)
            {
                this.WizardPages.Insert(selPageIndex++, this.wpSelEntity);
            }
        }
    }
}
