using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>
    /// A step of a work-group wage assignment project: a row of wa_wgassignstep (its values kept under
    /// the column codes) with the formula that calculates the step's item.
    /// </summary>
    [Serializable]
    public class WGAssignStep : PRRowData
    {
        public PRItem Formula = new PRItem();

        public WGAssignStep()
        {
            this["cstepcode"] = "";
            this["cstepdesc"] = "";
            this["cprojectcode"] = new PRValue();
            this["iorder"] = "0";
            this["citemtype"] = new PRValue();
            this["citemname"] = new PRValue();
            this["ccalctype"] = new PRValue();
        }

        protected WGAssignStep(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        public string AssignStepCode
        {
            get { return (string)this["cstepcode"]; }
            set { this["cstepcode"] = value; Key = value; }
        }

        public string AssignStepDesc
        {
            get { return (string)this["cstepdesc"]; }
            set { this["cstepdesc"] = value; }
        }

        /// <summary>the project (code and name)</summary>
        public PRValue AssignProject
        {
            get { return (PRValue)this["cprojectcode"]; }
            set { this["cprojectcode"] = value; }
        }

        public string Order
        {
            get { return Convert.ToString(this["iorder"]); }
            set { this["iorder"] = value; }
        }

        /// <summary>the item type: "6" preset, "7" amount of a wage item</summary>
        public PRValue ItemType
        {
            get { return (PRValue)this["citemtype"]; }
            set { this["citemtype"] = value; }
        }

        /// <summary>the wage item the step gives</summary>
        public PRValue cItemName
        {
            get { return (PRValue)this["citemname"]; }
            set { this["citemname"] = value; }
        }

        /// <summary>the kind of calculation</summary>
        public PRValue CalcType
        {
            get { return (PRValue)this["ccalctype"]; }
            set { this["ccalctype"] = value; }
        }
    }
}
