/*
 * Holds one serializable record of mostly string values plus an int, a DateTime and a byte array,
 * and each property mirrors its value into the EntityObject base indexer under its own name as it
 * is set. Getters return only the private fields and do no conversion, so values come back exactly
 * as stored. No property validates or trims input: null strings and a null byte array are accepted
 * and written to the indexer as null.
 */
#pragma warning disable 1591
namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
	using System;
	
	
    /// <summary>
    /// 机会竞争对手视图实体数据的摘要说明
    /// </summary>
    [Serializable()]
    public class OpptCompetViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
    
        private string mcCompetitorCode ;

        public string cCompetitorCode
        {
            get
            {
                return this.mcCompetitorCode;
            }
            set
            {
                this.mcCompetitorCode=value;
                // The field is assigned before the indexer, so if the indexer write throws, the
                // field already holds the new value.
                base["cCompetitorCode"]=value;
            }
        }

        private string mcCompetitorName ;

        public string cCompetitorName
        {
            get
            {
                return this.mcCompetitorName;
            }
            set
            {
                this.mcCompetitorName=value;
                base["cCompetitorName"]=value;
            }
        }

        private string mcSense ;

        public string cSense
        {
            get
            {
                return this.mcSense;
            }
            set
            {
                this.mcSense=value;
                base["cSense"]=value;
            }
        }

        /// <summary>
        /// OID, AutoID, OppID and CompID are separate fields; nothing here links them or checks
        /// them against each other.
        /// </summary>
        private string mOID ;

        public string OID
        {
            get
            {
                return this.mOID;
            }
            set
            {
                this.mOID=value;
                base["OID"]=value;
            }
        }

        /// <summary>
        /// An int field reads 0 until set, and this class writes no indexer entry for it until the
        /// setter runs.
        /// </summary>
        private int mAutoID ;

        public int AutoID
        {
            get
            {
                return this.mAutoID;
            }
            set
            {
                this.mAutoID=value;
                base["AutoID"]=value;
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

        private string mCompID ;

        public string CompID
        {
            get
            {
                return this.mCompID;
            }
            set
            {
                this.mCompID=value;
                base["CompID"]=value;
            }
        }

        private string mcSWOT ;

        public string cSWOT
        {
            get
            {
                return this.mcSWOT;
            }
            set
            {
                this.mcSWOT=value;
                base["cSWOT"]=value;
            }
        }

        private string mcCreator ;

        public string cCreator
        {
            get
            {
                return this.mcCreator;
            }
            set
            {
                this.mcCreator=value;
                base["cCreator"]=value;
            }
        }

        private string mcRevisor ;

        public string cRevisor
        {
            get
            {
                return this.mcRevisor;
            }
            set
            {
                this.mcRevisor=value;
                base["cRevisor"]=value;
            }
        }

        /// <summary>
        /// DateTime is a value type, so before any set this returns DateTime.MinValue, and this
        /// class has given the indexer no entry yet.
        /// </summary>
        private System.DateTime mdModifyDate ;

        public System.DateTime dModifyDate
        {
            get
            {
                return this.mdModifyDate;
            }
            set
            {
                this.mdModifyDate=value;
                base["dModifyDate"]=value;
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

        private string mcMemo ;

        public string cMemo
        {
            get
            {
                return this.mcMemo;
            }
            set
            {
                this.mcMemo=value;
                base["cMemo"]=value;
            }
        }

        /// <summary>
        /// The array reference is stored and handed out as is, so a caller that changes the bytes
        /// of the returned array changes this object's value.
        /// </summary>
        private Byte[] mufts ;

        public Byte[] ufts
        {
            get
            {
                return this.mufts;
            }
            set
            {
                this.mufts=value;
                // The same reference goes to the indexer; no copy is made here.
                base["ufts"]=value;
            }
        }
    
    }
}
#pragma warning restore 1591
