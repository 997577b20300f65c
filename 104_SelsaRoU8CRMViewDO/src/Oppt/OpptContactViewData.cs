/*
 * Holds one serializable record of ID strings such as OppID and ContactID, names, phone numbers
 * and activity subjects, plus two bools, two ints, a modification DateTime and a byte array. Each
 * property keeps its value in a private field for reads and copies it into the base indexer, keyed
 * by the property's name, on every write. No getter derives or rounds anything, and no setter
 * checks its input, so empty or null strings pass straight through to both places.
 */
#pragma warning disable 1591
namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
	using System;
	
	
    /// <summary>
    ///OpptContactViewData 的摘要说明
    ///</summary>
    [Serializable()]
    public class OpptContactViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
    
        /// <summary>
        /// Backing fields start as null for strings and the array, false for bools, 0 for ints and
        /// DateTime.MinValue for the date, since the class has no constructor that sets them.
        /// </summary>
        private string mcSexName ;

        public string cSexName
        {
            get
            {
                return this.mcSexName;
            }
            set
            {
                this.mcSexName=value;
                // The key text in each indexer write repeats the property name; renaming a
                // property without changing its key string would leave the indexer entry under the
                // old key.
                base["cSexName"]=value;
            }
        }

        /// <summary>
        /// Phone numbers are kept as plain strings with no format or length check, so any text,
        /// including an empty string, is stored and mirrored.
        /// </summary>
        private string mcOfficePhone ;

        public string cOfficePhone
        {
            get
            {
                return this.mcOfficePhone;
            }
            set
            {
                this.mcOfficePhone=value;
                base["cOfficePhone"]=value;
            }
        }

        private string mcMobilePhone ;

        public string cMobilePhone
        {
            get
            {
                return this.mcMobilePhone;
            }
            set
            {
                this.mcMobilePhone=value;
                base["cMobilePhone"]=value;
            }
        }

        private string mcHomePhone ;

        public string cHomePhone
        {
            get
            {
                return this.mcHomePhone;
            }
            set
            {
                this.mcHomePhone=value;
                base["cHomePhone"]=value;
            }
        }

        private string mcSuperContactName ;

        public string cSuperContactName
        {
            get
            {
                return this.mcSuperContactName;
            }
            set
            {
                this.mcSuperContactName=value;
                base["cSuperContactName"]=value;
            }
        }

        private string mcContactCode ;

        public string cContactCode
        {
            get
            {
                return this.mcContactCode;
            }
            set
            {
                this.mcContactCode=value;
                base["cContactCode"]=value;
            }
        }

        private string mcContactName ;

        public string cContactName
        {
            get
            {
                return this.mcContactName;
            }
            set
            {
                this.mcContactName=value;
                base["cContactName"]=value;
            }
        }

        private string mcRoleName ;

        public string cRoleName
        {
            get
            {
                return this.mcRoleName;
            }
            set
            {
                this.mcRoleName=value;
                base["cRoleName"]=value;
            }
        }

        private string mcNextActSubject ;

        public string cNextActSubject
        {
            get
            {
                return this.mcNextActSubject;
            }
            set
            {
                this.mcNextActSubject=value;
                base["cNextActSubject"]=value;
            }
        }

        private string mcPrevActSubject ;

        public string cPrevActSubject
        {
            get
            {
                return this.mcPrevActSubject;
            }
            set
            {
                this.mcPrevActSubject=value;
                base["cPrevActSubject"]=value;
            }
        }

        private string mcDutyName ;

        public string cDutyName
        {
            get
            {
                return this.mcDutyName;
            }
            set
            {
                this.mcDutyName=value;
                base["cDutyName"]=value;
            }
        }

        /// <summary>
        /// A bool cannot be null, so before any set this reads false, while this class has written
        /// no indexer entry for it.
        /// </summary>
        private bool mbDisplay ;

        public bool bDisplay
        {
            get
            {
                return this.mbDisplay;
            }
            set
            {
                this.mbDisplay=value;
                base["bDisplay"]=value;
            }
        }

        /// <summary>
        /// Identifier values here are strings while AutoID is an int; each is set on its own and
        /// nothing ties them together.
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

        private string mContactID ;

        public string ContactID
        {
            get
            {
                return this.mContactID;
            }
            set
            {
                this.mContactID=value;
                base["ContactID"]=value;
            }
        }

        /// <summary>
        /// bPrincipal is a second flag set independently of bDisplay; neither setter touches the
        /// other field.
        /// </summary>
        private bool mbPrincipal ;

        public bool bPrincipal
        {
            get
            {
                return this.mbPrincipal;
            }
            set
            {
                this.mbPrincipal=value;
                base["bPrincipal"]=value;
            }
        }

        /// <summary>
        /// PrevActID and NextActID are stored alongside cPrevActSubject and cNextActSubject, but no
        /// code here keeps an ID and its subject in agreement; each is set separately.
        /// </summary>
        private string mPrevActID ;

        public string PrevActID
        {
            get
            {
                return this.mPrevActID;
            }
            set
            {
                this.mPrevActID=value;
                base["PrevActID"]=value;
            }
        }

        private string mNextActID ;

        public string NextActID
        {
            get
            {
                return this.mNextActID;
            }
            set
            {
                this.mNextActID=value;
                base["NextActID"]=value;
            }
        }

        /// <summary>
        /// Stored as an int, so any int value is accepted, and the indexer receives it boxed as an
        /// int, not as a bool.
        /// </summary>
        private int mbcRole ;

        public int bcRole
        {
            get
            {
                return this.mbcRole;
            }
            set
            {
                this.mbcRole=value;
                base["bcRole"]=value;
            }
        }

        private string mcConcern ;

        public string cConcern
        {
            get
            {
                return this.mcConcern;
            }
            set
            {
                this.mcConcern=value;
                base["cConcern"]=value;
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
        /// cCreator and cRevisor are plain settable strings; no code here fills them in from a
        /// current user or time.
        /// </summary>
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
        /// dModifyDate is a DateTime here and holds MinValue until set; nothing in this class
        /// updates it when other properties change.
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

        /// <summary>
        /// The byte array is passed by reference to the indexer as well, and no copy is made here.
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
                base["ufts"]=value;
            }
        }
    }
}
#pragma warning restore 1591
