/*
 * Models one node of a tree of principals that is also an entity with stored fields. The
 * constructor creates the child collection and subscribes to its CollectionChanged event, so a
 * principal added to Children gets its Parent pointed at the owning node. Find searches
 * depth-first from the current node by UniqueId. The EntityItem properties read base.Items, and
 * all but vParent use a key equal to the property name. The class is Serializable and overrides ID
 * with a constant.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using System.ComponentModel;


namespace UFIDA.U8.HR.Framework.Entity
{
    [Serializable]
    public class hr_pf_Principal : EntityManaged
    {
        /// <summary>
        /// UniqueId is the only value Find matches on. The class never assigns it, so it stays null
        /// until a caller sets it.
        /// </summary>
        private string _UniqueId;
        /// <summary>
        /// The Add handler sets this field when the node joins another node's Children, and the
        /// public setter can also set it directly.
        /// </summary>
        private hr_pf_Principal _Parent;
        /// <summary>
        /// This field is created once in the constructor and has no setter, so the event
        /// subscription made there stays attached to the same collection for the object's whole
        /// life.
        /// </summary>
        private PrincipalCollection _Children;

        /// <summary>
        /// The collection must exist before the handler is attached. If the subscription were
        /// removed, children added later would keep whatever Parent they already had.
        /// </summary>
        public hr_pf_Principal()
        {
            this._Children = new PrincipalCollection();
            _Children.CollectionChanged += new CollectionChangeEventHandler(_Children_CollectionChanged);
        }
        #region ChildChange Event
        /// <summary>
        /// Only Add actions are handled, so on Remove or Refresh a child's Parent is left
        /// unchanged. The cast throws InvalidCastException if the element is not an
        /// hr_pf_Principal, and a null element leads to a NullReferenceException on the assignment.
        /// </summary>
        public void _Children_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Add)
            {
                ((hr_pf_Principal)e.Element).Parent = this;
            }

        }
        #endregion

        public string UniqueId
        {
            get { return _UniqueId; }
            set { _UniqueId = value; }
        }
        /// <summary>
        /// The setter does not touch any Children collection, so assigning Parent directly can
        /// leave Parent and the parent's Children out of step.
        /// </summary>
        public hr_pf_Principal Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }
        public PrincipalCollection Children
        {
            get{return _Children;}
        }

        //Find
        public hr_pf_Principal Find(string uniqueId)
        {
            // The search starts at this node, so the node itself is tested first and only its own
            // subtree is searched, never its Parent or siblings.
            return Find(this, uniqueId);
        }
        /// <summary>
        /// This is a recursive pre-order search that returns the first match, or null when none
        /// exists. For example, with root A having children B and C, and B having child D,
        /// Find("D") visits A, then B, then D, and stops without visiting C. The comparison uses
        /// string ==, which is ordinal and case-sensitive, so a null uniqueId matches a node whose
        /// UniqueId is still null. Recursion depth equals the tree depth.
        /// </summary>
        private hr_pf_Principal Find(hr_pf_Principal principal, string uniqueId)
        {
            hr_pf_Principal findPrincipal = null;

            if (principal.UniqueId == uniqueId)
            {
                findPrincipal = principal;
            }
            else
            {
                foreach (hr_pf_Principal p in principal.Children)
                {
                    findPrincipal = Find(p, uniqueId);
                    // Breaking on the first hit matters here. Without it, a later sibling's null
                    // result would overwrite the match already found.
                    if (findPrincipal != null)
                    {
                        break;
                    }
                }
            }
            return findPrincipal;
        }
     
        /// <summary>
        /// The returned value is a constant, the same for every node regardless of its items or
        /// position in the tree.
        /// </summary>
        public override string ID
        {
            get
            {
                return "hr_pf_Principal";
            }
        }
        #region Properties
        public EntityItem  cPsn_Num
        {
            get
            {
             return base.Items["cPsn_Num"];
            }
        }
        public EntityItem  PK_hr_pf_Principal
        {
            get
            {
             return base.Items["PK_hr_pf_Principal"];
            }
        }
        public EntityItem  hrts
        {
            get
            {
             return base.Items["hrts"];
            }
        }
        public EntityItem  nStatus2
        {
            get
            {
             return base.Items["nStatus2"];
            }
        }
        public EntityItem  vStatus1
        {
            get
            {
             return base.Items["vStatus1"];
            }
        }
        public EntityItem  iRecordID
        {
            get
            {
             return base.Items["iRecordID"];
            }
        }
        public EntityItem  blastflag
        {
            get
            {
             return base.Items["blastflag"];
            }
        }
        /// <summary>
        /// iLevel and bLastLevel are stored items. They are not computed from the node's depth or
        /// its Children count, so they can differ from the in-memory tree.
        /// </summary>
        public EntityItem  iLevel
        {
            get
            {
             return base.Items["iLevel"];
            }
        }
        public EntityItem  bLastLevel
        {
            get
            {
             return base.Items["bLastLevel"];
            }
        }
        public EntityItem  bCanAudit
        {
            get
            {
             return base.Items["bCanAudit"];
            }
        }
        public EntityItem  bCanInterview
        {
            get
            {
             return base.Items["bCanInterview"];
            }
        }
        public EntityItem  fk_PK_hr_pf_CheckObject
        {
            get
            {
             return base.Items["fk_PK_hr_pf_CheckObject"];
            }
        }
        public EntityItem  fk_PK_hr_pf_PfTable
        {
            get
            {
             return base.Items["fk_PK_hr_pf_PfTable"];
            }
        }
        /// <summary>
        /// This property reads the key "vSuperior", not "vParent". It is a stored item, separate
        /// from the Parent object reference, and neither one updates the other.
        /// </summary>
        public EntityItem  vParent
        {
            get
            {
             return base.Items["vSuperior"];
            }
        }
        #endregion
    }
}
