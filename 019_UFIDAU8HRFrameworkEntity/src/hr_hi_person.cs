/*
 * Exposes a record held in an EntityManaged base as named, read-only EntityItem properties, and
 * fixes the record's ID to the literal "hr_hi_person". Each getter indexes the inherited Items
 * collection with a key spelled like the property and returns what it finds, so two reads of the
 * same property make two lookups. The class is marked [Serializable]. Unlike the other entity
 * classes in this document, it overrides ID, so code that keys on ID sees the same text for every
 * instance.
 */
using System;
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 基础数据类，一个表对应一个基础数据类对象
    /// </summary>
    #region hr_hi_person
    [Serializable]
    public class hr_hi_person : EntityManaged
    {
        /// <summary>
        /// ID returns a constant rather than anything read from Items, so it does not vary with the
        /// record's contents. Changing the literal changes the identifier that every caller of ID
        /// sees.
        /// </summary>
        public override string ID
        {
            get
            {
                return "hr_hi_person";
            }
        }

        /// <summary>
        /// The key passed to Items must match the stored item name exactly as written; the property
        /// name itself plays no part in the lookup.
        /// </summary>
        public EntityItem cPsn_Num
        {
            get { return this.Items["cPsn_Num"]; }
        }

        public EntityItem cPsn_Name
        {
            get { return this.Items["cPsn_Name"]; }
        }

        public EntityItem cDept_num
        {
            get { return this.Items["cDept_num"]; }
        }

        /// <summary>
        /// 记录号
        /// </summary>
        public EntityItem iRecordID
        {
            // iRecordID is fetched separately from pk_hr_hi_person; both are plain lookups, and
            // nothing here relates one to the other.
            get { return this.Items["iRecordID"]; }
        }

        public EntityItem rPersonType
        {
            get { return this.Items["rPersonType"]; }
        }

        public EntityItem rSex
        {
            get { return this.Items["rSex"]; }
        }

        public EntityItem dBirthDate
        {
            get { return this.Items["dBirthDate"]; }
        }

        public EntityItem rNativePlace
        {
            get { return this.Items["rNativePlace"]; }
        }

        public EntityItem rNational
        {
            get { return this.Items["rNational"]; }
        }

        public EntityItem rhealthStatus
        {
            get { return this.Items["rhealthStatus"]; }
        }

        public EntityItem rMarriStatus
        {
            get { return this.Items["rMarriStatus"]; }
        }

        public EntityItem vIDNo
        {
            get { return this.Items["vIDNo"]; }
        }

        /// <summary>
        /// 照片
        /// </summary>
        public EntityItem MPicture
        {
            // MPicture and MPictureqpb are distinct keys, so each returns its own item.
            get { return this.Items["MPicture"]; }
        }

        public EntityItem rPerResidence
        {
            get { return this.Items["rPerResidence"]; }
        }

        public EntityItem vAliaName
        {
            get { return this.Items["vAliaName"]; }
        }

        public EntityItem dJoinworkDate
        {
            get { return this.Items["dJoinworkDate"]; }
        }

        public EntityItem dEnterDate
        {
            get { return this.Items["dEnterDate"]; }
        }

        public EntityItem dRegularDate
        {
            get { return this.Items["dRegularDate"]; }
        }

        public EntityItem rBusinessSort
        {
            get { return this.Items["rBusinessSort"]; }
        }

        public EntityItem rWorkMajor
        {
            get { return this.Items["rWorkMajor"]; }
        }

        public EntityItem vSSNo
        {
            get { return this.Items["vSSNo"]; }
        }

        public EntityItem rPerStatus
        {
            get { return this.Items["rPerStatus"]; }
        }

        public EntityItem rworkAttend
        {
            get { return this.Items["rworkAttend"]; }
        }

        public EntityItem vCardNo
        {
            get { return this.Items["vCardNo"]; }
        }

        public EntityItem rtbmRule
        {
            get { return this.Items["rtbmRule"]; }
        }

        public EntityItem iRegisterType
        {
            get { return this.Items["iRegisterType"]; }
        }

        public EntityItem rCheckInFlag
        {
            get { return this.Items["rCheckInFlag"]; }
        }

        public EntityItem dLastDate
        {
            get { return this.Items["dLastDate"]; }
        }

        public EntityItem hrts
        {
            // hrts is read here with the same lowercase key that hr_pf_PfTemplet and
            // hr_wm_docu_wm16 use.
            get { return this.Items["hrts"]; }
        }

        /// <summary>
        /// vstatus1 and nstatus2 use lowercase keys in this class, while hr_pf_PfTemplet reads
        /// vStatus1 and nStatus2, so the two classes pass different strings to Items.
        /// </summary>
        public EntityItem vstatus1
        {
            get { return this.Items["vstatus1"]; }
        }

        public EntityItem nstatus2
        {
            get { return this.Items["nstatus2"]; }
        }

        public EntityItem bPsnPerson
        {
            get { return this.Items["bPsnPerson"]; }
        }

        public EntityItem cPsnMobilePhone
        {
            get { return this.Items["cPsnMobilePhone"]; }
        }

        public EntityItem cPsnFPhone
        {
            get { return this.Items["cPsnFPhone"]; }
        }

        public EntityItem cPsnOPhone
        {
            get { return this.Items["cPsnOPhone"]; }
        }

        public EntityItem cPsnInPhone
        {
            get { return this.Items["cPsnInPhone"]; }
        }

        public EntityItem cPsnEmail
        {
            get { return this.Items["cPsnEmail"]; }
        }

        public EntityItem cPsnPostAddr
        {
            get { return this.Items["cPsnPostAddr"]; }
        }

        public EntityItem cPsnPostCode
        {
            get { return this.Items["cPsnPostCode"]; }
        }

        public EntityItem cPsnFAddr
        {
            get { return this.Items["cPsnFAddr"]; }
        }

        public EntityItem cPsnQQCode
        {
            get { return this.Items["cPsnQQCode"]; }
        }

        public EntityItem cPsnURL
        {
            get { return this.Items["cPsnURL"]; }
        }

        /// <summary>
        /// The key "CpsnOSeat" starts with a capital C, while the neighbouring keys begin with
        /// cPsn; the literal is passed exactly as written.
        /// </summary>
        public EntityItem CpsnOSeat
        {
            get { return this.Items["CpsnOSeat"]; }
        }

        public EntityItem dEnterUnitDate
        {
            get { return this.Items["dEnterUnitDate"]; }
        }

        public EntityItem cPsnProperty
        {
            get { return this.Items["cPsnProperty"]; }
        }

        public EntityItem cPsnBankCode
        {
            get { return this.Items["cPsnBankCode"]; }
        }

        public EntityItem cPsnAccount
        {
            get { return this.Items["cPsnAccount"]; }
        }

        /// <summary>
        /// 主键，建标识
        /// </summary>
        public EntityItem pk_hr_hi_person
        {
            // Nothing in this class enforces uniqueness; the property only returns the item stored
            // under this key.
            get { return this.Items["pk_hr_hi_person"]; }
        }

        /// <summary>
        /// 是否处于试用期
        /// </summary>
        public EntityItem bProbation
        {
            get { return this.Items["bProbation"]; }
        }

        /// <summary>
        /// 班级
        /// </summary>
        public EntityItem cDutyclass
        {
            get { return this.Items["cDutyclass"]; }
        }

        /// <summary>
        /// 考勤处理
        /// </summary>
        public EntityItem bTakeTM
        {
            get { return this.Items["bTakeTM"]; }
        }

        /// <summary>
        /// 图片终审
        /// </summary>
        public EntityItem MPictureqpb
        {
            get { return this.Items["MPictureqpb"]; }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        public EntityItem rIDType
        {
            get { return this.Items["rIDType"]; }
        }

        /// <summary>
        /// 国家或地区
        /// </summary>
        public EntityItem rCountry
        {
            get { return this.Items["rCountry"]; }
        }

        /// <summary>
        /// 离职日期
        /// </summary>
        public EntityItem dLeaveDate
        {
            get { return this.Items["dLeaveDate"]; }
        }

        /// <summary>
        /// 形象
        /// </summary>
        public EntityItem rFigure
        {
            get { return this.Items["rFigure"]; }
        }

        /// <summary>
        /// 员工择业状态
        /// </summary>
        public EntityItem rWorkStatus
        {
            get { return this.Items["rWorkStatus"]; }
        }

        /// <summary>
        /// 存储职位(本单位内的位置)
        /// </summary>
        public EntityItem Position
        {
            // Position is the last key. Adding a field means adding another getter with its own
            // literal key, because this class has no accessor of its own beyond the inherited
            // Items.
            get { return this.Items["Position"]; }
        }


    }
    #endregion
}
