/*
 * Fills a tree view with budget forms grouped under a hierarchy of genres, and reports back which
 * nodes the user checked. Each Show method clears the tree and adds one captioned root.
 * SortTreeView then builds the genre nodes from GetGenres and the "Genre" code rule. A facade
 * supplies the forms, and each one is hung under the genre node that matches its GenreCode. The
 * fetched collection stays in showedForms for ShowedForms, while SelectedForms walks the live tree
 * nodes on every read. IsShowBorder must be set before Page_Load runs on the first request for the
 * border choice to take effect.
 */
namespace SELSARO.U8.Budget.Web.UserControl
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.SessionState;
    using System.Web.UI;
    using SELSARO.U8.Budget.Web.Common;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.SystemFramework;
    using Microsoft.Web.UI.WebControls;
    using TreeView = Microsoft.Web.UI.WebControls.TreeView;
    using TreeNode = Microsoft.Web.UI.WebControls.TreeNode;
    using TreeNodeCollection = Microsoft.Web.UI.WebControls.TreeNodeCollection;

    /// <summary>
    /// Overrides the FormTree members so that each one is backed by the trvForms tree.
    /// </summary>
    public class Migrated_FormTree : FormTree
    {
        /// <summary>
        /// The one tree every Show method rebuilds from scratch and SelectedForms scans for checked
        /// nodes.
        /// </summary>
        protected TreeView trvForms;
        
        /// <summary>
        /// An explicit cast of the request's profile, so a profile of another type throws
        /// InvalidCastException instead of yielding null.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application object to the compiled global.asax class, with the same
        /// cast behaviour as Profile.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Returns whatever the last Show call fetched on this control instance. Before any Show
        /// call it is the empty collection from the field initializer. A new instance on a later
        /// request starts empty again.
        /// </summary>
        public override SELSARO.U8.Budget.BO.FormCollection ShowedForms
        {
            get
            {
                return showedForms;
            }
        }

        private SELSARO.U8.Budget.BO.FormCollection showedForms = new SELSARO.U8.Budget.BO.FormCollection();
        /// <summary>
        /// Defaults to true and is exposed through IsPictureNeeded.
        /// </summary>
        private bool bPicture = true;
        /// <summary>
        /// Defaults to true, so the one-pixel gray border appears unless the host turns it off
        /// before Load.
        /// </summary>
        private bool bShowBorder = true;

        /// <summary>
        /// Passes straight through to the tree, so it works only once trvForms has been assigned.
        /// </summary>
        public Microsoft.Web.UI.WebControls.CssCollection DefaultStyle
        {
            get { return trvForms.DefaultStyle; }
            set { trvForms.DefaultStyle = value; }
        }

        public Microsoft.Web.UI.WebControls.CssCollection SelectedStyle
        {
            get { return trvForms.SelectedStyle; }
            set { trvForms.SelectedStyle = value; }
        }

        /// <summary>
        /// The border is set only on the first request. On postbacks this handler changes nothing,
        /// whatever IsShowBorder holds by then.
        /// </summary>
        protected  void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                if (bShowBorder)
                {
                    trvForms.BorderColor = Color.Gray;
                    trvForms.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
                    trvForms.BorderWidth = System.Web.UI.WebControls.Unit.Pixel(1);
                }
                else
                {
                    // A zero-pixel width hides the border without touching its colour or style.
                    trvForms.BorderWidth = System.Web.UI.WebControls.Unit.Pixel(0);
                }
            }
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so anything it wired would be in place when
        /// the Init event is raised to handlers.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {    
        }

        /// <summary>
        /// Creates a fresh GenreFacade from the current login data on every call. Each Show method
        /// calls this once to get the genre list that SortTreeView turns into nodes.
        /// </summary>
        private GenreCollection GetGenres()
        {
            return new SELSARO.U8.Budget.Facade.GenreFacade(GetLoginData()).GetGenres();
        }



        public override bool IsPictureNeeded
        {
            get { return bPicture; }
            set { bPicture=value;}
        }
        /// <summary>
        /// Only Page_Load reads this, and only when the request is not a postback, so setting it
        /// after Load has no effect on that request.
        /// </summary>
        public override bool IsShowBorder
        {
            get { return bShowBorder; }
            set { bShowBorder =value;}
        }

        private U8.Budget.BO.FormCollection selectedForms = new SELSARO.U8.Budget.BO.FormCollection();

        /// <summary>
        /// The getter throws away any stored collection and rebuilds it from the tree's check boxes
        /// on every read. Each entry is a new Form carrying only Code, taken from the node's ID.
        /// Example: if genre node G and form F1 beneath it are checked but F2 is not, the result is
        /// G's ID followed by F1's code, in depth-first order.
        /// </summary>
        public override SELSARO.U8.Budget.BO.FormCollection SelectedForms
        {
            get
            {
                selectedForms = new SELSARO.U8.Budget.BO.FormCollection();
                GetSelectedForms(trvForms.Nodes,selectedForms);
                return selectedForms;
            }
            set
            {
                selectedForms = value;
            }
        }

        /// <summary>
        /// Appends to the collection passed in rather than returning a new one. It descends into a
        /// node's children whether or not that node is itself checked, so a checked form under an
        /// unchecked genre is still found.
        /// </summary>
        private void GetSelectedForms(TreeNodeCollection nodes,FormCollection forms)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    Form form = new Form();
                    form.Code = node.ID;
                    forms.Add(form);
                }
                // Recursion happens only when children exist, which stops the walk at leaf nodes.
                if (node.Nodes != null && node.Nodes.Count > 0)
                    GetSelectedForms(node.Nodes,forms);
            }
        }

        /// <summary>
        /// Builds the genre tree and then hangs the chosen form types under it. bAuthNeeded picks
        /// between authorized forms and all forms. bCheckBoxNeeded is applied to both genre and
        /// form nodes, but not to the root.
        /// </summary>
        public override void ShowForms(bool bAuthNeeded, bool bCheckBoxNeeded, params  SELSARO.U8.Budget.BO.BGEnum.FormType[] formTypes)
        {
            // Clearing first keeps repeated calls from stacking a second root and a duplicate set
            // of nodes.
            trvForms.Nodes.Clear();            
            //top
            TreeNode rootNode =  new TreeNode();
            trvForms.Nodes.Add(rootNode);
            rootNode.Text = "预算表";

            SELSARO.U8.Budget.Facade.GenreFacade myFacade = new SELSARO.U8.Budget.Facade.GenreFacade(GetLoginData());

            SELSARO.U8.Budget.Facade.CodeRuleFacade facadeCR = new SELSARO.U8.Budget.Facade.CodeRuleFacade(GetLoginData());

            // Anchors the builder to Nodes[0], the root just added, so genre nodes land beneath
            // it. The returned collection is later searched by genre code through GetNode.
            SortTreeView sorttreeView = new SortTreeView(trvForms.Nodes[0]);
            TreeNodeHashCollection allnodes = sorttreeView.CreateTree(GetGenres().Values, facadeCR.GetCodeRule("Genre"), "Genre", "../../Image/treeclose.ico", "../../Image/treeopen.ico");
           
            //child nodes
            foreach (TreeNode genreNode in allnodes)
            {
                // Genre nodes get the same check-box setting as forms, so checked genres also show
                // up in SelectedForms.
                genreNode.CheckBox = bCheckBoxNeeded;
            }

            SELSARO.U8.Budget.Facade.FormFacade myFormFacade = new SELSARO.U8.Budget.Facade.FormFacade(GetLoginData());
            

            // This empty collection is always replaced by one of the two facade calls below.
            SELSARO.U8.Budget.BO.FormCollection forms = new SELSARO.U8.Budget.BO.FormCollection();
            if (bAuthNeeded)
            {
                forms = myFormFacade.GetAuthorizedForms(formTypes);
            }
            else
            {
                forms = myFormFacade.GetForms(formTypes);
            }
            
            // Replaces the stored collection, so ShowedForms reflects this call's result set,
            // including any filtering by formTypes.
            showedForms = forms;

            TreeNode pNode;
            TreeNode node;
            foreach (Form f in forms)
            {
                // Finds the parent genre node by the form's GenreCode, as keyed by CreateTree.
                pNode = allnodes.GetNode(f.GenreCode);
                node = new TreeNode();
                node.ID = f.Code;
                node.CheckBox = bCheckBoxNeeded;
                // Example: Code "0101" and Name "Sales" give "(0101)Sales".
                node.Text = "(" + f.Code + ")" + f.Name;
                node.NodeData = "form";
                node.Type = f.Type.ToString();
                // Picks an icon by form type. vtOutputItem and vtOutputFunc share formtype5, and
                // any type not listed falls back to childnode.ico.
                switch (f.Type)
                {
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtInput:
                        node.ImageUrl = "../../Image/formtype0.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutput:
                        node.ImageUrl = "../../Image/formtype4.jpg";
                        break; 
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtReport:
                        node.ImageUrl = "../../Image/formtype2.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutputItem:
                        node.ImageUrl = "../../Image/formtype5.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutputFunc:
                        node.ImageUrl = "../../Image/formtype5.jpg";
                        break;
                    default:
                        node.ImageUrl = "../../Image/childnode.ico";
                        break;
                }

                pNode.Nodes.Add(node);


            }
        }

        /// <summary>
        /// Same tree-building steps as ShowForms, but it always calls GetForms. Forms for which
        /// IsHaveMoreItemGroup is true are skipped. showedForms still receives the full, unfiltered
        /// collection.
        /// </summary>
        public override void ShowFormsNotContainList(bool bAuthNeeded, bool bCheckBoxNeeded, params BO.BGEnum.FormType[] formTypes)
        {
            trvForms.Nodes.Clear();       
            //top
            TreeNode rootNode = new TreeNode();
            trvForms.Nodes.Add(rootNode);
            rootNode.Text = "预算表";
            //generes
            SELSARO.U8.Budget.Facade.GenreFacade myFacade = new SELSARO.U8.Budget.Facade.GenreFacade(GetLoginData());

            SELSARO.U8.Budget.Facade.CodeRuleFacade facadeCR = new SELSARO.U8.Budget.Facade.CodeRuleFacade(GetLoginData());

            SortTreeView sorttreeView = new SortTreeView(trvForms.Nodes[0]);
            TreeNodeHashCollection allnodes = sorttreeView.CreateTree(GetGenres().Values, facadeCR.GetCodeRule("Genre"), "Genre", "../../Image/treeclose.ico", "../../Image/treeopen.ico");
           
            //child nodes
            foreach (TreeNode genreNode in allnodes)
            {
                genreNode.CheckBox = bCheckBoxNeeded;
            }

            SELSARO.U8.Budget.Facade.FormFacade myFormFacade = new SELSARO.U8.Budget.Facade.FormFacade(GetLoginData());

            SELSARO.U8.Budget.BO.FormCollection forms = myFormFacade.GetForms(formTypes);
            showedForms = forms;

            TreeNode pNode;
            TreeNode node;
            foreach (Form f in forms)
            {
                // Calls the facade once per form, so the cost grows with the number of forms
                // returned.
                if (!myFormFacade.IsHaveMoreItemGroup(f.Code))
                {
                    pNode = allnodes.GetNode(f.GenreCode);
                    node = new TreeNode();
                    node.ID = f.Code;
                    node.CheckBox = bCheckBoxNeeded;
                    node.Text = "(" + f.Code + ")" + f.Name;
                    node.NodeData = "form";
                    node.Type = f.Type.ToString();
                    switch (f.Type)
                    {
                        case SELSARO.U8.Budget.BO.BGEnum.FormType.vtInput:
                            node.ImageUrl = "../../Image/formtype0.jpg";
                            break;
                        case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutput:
                            node.ImageUrl = "../../Image/formtype4.jpg";
                            break;
                        case SELSARO.U8.Budget.BO.BGEnum.FormType.vtReport:
                            node.ImageUrl = "../../Image/formtype2.jpg";
                            break;
                        case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutputItem:
                            node.ImageUrl = "../../Image/formtype5.jpg";
                            break;
                        case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutputFunc:
                            node.ImageUrl = "../../Image/formtype5.jpg";
                            break;
                        default:
                            node.ImageUrl = "../../Image/childnode.ico";
                            break;
                    }

                    pNode.Nodes.Add(node);


                }
            }
        }

        /// <summary>
        /// A variant for authorization screens. Genre nodes never get check boxes here, and forms
        /// come from GetFormsIncludeSyn. NodeData holds the lower-cased IsListForm value instead of
        /// "form".
        /// </summary>
        public override void ShowFormsForAuths(bool bAuthNeeded, bool bCheckBoxNeeded, params BO.BGEnum.FormType[] formTypes)
        {
            trvForms.Nodes.Clear();
            //top
            TreeNode rootNode = new TreeNode();
            trvForms.Nodes.Add(rootNode);
            rootNode.Text = "预算表";
            //generes
            new SELSARO.U8.Budget.Facade.GenreFacade(GetLoginData());
            SELSARO.U8.Budget.Facade.CodeRuleFacade facadeCR = new SELSARO.U8.Budget.Facade.CodeRuleFacade(GetLoginData());
            SortTreeView sorttreeView = new SortTreeView(trvForms.Nodes[0]);
            TreeNodeHashCollection allnodes = sorttreeView.CreateTree(GetGenres().Values, facadeCR.GetCodeRule("Genre"), "Genre", "../../Image/treeclose.ico", "../../Image/treeopen.ico");
            //child nodes
            foreach (TreeNode genreNode in allnodes)
            {
                // Genre check boxes are forced off regardless of bCheckBoxNeeded, so SelectedForms
                // can return only form nodes from this tree.
                genreNode.CheckBox = false;
            }
            SELSARO.U8.Budget.Facade.FormFacade myFormFacade = new SELSARO.U8.Budget.Facade.FormFacade(GetLoginData());
            SELSARO.U8.Budget.BO.FormCollection forms = myFormFacade.GetFormsIncludeSyn(formTypes);
            showedForms = forms;
            TreeNode pNode;
            TreeNode node;
            foreach (Form f in forms)
            {
                pNode = allnodes.GetNode(f.GenreCode);
                node = new TreeNode();
                node.ID = f.Code;
                node.CheckBox = bCheckBoxNeeded;
                node.Text = "(" + f.Code + ")" + f.Name;
                // For a bool value this gives "true" or "false", which code reading NodeData can
                // compare against.
                node.NodeData = f.IsListForm.ToString().ToLower();
                node.Type = f.Type.ToString();
                switch (f.Type)
                {
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtInput:
                        node.ImageUrl = "../../Image/formtype0.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutput:
                        node.ImageUrl = "../../Image/formtype4.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtReport:
                        node.ImageUrl = "../../Image/formtype2.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutputItem:
                        node.ImageUrl = "../../Image/formtype5.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutputFunc:
                        node.ImageUrl = "../../Image/formtype5.jpg";
                        break;
                    // vtTotal forms are attached straight to the root, replacing the genre parent
                    // found above, and share formtype5's icon.
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtTotal:
                        node.ImageUrl = "../../Image/formtype5.jpg";
                        pNode = rootNode;
                        break;
                    default:
                        node.ImageUrl = "../../Image/childnode.ico";
                        break;
                }

                pNode.Nodes.Add(node);
            }
        }
        
        /// <summary>
        /// Overload that takes its forms from FormOrganFacade for the given organCode, not from
        /// FormFacade. Genre node check boxes are not set in this overload.
        /// </summary>
        public override void ShowForms(bool bAuthNeeded, bool bCheckBoxNeeded,string organCode, params SELSARO.U8.Budget.BO.BGEnum.FormType[] formTypes)
        {
            trvForms.Nodes.Clear();            

            //top
            TreeNode rootNode =  new TreeNode();
            trvForms.Nodes.Add(rootNode);
            rootNode.Text = "预算表";
            //generes
            new SELSARO.U8.Budget.Facade.GenreFacade(GetLoginData());
            

            SELSARO.U8.Budget.Facade.CodeRuleFacade facadeCR = new SELSARO.U8.Budget.Facade.CodeRuleFacade(GetLoginData());
            SortTreeView sorttreeView = new SortTreeView(trvForms.Nodes[0]);
            TreeNodeHashCollection allnodes = sorttreeView.CreateTree(GetGenres().Values, facadeCR.GetCodeRule("Genre"), "Genre", "../../Image/treeclose.ico", "../../Image/treeopen.ico");
            SELSARO.U8.Budget.Facade.FormOrganFacade myFormFacade = new SELSARO.U8.Budget.Facade.FormOrganFacade(GetLoginData());
            // The form set is decided by organCode alone. The returned collection becomes
            // ShowedForms.
            SELSARO.U8.Budget.BO.FormCollection forms = myFormFacade.GetCanUseFormsByOrganCode(organCode);
            showedForms = forms;

            TreeNode pNode;
            TreeNode node;
            foreach (Form f in forms)
            {
                pNode = allnodes.GetNode(f.GenreCode);
                node = new TreeNode();
                node.ID = f.Code;
                node.CheckBox = bCheckBoxNeeded;
                node.Text = "(" + f.Code + ")" + f.Name;
                node.NodeData = "form";
                switch (f.Type)
                {
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtInput:
                        node.ImageUrl = "../../Image/formtype0.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutput:
                        node.ImageUrl = "../../Image/formtype4.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtReport:
                        node.ImageUrl = "../../Image/formtype2.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutputItem:
                        node.ImageUrl = "../../Image/formtype5.jpg";
                        break;
                    case SELSARO.U8.Budget.BO.BGEnum.FormType.vtOutputFunc:
                        node.ImageUrl = "../../Image/formtype5.jpg";
                        break;
                    default:
                        node.ImageUrl = "../../Image/childnode.ico";
                        break;
                }
                pNode.Nodes.Add(node);
            }       
    
        }
    }
}
