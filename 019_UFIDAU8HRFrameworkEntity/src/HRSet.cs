/*
 * Wraps several kinds of HR records in typed classes built on the keyed item store that each
 * inherits from EntityManaged. Each class adds only read-only properties. Every property getter
 * indexes the inherited Items collection with a string literal spelled exactly like the property,
 * so entity.dsigndate returns the same EntityItem as entity.Items["dsigndate"]. Nothing is cached
 * or checked here: every read goes straight to Items, so what a missing key does is decided there.
 * Only hr_rt_requests overrides ID, and the last four classes carry the Serializable attribute.
 */
using System;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
	/// <summary>
	/// 数据实体定义
	/// </summary>
              public class hr_ht_edu : UFIDA.U8.HR.Framework.EM.EntityManaged {
/// <summary>
/// Every property in hr_ht_edu has a getter that does nothing but call Items[key], where key is the
/// property's own name written as a literal. The compiler never checks the literal. Changing it
/// alone still compiles but makes the getter look up a different key. Renaming only the property
/// leaves the old lookup in place.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_ht_edu { get { return Items["PK_hr_ht_edu"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vcontractcode { get { return Items["vcontractcode"];}}
/// <summary>
/// iRecordID, together with blastflag, vstatus1 and nstatus2 further down, forms a group of keys.
/// hr_hi_pay, hr_hi_partjob, hr_wm_typesets and hr_wm_pay_wm54 repeat this group with the same
/// spelling, and hr_rt_requests repeats it with different capitals. The classes share no base but
/// EntityManaged, so each copy stands alone and must be edited separately.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID { get { return Items["iRecordID"];}}
/// <summary>
/// The key cPsn_Num also appears in hr_hi_pay, hr_hi_partjob and hr_tm_OriCardData_Back, while
/// hr_wm_pay_wm54 spells it cpsn_num. Because property names copy their keys, the two spellings
/// give two differently named C# members.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_Num { get { return Items["cPsn_Num"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rHtState { get { return Items["rHtState"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rSignState { get { return Items["rSignState"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iConTimes { get { return Items["iConTimes"];}}
/// <summary>
/// Example: for an instance e, e.dsigndate and e.Items["dsigndate"] yield the same object. The
/// getter adds no conversion, default or null handling to the lookup.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem dsigndate { get { return Items["dsigndate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iLimit { get { return Items["iLimit"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem dbegindate { get { return Items["dbegindate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem denddate { get { return Items["denddate"];}}
/// <summary>
/// denddate and dEndDate2 are two separate literals, so each getter reaches only its own item and
/// never the other's.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem dEndDate2 { get { return Items["dEndDate2"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rcancelReason { get { return Items["rcancelReason"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem dCancelDate { get { return Items["dCancelDate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vcancelDocNo { get { return Items["vcancelDocNo"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vCompFormula { get { return Items["vCompFormula"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nunitPay { get { return Items["nunitPay"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nUnitPaid { get { return Items["nUnitPaid"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vAmenFormula { get { return Items["vAmenFormula"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem npersonalPay { get { return Items["npersonalPay"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nPersonPaid { get { return Items["nPersonPaid"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem bHasBook { get { return Items["bHasBook"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem mHtFile { get { return Items["mHtFile"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem blastflag { get { return Items["blastflag"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vmemo { get { return Items["vmemo"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1 { get { return Items["vstatus1"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2 { get { return Items["nstatus2"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem mHtFileqpb { get { return Items["mHtFileqpb"];}}
/// <summary>
/// Among the classes here, hrts appears again only in hr_wm_pay_wm54.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem hrts { get { return Items["hrts"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vEduContent { get { return Items["vEduContent"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iEduPeriod { get { return Items["iEduPeriod"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem dEduStartDate { get { return Items["dEduStartDate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem dEduEndDate { get { return Items["dEduEndDate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rEduMethod { get { return Items["rEduMethod"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rEduType { get { return Items["rEduType"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nEduPay { get { return Items["nEduPay"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rEduAfford { get { return Items["rEduAfford"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iWorkYear { get { return Items["iWorkYear"];}}
	}
              /// <summary>
              /// hr_hi_pay repeats the same read-only lookup pattern. Its first property is named
              /// PK_ followed by the class name, as in hr_ht_edu and hr_hi_partjob.
              /// </summary>
              public class hr_hi_pay : UFIDA.U8.HR.Framework.EM.EntityManaged {
public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_hi_pay { get { return Items["PK_hr_hi_pay"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_Num { get { return Items["cPsn_Num"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID { get { return Items["iRecordID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem blastflag { get { return Items["blastflag"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1 { get { return Items["vstatus1"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2 { get { return Items["nstatus2"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nsalary { get { return Items["nsalary"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nsalaryamt { get { return Items["nsalaryamt"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem csalarygrade { get { return Items["csalarygrade"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem csalarylevel { get { return Items["csalarylevel"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nbasesalary { get { return Items["nbasesalary"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem ndutysalary { get { return Items["ndutysalary"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nlevelsalary { get { return Items["nlevelsalary"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nagesalary { get { return Items["nagesalary"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem ntrysalary { get { return Items["ntrysalary"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nbackshish { get { return Items["nbackshish"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem njhsalary { get { return Items["njhsalary"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nfoodshish { get { return Items["nfoodshish"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nareasubsidy { get { return Items["nareasubsidy"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nhardsubsidy { get { return Items["nhardsubsidy"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nprize { get { return Items["nprize"];}}
/// <summary>
/// csalaryleveltype is a different key from csalarylevel above, even though one name begins with
/// the other. The whole literal is passed to the indexer, so the two getters stay apart.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem csalaryleveltype { get { return Items["csalaryleveltype"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem ngradesalary { get { return Items["ngradesalary"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem njobsubsidy { get { return Items["njobsubsidy"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem norther { get { return Items["norther"];}}
	}
              /// <summary>
              /// hr_hi_partjob follows the PK_-plus-class-name naming and carries the shared record
              /// key group. Its cDepCode is capitalised differently from the cdepcode key in
              /// hr_wm_typesets and hr_wm_pay_wm54.
              /// </summary>
              public class hr_hi_partjob : UFIDA.U8.HR.Framework.EM.EntityManaged {
public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_hi_partjob { get { return Items["PK_hr_hi_partjob"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_Num { get { return Items["cPsn_Num"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID { get { return Items["iRecordID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem blastflag { get { return Items["blastflag"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1 { get { return Items["vstatus1"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2 { get { return Items["nstatus2"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rDChgType { get { return Items["rDChgType"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rhpStatus { get { return Items["rhpStatus"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cDepCode { get { return Items["cDepCode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cjobcode { get { return Items["cjobcode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cDutycode { get { return Items["cDutycode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rDutyLev { get { return Items["rDutyLev"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rholdpostWay { get { return Items["rholdpostWay"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rhpreason { get { return Items["rhpreason"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vhpAuthUnit { get { return Items["vhpAuthUnit"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vAuthorizeDoc { get { return Items["vAuthorizeDoc"];}}
/// <summary>
/// dbegindate and denddate reuse the spellings in hr_ht_edu. hr_wm_pay_wm54 also has denddate but
/// pairs it with dstartdate, so a caller moving between these classes must change the start-date
/// property name.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem dbegindate { get { return Items["dbegindate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem denddate { get { return Items["denddate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem dremovDate { get { return Items["dremovDate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rremovMode { get { return Items["rremovMode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rremovReason { get { return Items["rremovReason"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vrmAuthUnit { get { return Items["vrmAuthUnit"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vrmAuthDoc { get { return Items["vrmAuthDoc"];}}
	}
              /// <summary>
              /// Unlike the classes above, hr_bd_vouchertype_Base has no PK_ property and none of
              /// the iRecordID group. The contents of keys such as cFrom and cWhere are neither
              /// read nor built anywhere in this file.
              /// </summary>
              public class hr_bd_vouchertype_Base : UFIDA.U8.HR.Framework.EM.EntityManaged {
public UFIDA.U8.HR.Framework.EM.EntityItem cSub_ID { get { return Items["cSub_ID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cBusinessID { get { return Items["cBusinessID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cBusinessDesc { get { return Items["cBusinessDesc"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cJoinRule { get { return Items["cJoinRule"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cUniqueKey { get { return Items["cUniqueKey"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iSysFlag { get { return Items["iSysFlag"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem bEndGrade { get { return Items["bEndGrade"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cSupBusinessID { get { return Items["cSupBusinessID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iLevels { get { return Items["iLevels"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cFrom { get { return Items["cFrom"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cWhere { get { return Items["cWhere"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cPsnFilterQueryItem { get { return Items["cPsnFilterQueryItem"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iCardCode { get { return Items["iCardCode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iRosterCode { get { return Items["iRosterCode"];}}
/// <summary>
/// HR_BD_QueryStatWay spells LocaleID the same way, but hr_bd_CheckFormula uses localeid in lower
/// case, which gives a differently named property there.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem LocaleID { get { return Items["LocaleID"];}}
	}
              /// <summary>
              /// HR_BD_QueryStatWay exposes four items. Its iOrder key also appears in
              /// hr_bd_CheckFormula and hr_tm_PeriodParameters, each time as a separate property of
              /// its own class.
              /// </summary>
              public class HR_BD_QueryStatWay : UFIDA.U8.HR.Framework.EM.EntityManaged {
public UFIDA.U8.HR.Framework.EM.EntityItem vName { get { return Items["vName"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vFuncName { get { return Items["vFuncName"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iOrder { get { return Items["iOrder"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem LocaleID { get { return Items["LocaleID"];}}
	}
              /// <summary>
              /// HR_BD_QueryItem offers the vSelect, vFrom and vWhere keys next to vFilterExpress.
              /// The class only hands back the EntityItem objects for them and never combines or
              /// checks their values.
              /// </summary>
              public class HR_BD_QueryItem : UFIDA.U8.HR.Framework.EM.EntityManaged {
public UFIDA.U8.HR.Framework.EM.EntityItem iDirID { get { return Items["iDirID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iFilterID { get { return Items["iFilterID"];}}
/// <summary>
/// Both the property name and the key are vFiterName, so callers must use that exact spelling.
/// Changing only one of the two would split the member name from the key it looks up.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem vFiterName { get { return Items["vFiterName"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vTableCode { get { return Items["vTableCode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iSetType { get { return Items["iSetType"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vFilterExpress { get { return Items["vFilterExpress"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cSubID { get { return Items["cSubID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vSelect { get { return Items["vSelect"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vFrom { get { return Items["vFrom"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vWhere { get { return Items["vWhere"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cTypeID { get { return Items["cTypeID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cUserID { get { return Items["cUserID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iShared { get { return Items["iShared"];}}
	}
              /// <summary>
              /// hr_bd_CheckFormula follows the same pattern with fourteen keys. Like the HR_BD
              /// classes, it has no record key group and no PK_ property.
              /// </summary>
              public class hr_bd_CheckFormula : UFIDA.U8.HR.Framework.EM.EntityManaged {
public UFIDA.U8.HR.Framework.EM.EntityItem cRuleId { get { return Items["cRuleId"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cRule { get { return Items["cRule"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cRuleName { get { return Items["cRuleName"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cRuleMsg { get { return Items["cRuleMsg"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cObj { get { return Items["cObj"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iObjType { get { return Items["iObjType"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cField { get { return Items["cField"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iMode { get { return Items["iMode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem bRun { get { return Items["bRun"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cAuthor { get { return Items["cAuthor"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iType { get { return Items["iType"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem bSys { get { return Items["bSys"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem localeid { get { return Items["localeid"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iOrder { get { return Items["iOrder"];}}
	}
              /// <summary>
              /// hr_wm_typesets names its first property pk_wm_typesets, in lower case and without
              /// the class name's hr_ prefix. Callers must use that spelling because the getter's
              /// name and key both follow it.
              /// </summary>
              public class hr_wm_typesets : UFIDA.U8.HR.Framework.EM.EntityManaged {
public UFIDA.U8.HR.Framework.EM.EntityItem pk_wm_typesets { get { return Items["pk_wm_typesets"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID { get { return Items["iRecordID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem blastflag { get { return Items["blastflag"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1 { get { return Items["vstatus1"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2 { get { return Items["nstatus2"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vtypecode { get { return Items["vtypecode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cdepcode { get { return Items["cdepcode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vperclscode { get { return Items["vperclscode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vsumm { get { return Items["vsumm"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vpayitem { get { return Items["vpayitem"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vdebitsub { get { return Items["vdebitsub"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vlendsub { get { return Items["vlendsub"];}}
	}
              /// <summary>
              /// hr_wm_pay_wm54 begins with PK_wm_pay_wm54, which also drops hr_. It ends with the
              /// record key group and hrts, which hr_ht_edu also has at other positions. Property
              /// order has no effect, because each getter looks up by name.
              /// </summary>
              public class hr_wm_pay_wm54 : UFIDA.U8.HR.Framework.EM.EntityManaged {
public UFIDA.U8.HR.Framework.EM.EntityItem PK_wm_pay_wm54 { get { return Items["PK_wm_pay_wm54"];}}
/// <summary>
/// cpsn_num and cpsn_name are lower-case keys. cpsn_num is the same idea spelled cPsn_Num in other
/// classes, so the property names differ across classes.
/// </summary>
public UFIDA.U8.HR.Framework.EM.EntityItem cpsn_num { get { return Items["cpsn_num"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cpsn_name { get { return Items["cpsn_name"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem cdepcode { get { return Items["cdepcode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem rpaytype { get { return Items["rpaytype"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem dpaydate { get { return Items["dpaydate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vpayyear { get { return Items["vpayyear"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vpaymonth { get { return Items["vpaymonth"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vpaycause { get { return Items["vpaycause"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem dstartdate { get { return Items["dstartdate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem denddate { get { return Items["denddate"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vpaymonths { get { return Items["vpaymonths"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem ncorpprice { get { return Items["ncorpprice"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nPatchcustbase { get { return Items["nPatchcustbase"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nPatchcorpscale { get { return Items["nPatchcorpscale"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nPatchcorpprice { get { return Items["nPatchcorpprice"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vmemo { get { return Items["vmemo"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID { get { return Items["iRecordID"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem blastflag { get { return Items["blastflag"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1 { get { return Items["vstatus1"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2 { get { return Items["nstatus2"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem hrts { get { return Items["hrts"];}}
	}
              /// <summary>
              /// hr_wa_adjuststdtemp exposes only three keys. None of them has a PK_ or pk_ name or
              /// belongs to the record key group.
              /// </summary>
              public class hr_wa_adjuststdtemp : UFIDA.U8.HR.Framework.EM.EntityManaged {
public UFIDA.U8.HR.Framework.EM.EntityItem vadjustoptcode { get { return Items["vadjustoptcode"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem icountorder { get { return Items["icountorder"];}}
public UFIDA.U8.HR.Framework.EM.EntityItem vslystdcode { get { return Items["vslystdcode"];}}
	}
	/// <summary>
	/// Serializable applies only to the class it precedes. From here to the end each class carries
	/// it, while the classes above do not.
	/// </summary>
	[Serializable]
    public class hr_tm_PeriodParameters : UFIDA.U8.HR.Framework.EM.EntityManaged {
		/// <summary>
		/// cDutyCode is a key here and in hr_tm_DutyParameters. The field pair after it is spelled
		/// cFieldCode and cFieldValue here but vFieldCode and vFieldValue there, so code that moves
		/// between the two classes must switch property names.
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem cDutyCode { get { return Items["cDutyCode"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem iOrder { get { return Items["iOrder"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem cFieldCode { get { return Items["cFieldCode"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem cFieldValue { get { return Items["cFieldValue"];}}
	}
	/// <summary>
	/// hr_tm_OriCardData_Back is marked Serializable like its neighbours. Its first key is
	/// uRecordId, which is neither the iRecordID of the record key group nor a PK_ name.
	/// </summary>
	[Serializable]
    public class hr_tm_OriCardData_Back : UFIDA.U8.HR.Framework.EM.EntityManaged {
		public UFIDA.U8.HR.Framework.EM.EntityItem uRecordId { get { return Items["uRecordId"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_Num { get { return Items["cPsn_Num"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem vCardNo { get { return Items["vCardNo"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem dDateTime { get { return Items["dDateTime"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem bManual { get { return Items["bManual"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem bDuty { get { return Items["bDuty"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem bOverTime { get { return Items["bOverTime"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem iPeriodId { get { return Items["iPeriodId"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem iFlag { get { return Items["iFlag"];}}
	}
	/// <summary>
	/// hr_tm_DutyParameters has three keys and no record key group. Its cDutyCode matches
	/// hr_tm_PeriodParameters, but its field keys start with v rather than c.
	/// </summary>
	[Serializable]
    public class hr_tm_DutyParameters : UFIDA.U8.HR.Framework.EM.EntityManaged {
		public UFIDA.U8.HR.Framework.EM.EntityItem cDutyCode { get { return Items["cDutyCode"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem vFieldCode { get { return Items["vFieldCode"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem vFieldValue { get { return Items["vFieldValue"];}}
	}
	/// <summary>
	/// hr_rt_requests is marked Serializable and is the only class in this file that overrides ID.
	/// </summary>
	[Serializable]
    public class hr_rt_requests : UFIDA.U8.HR.Framework.EM.EntityManaged {
		/// <summary>
		/// ID always returns the constant hr_rt_requests, the class name, whatever the instance
		/// holds. The other classes here keep whatever ID EntityManaged supplies.
		/// </summary>
		public override string ID {
			get {
				return "hr_rt_requests";
			}
		}
		/// <summary>
		/// pk_hr_rt_requests uses a lower-case pk and keeps the full class name, unlike the PK_ and
		/// pk_wm names in the other classes.
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_rt_requests { get { return Items["pk_hr_rt_requests"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem cBillNo { get { return Items["cBillNo"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem cBusinessId { get { return Items["cBusinessId"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem cReqDepCode { get { return Items["cReqDepCode"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem cReqPostCode { get { return Items["cReqPostCode"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem cPostReq { get { return Items["cPostReq"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem iCtrlNum { get { return Items["iCtrlNum"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem iHaveNum { get { return Items["iHaveNum"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem iPostReqNum { get { return Items["iPostReqNum"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem dArriveDate { get { return Items["dArriveDate"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem cReqReson { get { return Items["cReqReson"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem vMemo { get { return Items["vMemo"];}}
		/// <summary>
		/// iRecordID is spelled as in the other classes. The next three keys, however, are
		/// bLastFlag, vStatus1 and nStatus2 instead of blastflag, vstatus1 and nstatus2, so both
		/// the property names and the lookup literals differ from those classes.
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID { get { return Items["iRecordID"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem bLastFlag { get { return Items["bLastFlag"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem vStatus1 { get { return Items["vStatus1"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem nStatus2 { get { return Items["nStatus2"];}}
		/// <summary>
		/// iDepCtrlNum and iDepHaveNum are separate keys from iCtrlNum and iHaveNum above. This
		/// class returns each item on its own and computes no relation between them.
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem iDepCtrlNum { get { return Items["iDepCtrlNum"];}}
		public UFIDA.U8.HR.Framework.EM.EntityItem iDepHaveNum { get { return Items["iDepHaveNum"];}}
	}
}
