/*
 * Holds one row that combines fields of the hr_pf_TempIndex and hr_pf_TopIndex tables as a
 * property bag, and checks its contents. Every typed property reads or writes a wrapper object in
 * one shared Hashtable through GetAttrib and SetAttrib. The keys of that table are upper-cased and
 * trimmed, so lookups ignore case and outer spaces. The copying constructor registers fresh
 * wrappers under each key and then copies only their values from the source, so the copy holds its
 * own wrapper objects. Check requires the index and index-class references to be filled,
 * CheckAttendeesPercent requires the five relationship weights to add up to exactly 1, and
 * GetAttribNameList builds the field list from both table schemas once and then caches it.
 */
#pragma warning disable 436
using System;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
namespace SelsaRo.U8.HR.Performance.BL
{
    // KPIScorePercentItem 的摘要说明
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class KPIScorePercentItem : BaseBussinessItem
    {
        /// <summary>
        /// Cache filled by GetAttribNameList on its first call. It is null until then, and
        /// GetArrayList returns null before that call too.
        /// </summary>
        ArrayList m_pArrayList;
        PersistBroker pPersistBroker;

        #region 构造函数
        /// <summary>
        /// Registers no attributes, so every typed getter returns null until SetAttrib has stored a
        /// wrapper under its key. For example, KPIGUID is null here, and Check would throw when it
        /// reads KPIGUID.Value.
        /// </summary>
        public KPIScorePercentItem()
        {

        }

        /// <summary>
        /// Copies objItem into a new item. Each key first gets a new empty wrapper of the matching
        /// type, and only the Value is copied into it afterwards, so the two items never share
        /// wrapper instances. An exception raised during the copy is caught and not rethrown, and
        /// any attributes not yet copied keep their empty defaults.
        /// </summary>
        public KPIScorePercentItem(KPIScorePercentItem objItem)
        {//克隆对象用
            try
            {
                this.DataState = objItem.DataState;
                this.DataType = objItem.DataType;

                {
                    // Each wrapper type here must match the cast in the property getter for that
                    // key, e.g. DoubleEx for nSuperiorPower. A getter casts the stored object
                    // directly, so a mismatched type would throw InvalidCastException on the first
                    // read.
                    DoubleEx pDy = new DoubleEx();
                    this.SetAttrib("hr_pf_TempIndex-nSuperiorPower", pDy);
                }
                {
                    DoubleEx pDy = new DoubleEx();
                    this.SetAttrib("hr_pf_TempIndex-nHomopolarityPower", pDy);
                }
                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TempIndex-vGradeStd", pDy);
                }
                {
                    DoubleEx pDy = new DoubleEx();
                    this.SetAttrib("hr_pf_TempIndex-nIndirectSupPower", pDy);
                }
                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TempIndex-rStandard", pDy);
                }
                {
                    // The TempIndex primary key registered here backs ObjectGUID, and the TopIndex
                    // primary key below backs PFTOPKPIGUID; both are GuidEX rather than StringEX.
                    GuidEX pDy = new GuidEX();
                    this.SetAttrib("hr_pf_TempIndex-PK_hr_pf_TempIndex", pDy);
                }
                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TopIndex-rPerformTemplet", pDy);
                }
                {
                    GuidEX pDy = new GuidEX();
                    this.SetAttrib("hr_pf_TopIndex-PK_hr_pf_TopIndex", pDy);
                }
                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TopIndex-rTopStandard", pDy);
                }
                {
                    DoubleEx pDy = new DoubleEx();
                    this.SetAttrib("hr_pf_TempIndex-nStandardPower", pDy);
                }
                {
                    DoubleEx pDy = new DoubleEx();
                    this.SetAttrib("hr_pf_TempIndex-nSelfPower", pDy);
                }

                {
                    // Two separate hrts keys are registered, one for each table. They back
                    // TimeFlag and TopIndexTimeFlag respectively, so the two timestamps never
                    // overwrite each other.
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TempIndex-hrts", pDy);
                }
                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TopIndex-hrts", pDy);
                }
                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TempIndex-rTopIndex", pDy);
                }
                {
                    DoubleEx pDy = new DoubleEx();
                    this.SetAttrib("hr_pf_TopIndex-nTopStardardPower", pDy);
                }
                {
                    DoubleEx pDy = new DoubleEx();
                    this.SetAttrib("hr_pf_TempIndex-nJuniorPower", pDy);
                }

                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TempIndex-vScoreFormula", pDy);
                }
                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TempIndex-vDependName", pDy);
                }
                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TempIndex-vDependFormula", pDy);
                }
                {
                    StringEX pDy = new StringEX();
                    this.SetAttrib("hr_pf_TempIndex-rIndexType", pDy);
                }
                {
                    BoolEx pDy = new BoolEx();
                    this.SetAttrib("hr_pf_TempIndex-bBrowse", pDy);
                }
                {
                    BoolEx pDy = new BoolEx();
                    this.SetAttrib("hr_pf_TempIndex-bDetail", pDy);
                }
                {
                    BoolEx pDy = new BoolEx();
                    this.SetAttrib("hr_pf_TempIndex-bRepeat", pDy);
                }
                {
                    BoolEx pDy = new BoolEx();
                    this.SetAttrib("hr_pf_TempIndex-bRepeatYJ", pDy);
                }
                {
                    // The YJ-suffixed keys form a second, independent set beside iXmlID,
                    // iAnalysisWay, iQueryJoinMethod and bRepeat. Each member of a pair is copied
                    // separately below.
                    LongEx pDy = new LongEx();
                    this.SetAttrib("hr_pf_TempIndex-iXmlID", pDy);
                }
                {
                    LongEx pDy = new LongEx();
                    this.SetAttrib("hr_pf_TempIndex-iXmlIDYJ", pDy);
                }
                {
                    LongEx pDy = new LongEx();
                    this.SetAttrib("hr_pf_TempIndex-iAnalysisWay", pDy);
                }
                {
                    LongEx pDy = new LongEx();
                    this.SetAttrib("hr_pf_TempIndex-iAnalysisWayYJ", pDy);
                }
                {
                    LongEx pDy = new LongEx();
                    this.SetAttrib("hr_pf_TempIndex-iQueryJoinMethod", pDy);
                }
                {
                    LongEx pDy = new LongEx();
                    this.SetAttrib("hr_pf_TempIndex-iQueryJoinMethodYJ", pDy);
                }

                // Each null check skips a property the source never registered, such as on a
                // source built with the parameterless constructor; the target then keeps its empty
                // wrapper. The assignments write into this item's wrappers, so every property
                // copied here needs its key registered in the blocks above.
                if (objItem.DirectSuperiorScorePercent != null) this.DirectSuperiorScorePercent.Value = objItem.DirectSuperiorScorePercent.Value;
                if (objItem.FellowScorePercent != null) this.FellowScorePercent.Value = objItem.FellowScorePercent.Value;
                if (objItem.GradeStandard != null) this.GradeStandard.Value = objItem.GradeStandard.Value;
                if (objItem.InDirectSuperiorScorePercent != null) this.InDirectSuperiorScorePercent.Value = objItem.InDirectSuperiorScorePercent.Value;
                this.IsTemplate = objItem.IsTemplate;
                if (objItem.KPIGUID != null) this.KPIGUID.Value = objItem.KPIGUID.Value;
                this.m_DataState = objItem.m_DataState;
                if (objItem.ObjectGUID != null) this.ObjectGUID.Value = objItem.ObjectGUID.Value;
                if (objItem.PFTEMPLETGUID != null) this.PFTEMPLETGUID.Value = objItem.PFTEMPLETGUID.Value;
                if (objItem.PFTOPKPIGUID != null) this.PFTOPKPIGUID.Value = objItem.PFTOPKPIGUID.Value;
                if (objItem.PFTOPKPIKEY != null) this.PFTOPKPIKEY.Value = objItem.PFTOPKPIKEY.Value;
                if (objItem.ScorePercent != null) this.ScorePercent.Value = objItem.ScorePercent.Value;
                if (objItem.SelfScorePercent != null) this.SelfScorePercent.Value = objItem.SelfScorePercent.Value;
                if (objItem.TimeFlag != null) this.TimeFlag.Value = objItem.TimeFlag.Value;
                if (objItem.TopIndexTimeFlag != null) this.TopIndexTimeFlag.Value = objItem.TopIndexTimeFlag.Value;
                if (objItem.TOPKPIGUID != null) this.TOPKPIGUID.Value = objItem.TOPKPIGUID.Value;
                if (objItem.TopKPIPercent != null) this.TopKPIPercent.Value = objItem.TopKPIPercent.Value;
                if (objItem.UnderlingScorePercent != null) this.UnderlingScorePercent.Value = objItem.UnderlingScorePercent.Value;
                if (objItem.rIndexType != null) this.rIndexType.Value = objItem.rIndexType.Value;
                if (objItem.bBrowse != null) this.bBrowse.Value = objItem.bBrowse.Value;
                if (objItem.bDetail != null) this.bDetail.Value = objItem.bDetail.Value;
                if (objItem.vScoreFormula != null) this.vScoreFormula.Value = objItem.vScoreFormula.Value;
                if (objItem.vDependFormula != null) this.vDependFormula.Value = objItem.vDependFormula.Value;
                if (objItem.vDependName != null) this.vDependName.Value = objItem.vDependName.Value;
                if (objItem.iXmlID != null) this.iXmlID.Value = objItem.iXmlID.Value;
                if (objItem.iAnalysisWay != null) this.iAnalysisWay.Value = objItem.iAnalysisWay.Value;
                if (objItem.iQueryJoinMethod != null) this.iQueryJoinMethod.Value = objItem.iQueryJoinMethod.Value;
                if (objItem.bRepeat != null) this.bRepeat.Value = objItem.bRepeat.Value;
                if (objItem.iXmlIDYJ != null) this.iXmlIDYJ.Value = objItem.iXmlIDYJ.Value;
                if (objItem.iAnalysisWayYJ != null) this.iAnalysisWayYJ.Value = objItem.iAnalysisWayYJ.Value;
                if (objItem.iQueryJoinMethodYJ != null) this.iQueryJoinMethodYJ.Value = objItem.iQueryJoinMethodYJ.Value;
                if (objItem.bRepeatYJ != null) this.bRepeatYJ.Value = objItem.bRepeatYJ.Value;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Stops at the first failure, so at most one message is reported, and KPIGUID (TempIndex
        /// rStandard) is checked before TOPKPIGUID (TempIndex rTopIndex). A value made only of
        /// spaces counts as empty because of Trim. Both properties must be registered and hold a
        /// non-null Value, or the Trim call throws.
        /// </summary>
        public override ResultInfo Check()
        {
            ResultInfo rst = new ResultInfo();
            rst.ISSuccess = true;

            if (this.KPIGUID.Value.Trim() == "")
            {
                rst.ISSuccess = false;
                rst.ErrorMessage = "每行必须输入指标信息!";
                return rst;
            }

            if (this.TOPKPIGUID.Value.Trim() == "")
            {
                rst.ISSuccess = false;
                rst.ErrorMessage = "每行必须输入指标类信息!";
                return rst;
            }

            return rst;
        }

        /// <summary>
        /// Always returns null, so callers get no per-cell result from this item whatever the cell
        /// name or value.
        /// </summary>
        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            return null;
        }

        /// <summary>
        /// Converts the indirect superior, direct superior, fellow, self and underling weights to
        /// decimal and succeeds only when their sum is exactly 1. For example, 0.4+0.3+0.1+0.1+0.1
        /// passes, while 0.4+0.3+0.2+0+0 gives 0.9 and fails. ScorePercent and TopKPIPercent are
        /// not part of the sum.
        /// </summary>
        public ResultInfo CheckAttendeesPercent()
        {
            ResultInfo rst = new ResultInfo();

            if ((Convert.ToDecimal(this.InDirectSuperiorScorePercent.Value) + Convert.ToDecimal(this.DirectSuperiorScorePercent.Value)
                + Convert.ToDecimal(this.FellowScorePercent.Value) + Convert.ToDecimal(this.SelfScorePercent.Value)
                + Convert.ToDecimal(this.UnderlingScorePercent.Value)) == 1)
            {
                rst.ISSuccess = true;
            }
            else
            {
                rst.ISSuccess = false;
                // On failure, the message names the index by a value that
                // TableRecordAccesser.GetRefVal reads for the hr_pf_TempIndex rStandard reference
                // held in KPIGUID. The user therefore sees that value, not the raw key.
                string strstd = TableRecordAccesser.GetRefVal("hr_pf_TempIndex", "rStandard", this.KPIGUID.Value);
                rst.ErrorMessage = "所选择的指标'" + strstd + "'的各关系权重之和不等于1!";
            }

            return rst;
        }
        #endregion
        #region 属性

        /// <summary>
        /// No attribute key backs this property: reads give null and writes are not stored, and the
        /// copy constructor does not copy it.
        /// </summary>
        public DoubleEx ClientScorePercent
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Backed by the TempIndex vGradeStd key. Like every typed property here, it returns the
        /// stored wrapper itself, so setting its Value changes this item directly without a call to
        /// SetAttrib.
        /// </summary>
        public StringEX GradeStandard
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TempIndex-vGradeStd");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-vGradeStd", value);
            }
        }

        /// <summary>
        /// Backed by the TempIndex nSuperiorPower key, and one of the five weights summed by
        /// CheckAttendeesPercent.
        /// </summary>
        public DoubleEx DirectSuperiorScorePercent
        {
            get
            {
                return (DoubleEx)this.GetAttrib("hr_pf_TempIndex-nSuperiorPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-nSuperiorPower", value);
            }
        }

        /// <summary>
        /// Backed by the TempIndex nHomopolarityPower key, and another of the five weights summed
        /// by CheckAttendeesPercent.
        /// </summary>
        public DoubleEx FellowScorePercent
        {
            get
            {
                return (DoubleEx)this.GetAttrib("hr_pf_TempIndex-nHomopolarityPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-nHomopolarityPower", value);
            }
        }

        #region 一些方法供外部调用
        /// <summary>
        /// Returns the cached list without building it, so call GetAttribNameList first or this
        /// gives null.
        /// </summary>
        public ArrayList GetArrayList()
        {
            return this.m_pArrayList;
        }

        /// <summary>
        /// Exposes the live Hashtable, so entries a caller adds or removes change this item's
        /// attributes at once. The keys stored in it are upper-cased and trimmed.
        /// </summary>
        public Hashtable GetUniqueInstanceList()
        {
            return this.uniqueInstanceList;
        }
        #endregion

        /// <summary>
        /// Casts whatever is stored to ExtendDataType. An unknown key yields null, and a stored
        /// object of another type throws InvalidCastException.
        /// </summary>
        public override ExtendDataType GetAttrib(string AttribName)
        {
            return (ExtendDataType)GetUniqueInstance(AttribName);
        }

        /// <summary>
        /// Built only once: later calls return the same list object, even if it came out empty
        /// because neither schema was found. The fields of hr_pf_TempIndex come first, then those
        /// of hr_pf_TopIndex, each as an ExtendFieldName holding the table code and the field code.
        /// A missing schema, a null field list or a null field entry is skipped rather than
        /// reported.
        /// </summary>
        public override ArrayList GetAttribNameList()
        {
            if (this.m_pArrayList != null)
            {
                return this.m_pArrayList;
            }

            // The list is cached before the schemas load. If a loader call throws, the partial
            // list stays cached, and the next call returns it as it is.
            this.m_pArrayList = new ArrayList();
            ExtendFieldName FieldName;
            SchemaTable objSchema = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_TempIndex");

            if (objSchema != null)
            {
                ArrayList Schemalist = objSchema.GetFieldSchemas();
                if (Schemalist != null)
                {
                    for (int i = 0; i < Schemalist.Count; i++)
                    {
                        SchemaField tmpSchema = (SchemaField)Schemalist[i];
                        if (tmpSchema != null)
                        {
                            FieldName = new ExtendFieldName("", "");
                            FieldName.TableCode = objSchema.TableCode;
                            FieldName.FieldCode = tmpSchema.itemCode;
                            this.m_pArrayList.Add(FieldName);
                        }
                    }
                }
            }

            // Same loop for the second table; its fields are appended to the same list after the
            // first table's fields.
            objSchema = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_TopIndex");

            if (objSchema != null)
            {
                ArrayList Schemalist = objSchema.GetFieldSchemas();
                if (Schemalist != null)
                {
                    for (int i = 0; i < Schemalist.Count; i++)
                    {
                        SchemaField tmpSchema = (SchemaField)Schemalist[i];
                        if (tmpSchema != null)
                        {
                            FieldName = new ExtendFieldName("", "");
                            FieldName.TableCode = objSchema.TableCode;
                            FieldName.FieldCode = tmpSchema.itemCode;
                            this.m_pArrayList.Add(FieldName);
                        }
                    }
                }
            }
            return this.m_pArrayList;
        }

        /// <summary>
        /// Backed by the TempIndex nIndirectSupPower key, and one of the five weights in
        /// CheckAttendeesPercent.
        /// </summary>
        public DoubleEx InDirectSuperiorScorePercent
        {
            get
            {
                return (DoubleEx)this.GetAttrib("hr_pf_TempIndex-nIndirectSupPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-nIndirectSupPower", value);
            }
        }

        public StringEX rIndexType
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TempIndex-rIndexType");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-rIndexType", value);
            }
        }

        /// <summary>
        /// The getter always returns true and the setter does not store its value, so assigning
        /// IsTemplate, including in the copy constructor, leaves the result unchanged.
        /// </summary>
        public bool IsTemplate
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Backed by the TempIndex rStandard key, not by a primary key. Check requires it to be
        /// non-blank, and CheckAttendeesPercent passes it to GetRefVal.
        /// </summary>
        public StringEX KPIGUID
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TempIndex-rStandard");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-rStandard", value);
            }
        }

        /// <summary>
        /// Backed by the TempIndex nStandardPower key; it is kept apart from the five relationship
        /// weights and is not checked by CheckAttendeesPercent.
        /// </summary>
        public DoubleEx ScorePercent
        {
            get
            {
                return (DoubleEx)this.GetAttrib("hr_pf_TempIndex-nStandardPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-nStandardPower", value);
            }
        }

        /// <summary>
        /// Backed by the TempIndex nSelfPower key, and one of the five weights in
        /// CheckAttendeesPercent.
        /// </summary>
        public DoubleEx SelfScorePercent
        {
            get
            {
                return (DoubleEx)this.GetAttrib("hr_pf_TempIndex-nSelfPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-nSelfPower", value);
            }
        }

        #region 存储属性

        /// <summary>
        /// 存储属性
        /// </summary>
        /// <param name="AttribName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public override BoolEx SetAttrib(string AttribName, object Value)
        {
            // Returns null whatever happens. Storing the value and normalizing the key are both
            // done in SetUniqueInstance.
            SetUniqueInstance(AttribName, Value);
            return null;
        }

        /// <summary>
        /// Maps each normalized attribute name to its wrapper. For example,
        /// "hr_pf_TempIndex-rStandard" is stored as "HR_PF_TEMPINDEX-RSTANDARD", so any casing of a
        /// name reaches the same entry.
        /// </summary>
        private Hashtable uniqueInstanceList = new Hashtable();

        /// <summary>
        /// Returns null for a missing key instead of throwing, which is why the typed getters give
        /// null for attributes that were never registered.
        /// </summary>
        public object GetUniqueInstance(string SigletonObjKey)
        {
            if (this.uniqueInstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
            {
                return this.uniqueInstanceList[SigletonObjKey.ToUpper().Trim()];
            }

            return null;
        }

        public void SetUniqueInstance(string SigletonObjKey, object Instance)
        {
            // Recreates the table if it has been set to null, so a store never fails on a missing
            // table.
            if (this.uniqueInstanceList == null) this.uniqueInstanceList = new Hashtable();
            // Hashtable.Add throws ArgumentException on an existing key, so the old entry is
            // removed first. The net effect is a replace: a second SetAttrib with the same name
            // swaps in the new wrapper.
            if (this.uniqueInstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
            {
                this.uniqueInstanceList.Remove(SigletonObjKey.ToUpper().Trim());
            }

            this.uniqueInstanceList.Add(SigletonObjKey.ToUpper().Trim(), Instance);
        }
        #endregion

        /// <summary>
        /// Backed by the TempIndex nJuniorPower key, the fifth weight in CheckAttendeesPercent.
        /// </summary>
        public DoubleEx UnderlingScorePercent
        {
            get
            {
                return (DoubleEx)this.GetAttrib("hr_pf_TempIndex-nJuniorPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-nJuniorPower", value);
            }
        }

        public BoolEx bBrowse
        {
            get
            {
                return (BoolEx)this.GetAttrib("hr_pf_TempIndex-bBrowse");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-bBrowse", value);
            }
        }

        public BoolEx bDetail
        {
            get
            {
                return (BoolEx)this.GetAttrib("hr_pf_TempIndex-bDetail");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-bDetail", value);
            }
        }

        public StringEX vScoreFormula
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TempIndex-vScoreFormula");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-vScoreFormula", value);
            }
        }

        public StringEX vDependFormula
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TempIndex-vDependFormula");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-vDependFormula", value);
            }
        }

        public StringEX vDependName
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TempIndex-vDependName");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-vDependName", value);
            }
        }

        public LongEx iXmlID
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TempIndex-iXmlID");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-iXmlID", value);
            }
        }

        /// <summary>
        /// The YJ variant of iXmlID, stored under its own key, so setting one of the pair never
        /// changes the other.
        /// </summary>
        public LongEx iXmlIDYJ
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TempIndex-iXmlIDYJ");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-iXmlIDYJ", value);
            }
        }

        public LongEx iAnalysisWay
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TempIndex-iAnalysisWay");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-iAnalysisWay", value);
            }
        }

        public LongEx iAnalysisWayYJ
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TempIndex-iAnalysisWayYJ");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-iAnalysisWayYJ", value);
            }
        }

        public LongEx iQueryJoinMethod
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TempIndex-iQueryJoinMethod");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-iQueryJoinMethod", value);
            }
        }

        public LongEx iQueryJoinMethodYJ
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TempIndex-iQueryJoinMethodYJ");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-iQueryJoinMethodYJ", value);
            }
        }

        public BoolEx bRepeat
        {
            get
            {
                return (BoolEx)this.GetAttrib("hr_pf_TempIndex-bRepeat");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-bRepeat", value);
            }
        }

        public BoolEx bRepeatYJ
        {
            get
            {
                return (BoolEx)this.GetAttrib("hr_pf_TempIndex-bRepeatYJ");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-bRepeatYJ", value);
            }
        }
        #region 设置属性
        /// <summary>
        /// Read from the TempIndex rTopIndex field, not from a TopIndex key. Check requires it to
        /// be non-blank.
        /// </summary>
        public StringEX TOPKPIGUID
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TempIndex-rTopIndex");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-rTopIndex", value);
            }
        }

        /// <summary>
        /// Backed by the TopIndex nTopStardardPower key, the weight of the top-level index itself.
        /// </summary>
        public DoubleEx TopKPIPercent
        {
            get
            {
                return (DoubleEx)this.GetAttrib("hr_pf_TopIndex-nTopStardardPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TopIndex-nTopStardardPower", value);
            }
        }

        /// <summary>
        /// Backed by the TopIndex rPerformTemplet key.
        /// </summary>
        public StringEX PFTEMPLETGUID
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TopIndex-rPerformTemplet");
            }
            set
            {
                this.SetAttrib("hr_pf_TopIndex-rPerformTemplet", value);
            }
        }

        /// <summary>
        /// A GuidEX under the TopIndex primary key, whereas PFTOPKPIKEY below is a StringEX under
        /// the rTopStandard key.
        /// </summary>
        public GuidEX PFTOPKPIGUID
        {
            get
            {
                return (GuidEX)this.GetAttrib("hr_pf_TopIndex-PK_hr_pf_TopIndex");
            }
            set
            {
                this.SetAttrib("hr_pf_TopIndex-PK_hr_pf_TopIndex", value);
            }
        }

        public StringEX PFTOPKPIKEY
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TopIndex-rTopStandard");
            }
            set
            {
                this.SetAttrib("hr_pf_TopIndex-rTopStandard", value);
            }
        }
        #endregion
        /// <summary>
        /// Overrides the base time flag with the TempIndex hrts key. The TopIndex hrts key is kept
        /// in TopIndexTimeFlag, so the timestamps of both rows are kept in one item.
        /// </summary>
        public override StringEX TimeFlag
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TempIndex-hrts");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-hrts", value);
            }
        }

        public StringEX TopIndexTimeFlag
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TopIndex-hrts");
            }
            set
            {
                this.SetAttrib("hr_pf_TopIndex-hrts", value);
            }
        }

        #region 属性
        /// <summary>
        /// A plain field that is not stored in the Hashtable, so neither GetAttribNameList nor
        /// GetUniqueInstanceList includes it. The copy constructor copies it directly.
        /// </summary>
        DataExistType m_DataState;
        public DataExistType DataState
        {
            get
            {
                return m_DataState;
            }
            set
            {
                m_DataState = value;
            }
        }
        #endregion

        /// <summary>
        /// Backed by the TempIndex primary key PK_hr_pf_TempIndex as a GuidEX, and registered by
        /// the copy constructor along with the other keys.
        /// </summary>
        public override GuidEX ObjectGUID//目标对象GUID
        {
            get
            {
                return (GuidEX)this.GetAttrib("hr_pf_TempIndex-PK_hr_pf_TempIndex");
            }
            set
            {
                this.SetAttrib("hr_pf_TempIndex-PK_hr_pf_TempIndex", value);
            }
        }
        #endregion        
    }
}
#pragma warning restore 436
