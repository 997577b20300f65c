/*
 * Maps each MPS service call onto one business object call: every method unwraps its parameter,
 * reads named values, casts each to the type the business object takes, calls a new business
 * object that _BO has given the caller's user context, and returns its result, or true where the
 * result is not passed on. No state is kept between calls, since each builds its own business
 * object. Every Save sits in a class without the _R suffix. Casts to value types unbox exactly, so
 * a missing value, or one stored under another type, throws before the business object is reached.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.MPS.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

namespace SelsaRo.U8.MPS.BF
{
    // The facades of MPSExecutor's calls: a call BF<name>_<method> is the method of BF<name>_R
    // (BF<name> for the calls that run in a new transaction), and hands its values to the business
    // object of <name>.

    public class BFPlanCode_R : BFMpsObject
    {
        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // PlanCode is cast to string, so a null value reaches the business object as null
            // rather than failing.
            return _Return(param, _BO(new BOPlanCode()).GetIdByCode((string)param["PlanCode"]));
        }

        public IServiceReturn IsReferenced(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Id must be a boxed int: a long or short under the key fails the unboxing with
            // InvalidCastException, and a missing value throws NullReferenceException.
            return _Return(param, _BO(new BOPlanCode()).IsReferenced((int)param["Id"]));
        }

        public IServiceReturn GetDefaultIdByPlanType(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // PlanType must be stored as an EnumPlanType value.
            return _Return(param, _BO(new BOPlanCode()).GetDefaultIdByPlanType((EnumPlanType)param["PlanType"]));
        }

        public IServiceReturn LoadAll(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads no values and returns the business object's whole list.
            return _Return(param, _BO(new BOPlanCode()).LoadAll());
        }
    }

    /// <summary>
    /// Plan code writes; by the naming rule above, these calls run in their own transaction.
    /// </summary>
    public class BFPlanCode : BFMpsObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Save's own result is not passed on; the caller gets true once Save returns without
            // throwing.
            _BO(new BOPlanCode()).Save((PlanCodeDs)param.DataObject);
            return _Return(param, true);
        }
    }

    public class BFATPRule_R : BFMpsObject
    {
        public IServiceReturn LoadAll(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads no values and returns every ATP rule the business object loads.
            return _Return(param, _BO(new BOATPRule()).LoadAll());
        }
    }

    public class BFATPRule : BFMpsObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Unlike BFPlanCode.Save, the business object's Save result goes back to the caller.
            return _Return(param, _BO(new BOATPRule()).Save((ATPRuleDs)param.DataObject));
        }
    }

    public class BFTimeBucket_R : BFMpsObject
    {
        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads the key Code, capitalised.
            return _Return(param, _BO(new BOTimeBucket()).LoadByCode((string)param["Code"]));
        }

        public IServiceReturn GetTbIdByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads the lowercase key code, not Code as LoadByCode does, and calls GetIdByCode, so
            // the facade's name and the business object's name differ.
            return _Return(param, _BO(new BOTimeBucket()).GetIdByCode((string)param["code"]));
        }

        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Command goes as a string with the int Id; which commands LoadData accepts is up to
            // BOTimeBucket.
            return _Return(param, _BO(new BOTimeBucket()).LoadData((string)param["Command"], (int)param["Id"]));
        }
    }

    public class BFTimeBucket : BFMpsObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Returns the business object's Save result.
            return _Return(param, _BO(new BOTimeBucket()).Save((TimeBucketDs)param.DataObject));
        }
    }

    public class BFTimeFence_R : BFMpsObject
    {
        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads the lowercase key code, unlike BFTimeBucket_R.LoadByCode.
            return _Return(param, _BO(new BOTimeFence()).LoadByCode((string)param["code"]));
        }

        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Same shape as the time bucket LoadData: a string Command and an int Id.
            return _Return(param, _BO(new BOTimeFence()).LoadData((string)param["Command"], (int)param["Id"]));
        }
    }

    public class BFTimeFence : BFMpsObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Returns the business object's Save result.
            return _Return(param, _BO(new BOTimeFence()).Save((TimeFenceDs)param.DataObject));
        }
    }

    public class BFNetDemand_R : BFMpsObject
    {
        public IServiceReturn LoadByCompositeCondition(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Condition must be a Hashtable; its entries reach the business object unchanged.
            return _Return(param, _BO(new BONetDemand()).LoadByCompositeCondition((Hashtable)param["Condition"]));
        }

        public IServiceReturn LoadByIds(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Ids must be an int array; a list, or an array of another element type, fails the
            // cast.
            return _Return(param, _BO(new BONetDemand()).LoadByIds((int[])param["Ids"]));
        }

        public IServiceReturn GetPlanner(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // PartId must be a boxed int.
            return _Return(param, _BO(new BONetDemand()).GetPlanner((int)param["PartId"]));
        }
    }

    public class BFNetDemand : BFMpsObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Returns the business object's Save result.
            return _Return(param, _BO(new BONetDemand()).Save((NetDemandDs)param.DataObject));
        }
    }

    public class BFSchedule_R : BFMpsObject
    {
        public IServiceReturn LoadBySoCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // BFSchedule_R and BFScheduleBak_R expose the same two loads with the same Paras
            // Hashtable and differ only in the flag given to the BOSchedule constructor: false
            // here.
            return _Return(param, _BO(new BOSchedule(false)).LoadBySoCode((Hashtable)param["Paras"]));
        }

        public IServiceReturn LoadByPartId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Same constructor flag as LoadBySoCode in this class.
            return _Return(param, _BO(new BOSchedule(false)).LoadByPartId((Hashtable)param["Paras"]));
        }
    }

    public class BFScheduleBak_R : BFMpsObject
    {
        public IServiceReturn LoadBySoCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // The flag given to BOSchedule is true here, the only difference from
            // BFSchedule_R.LoadBySoCode.
            return _Return(param, _BO(new BOSchedule(true)).LoadBySoCode((Hashtable)param["Paras"]));
        }

        public IServiceReturn LoadByPartId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Same flag true as LoadBySoCode above.
            return _Return(param, _BO(new BOSchedule(true)).LoadByPartId((Hashtable)param["Paras"]));
        }
    }

    public class BFMps_R : BFMpsObject
    {
        public IServiceReturn GetNetDemandById(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // DemandId holds an int array, not a single id.
            return _Return(param, _BO(new BOMps()).GetNetDemandById((int[])param["DemandId"]));
        }

        public IServiceReturn GetPlanPeriodSDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // mpsFlag is read as an int here, while MP03002 reads a bool under the same key.
            return _Return(param, _BO(new BOMps()).GetPlanPeriodSDate((int)param["mpsFlag"]));
        }

        public IServiceReturn MP02002(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole as a Hashtable; which keys it needs is decided by BOMps, as
            // for every Paras call in this class.
            return _Return(param, _BO(new BOMps()).MP02002((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP03002(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Two inventory codes as strings and mpsFlag as a boxed bool.
            return _Return(param, _BO(new BOMps()).MP03002((string)param["sInvCode"], (string)param["eInvCode"], (bool)param["mpsFlag"]));
        }

        public IServiceReturn MP03003(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads no values.
            return _Return(param, _BO(new BOMps()).MP03003());
        }

        public IServiceReturn MP03004(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            return _Return(param, _BO(new BOMps()).MP03004((string)param["sInvCode"], (string)param["eInvCode"]));
        }

        public IServiceReturn MP03005(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // status must be a byte array and is passed through unchanged.
            return _Return(param, _BO(new BOMps()).MP03005((string)param["sInvCode"], (string)param["eInvCode"], (byte[])param["status"]));
        }

        public IServiceReturn MP04002GetSODs(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04002GetSODs((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04002Source(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04002Source((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04002GetSchTotal(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04002GetSchTotal((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04003GetPartIds(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04003GetPartIds((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04003GetSchTotal(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04003GetSchTotal((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04003IsSoExist(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04003IsSoExist((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04004(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Although it sits in the _R class, this takes a persist parameter and hands over its
            // DataObject cast to Hashtable, not a keyed value.
            return _Return(param, _BO(new BOMps()).MP04004((Hashtable)param.DataObject));
        }

        public IServiceReturn MP04008GetDocById(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04008GetDocById((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04008GetDoc(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04008GetDoc((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04008GetPeggings(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04008GetPeggings((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP05004(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP05004((Hashtable)param["Paras"]));
        }

        public IServiceReturn GetRefDoId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).GetRefDoId((Hashtable)param["Paras"]));
        }

        public IServiceReturn GetDemandIdByInv(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads 23 values: every char, int and DateTime is unboxed, so each must be present
            // and of exactly that type, while strings and string arrays may be null. The start and
            // end pairs go in the business object's parameter order, start first.
            return _Return(param, _BO(new BOMps()).GetDemandIdByInv((char)param["flag"], (string)param["sInvCode"], (string)param["eInvCode"], (string[])param["sInvFree"], (string[])param["eInvFree"],
                (DateTime)param["sDate"], (DateTime)param["eDate"], (string)param["sSoCode"], (int)param["sSoSeq"], (string)param["eSoCode"], (int)param["eSoSeq"],
                (string)param["sExCode"], (int)param["sExSeq"], (string)param["eExCode"], (int)param["eExSeq"], (string)param["sPerson"], (string)param["ePerson"],
                (string)param["sDept"], (string)param["eDept"], (string)param["sCustCode"], (string)param["eCustCode"], (DateTime)param["sDueDate"], (DateTime)param["eDueDate"]));
        }

        public IServiceReturn GetInvUseableQty(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // PartIds must be an ArrayList.
            return _Return(param, _BO(new BOMps()).GetInvUseableQty((ArrayList)param["PartIds"]));
        }

        public IServiceReturn DelInvUseableQty(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads no values and returns true after the deletion.
            _BO(new BOMps()).DelInvUseableQty();
            return _Return(param, true);
        }

        public IServiceReturn GetCurrentStock(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).GetCurrentStock((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011OnHand(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // The MP04011 calls below each pass the same Paras Hashtable to their own BOMps
            // method.
            return _Return(param, _BO(new BOMps()).MP04011OnHand((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011SODemand(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011SODemand((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011RLDemand(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011RLDemand((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011PUSupply(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011PUSupply((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011SUBSupply(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011SUBSupply((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011MOSupply(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011MOSupply((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011PlanSupply(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011PlanSupply((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011Replace(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011Replace((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011GetSchTotal(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011GetSchTotal((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011FODemand(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011FODemand((Hashtable)param["Paras"]));
        }

        public IServiceReturn MP04011GetDemandPlanCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Paras is passed whole to BOMps.
            return _Return(param, _BO(new BOMps()).MP04011GetDemandPlanCode((Hashtable)param["Paras"]));
        }
    }

    /// <summary>
    /// BFMpsProcess_R holds the quantity update, while GetPlanCode sits in BFMpsProcess and so, by
    /// the naming rule above, runs in a new transaction.
    /// </summary>
    public class BFMpsProcess_R : BFMpsObject
    {
        public IServiceReturn UpdCrdQty(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Qty must be a boxed decimal, so a double or int under the key fails the cast; Ufts
            // is passed as a string.
            return _Return(param, _BO(new BOMpsProcess()).UpdCrdQty((string)param["PlanCode"], (decimal)param["Qty"], (string)param["Ufts"]));
        }
    }

    public class BFMpsProcess : BFMpsObject
    {
        public IServiceReturn GetPlanCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads no values and returns the business object's plan code.
            return _Return(param, _BO(new BOMpsProcess()).GetPlanCode());
        }
    }

    public class BFForecast_R : BFMpsObject
    {
        public IServiceReturn ReAverageFO(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Returns true after ReAverageFO rather than any value from it.
            _BO(new BOForecast()).ReAverageFO((int)param["ForecastId"]);
            return _Return(param, true);
        }

        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Same shape as the other LoadData calls: a string Command and an int Id.
            return _Return(param, _BO(new BOForecast()).LoadData((string)param["Command"], (int)param["Id"]));
        }
    }

    public partial class BFForecast : BFMpsObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Besides the ForecastDs, Save gets a second value read under AutoDocNoGenerateParam.
            return _Return(param, _BO(new BOForecast()).Save((ForecastDs)param.DataObject, (AutoDocNoGenerateParam)param["AutoDocNoGenerateParam"]));
        }
    }

    /// <summary>
    /// The four batch calls all go through BOForecast.Batch with the DataSet as their data object
    /// and differ only in the operation name passed as a string, which equals the facade method's
    /// name.
    /// </summary>
    public class BFForecastBatch : BFMpsObject
    {
        public IServiceReturn BatchClose(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Operation name BatchClose.
            return _Return(param, _BO(new BOForecast()).Batch((DataSet)param.DataObject, "BatchClose"));
        }

        public IServiceReturn BatchRevert(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Operation name BatchRevert.
            return _Return(param, _BO(new BOForecast()).Batch((DataSet)param.DataObject, "BatchRevert"));
        }

        public IServiceReturn BatchDelete(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Operation name BatchDelete.
            return _Return(param, _BO(new BOForecast()).Batch((DataSet)param.DataObject, "BatchDelete"));
        }

        public IServiceReturn BatchReAverageFO(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Operation name BatchReAverageFO.
            return _Return(param, _BO(new BOForecast()).Batch((DataSet)param.DataObject, "BatchReAverageFO"));
        }
    }

    public class BFForecastVersion_R : BFMpsObject
    {
        public IServiceReturn GetForecastVersionByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // The version code is read under Version.
            return _Return(param, _BO(new BOForecastVersion()).GetForecastVersionByCode((string)param["Version"]));
        }

        public IServiceReturn GetForecastVersionById(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads Id and calls GetForecastVersionById, whereas GetVersionById below reads
            // ForecastVsId and calls another business object method.
            return _Return(param, _BO(new BOForecastVersion()).GetForecastVersionById((int)param["Id"]));
        }

        public IServiceReturn GetDefaultIdByMpsFlag(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // MpsFlag must be stored as an EnumPlanType value.
            return _Return(param, _BO(new BOForecastVersion()).GetDefaultIdByMpsFlag((EnumPlanType)param["MpsFlag"]));
        }

        public IServiceReturn LoadAll(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads no values.
            return _Return(param, _BO(new BOForecastVersion()).LoadAll());
        }

        public IServiceReturn GetVersionById(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // ForecastVsId must be a boxed int.
            return _Return(param, _BO(new BOForecastVersion()).GetVersionById((int)param["ForecastVsId"]));
        }
    }

    public class BFForecastVersion : BFMpsObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Save's result is not passed on; the caller gets true.
            _BO(new BOForecastVersion()).Save((ForecastVsDs)param.DataObject);
            return _Return(param, true);
        }
    }

    public class BFMpsParameter_R : BFMpsObject
    {
        public IServiceReturn LoadByPlanType(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Type must be stored as an EnumPlanType value.
            return _Return(param, _BO(new BOMpsParameter()).LoadByPlanType((EnumPlanType)param["Type"]));
        }

        public IServiceReturn GetLstProDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Reads the same Type key as LoadByPlanType.
            return _Return(param, _BO(new BOMpsParameter()).GetLstProDate((EnumPlanType)param["Type"]));
        }
    }

    public class BFMpsParameter : BFMpsObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Returns the business object's Save result.
            return _Return(param, _BO(new BOMpsParameter()).Save((MpsParameterDs)param.DataObject));
        }
    }

    public class BFPlanProject_R : BFMpsObject
    {
        public IServiceReturn GetDefaultPlanProject(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // PlanType must be stored as an EnumPlanType value.
            return _Return(param, _BO(new BOPlanProject()).GetDefaultPlanProject((EnumPlanType)param["PlanType"]));
        }

        public IServiceReturn GetIdByPlanCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // PlanCode is read as a string.
            return _Return(param, _BO(new BOPlanProject()).GetIdByPlanCode((string)param["PlanCode"]));
        }

        public IServiceReturn GetIdByPlanCodeId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // PlanCodeId must be a boxed int.
            return _Return(param, _BO(new BOPlanProject()).GetIdByPlanCodeId((int)param["PlanCodeId"]));
        }

        public IServiceReturn LoadByProjectId(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // The key is Projectid, with a lowercase i, unlike ProjectId in BFPlanProject.
            return _Return(param, _BO(new BOPlanProject()).LoadByProjectId((int)param["Projectid"]));
        }

        public IServiceReturn GetIdByActiveFlag(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // PlanType must be stored as an EnumPlanType value.
            return _Return(param, _BO(new BOPlanProject()).GetIdByActiveFlag((EnumPlanType)param["PlanType"]));
        }
    }

    public class BFPlanProject : BFMpsObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Returns the business object's Save result.
            return _Return(param, _BO(new BOPlanProject()).Save((PlanProjectDs)param.DataObject));
        }

        public IServiceReturn UpdateActiveFlag(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // ProjectId and ActiveFlag are unboxed as int and bool; the caller gets true.
            _BO(new BOPlanProject()).UpdateActiveFlag((int)param["ProjectId"], (bool)param["ActiveFlag"]);
            return _Return(param, true);
        }

        public IServiceReturn DeleteProjectIdData(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // Returns true once DeleteProjectIdData returns.
            _BO(new BOPlanProject()).DeleteProjectIdData((int)param["ProjectId"]);
            return _Return(param, true);
        }
    }
}
