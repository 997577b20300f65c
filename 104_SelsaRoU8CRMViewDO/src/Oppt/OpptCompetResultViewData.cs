/*
 * Carries one row of string and decimal values as a serializable EntityObject, keeping each value
 * twice: in a private field that the getter returns, and in the base class indexer under a key
 * equal to the property name. Every setter writes the field first and then the indexer entry, so
 * code that reads through the indexer sees what was set through the properties. The two decimal
 * amounts are the only values changed on the way out. Their getters pass the stored field through
 * Communal.Round with 2, while the field and the indexer keep the value as set.
 */
#pragma warning disable 1591
namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
	using System;
	
	
    /// <summary>
    ///OpptCompetResultViewData
    ///</summary>
    [Serializable()]
    public class OpptCompetResultViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
    
        /// <summary>
        /// Backing field for cCompResult; it stays null until a value is set, since no constructor
        /// or initializer in this class assigns it.
        /// </summary>
        private string mcCompResult ;

        public string cCompResult
        {
            get
            {
                return this.mcCompResult;
            }
            set
            {
                this.mcCompResult=value;
                // The indexer key must match the property name exactly. The getter never reads
                // this entry back, so the field and the entry agree only when writes go through
                // this setter.
                base["cCompResult"]=value;
            }
        }

        private string mOppID ;

        public string OppID
        {
            get
            {
                return this.mOppID;
            }
            set
            {
                this.mOppID=value;
                base["OppID"]=value;
            }
        }

        private string mcOppCode ;

        public string cOppCode
        {
            get
            {
                return this.mcOppCode;
            }
            set
            {
                this.mcOppCode=value;
                base["cOppCode"]=value;
            }
        }

        private string mcOppName ;

        public string cOppName
        {
            get
            {
                return this.mcOppName;
            }
            set
            {
                this.mcOppName=value;
                base["cOppName"]=value;
            }
        }

        private string mcCusName ;

        public string cCusName
        {
            get
            {
                return this.mcCusName;
            }
            set
            {
                this.mcCusName=value;
                base["cCusName"]=value;
            }
        }

        private decimal mmIntendSaleroom ;

        public decimal mIntendSaleroom
        {
            get
            {
                // Rounding happens on each read and is never stored; reading the property and
                // writing it back replaces the stored value with the rounded one.
                return SelsaRo.U8.CRM.Common.Communal.Round(this.mmIntendSaleroom, 2);
            }
            set
            {
                this.mmIntendSaleroom=value;
                // Stores the caller's decimal as given, before any rounding, so the indexer entry
                // and what the getter returns can differ.
                base["mIntendSaleroom"]=value;
            }
        }

        private decimal mmIntendNatSaleroom ;

        public decimal mIntendNatSaleroom
        {
            get
            {
                // Same read-time rounding as mIntendSaleroom, applied to this amount on its own;
                // neither amount is computed from the other.
                return SelsaRo.U8.CRM.Common.Communal.Round(this.mmIntendNatSaleroom, 2);
            }
            set
            {
                this.mmIntendNatSaleroom=value;
                base["mIntendNatSaleroom"]=value;
            }
        }

        private string mcPolicy ;

        public string cPolicy
        {
            get
            {
                return this.mcPolicy;
            }
            set
            {
                this.mcPolicy=value;
                base["cPolicy"]=value;
            }
        }

        private string mcSelfSense ;

        public string cSelfSense
        {
            get
            {
                return this.mcSelfSense;
            }
            set
            {
                this.mcSelfSense=value;
                base["cSelfSense"]=value;
            }
        }

        private string mcCompSense ;

        public string cCompSense
        {
            get
            {
                return this.mcCompSense;
            }
            set
            {
                this.mcCompSense=value;
                base["cCompSense"]=value;
            }
        }

        private string mcMainInvs ;

        public string cMainInvs
        {
            get
            {
                return this.mcMainInvs;
            }
            set
            {
                this.mcMainInvs=value;
                base["cMainInvs"]=value;
            }
        }
    }
}
#pragma warning restore 1591
