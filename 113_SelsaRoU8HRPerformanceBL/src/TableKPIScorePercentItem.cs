/*
 * Holds one detail row of per-indicator weights in an evaluation table, spanning fields of
 * hr_pf_TableIndex and hr_pf_TTopIndex. Every property reads and writes through
 * GetAttrib/SetAttrib, which store values in a hashtable keyed by "table-field" names that are
 * upper-cased and trimmed, so keys match regardless of case or padding. GetAttribNameList builds
 * the field-name list from both schema tables once and caches it. Check validates the required
 * values of the row in a fixed order. CheckAttendeesPercent requires the five relationship weights
 * to sum to exactly 1.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Performance.BL;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// TableKPIScorePercentItem 实体类的简要说明
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TableKPIScorePercentItem : BaseBussinessItem
    {
        public TableKPIScorePercentItem()
        {
        }

        /// <summary>
        /// 取得属性集合
        /// </summary>
        /// <returns></returns>
        public ArrayList GetArrayList()
        {
            // Returns the cached name list, which stays null until GetAttribNameList has run once.
            return this.m_pArrayList;
        }

        /// <summary>
        /// 附加唯一实例集合
        /// </summary>
        private Hashtable uniqueInstanceList = new Hashtable();

        /// <summary>
        /// When true, Check also requires bDetail for type "1" rows and bBrowse for type "2" rows.
        /// When false, those two checks are skipped.
        /// </summary>
        public bool IsGoFlow = true;

        /// <summary>
        /// Returns the live hashtable itself, so changes made through it change the item's values
        /// directly.
        /// </summary>
        public Hashtable GetUniqueInstanceList()
        {
            return uniqueInstanceList;
        }

        /// <summary>
        /// 获取附加唯一属性值
        /// </summary>
        /// <param name="SigletonObjKey"></param>
        /// <returns></returns>
        public object GetUniqueInstance(string SigletonObjKey)
        {
            // The key is normalized the same way SetUniqueInstance normalizes it, so
            // "hr_pf_TableIndex-bBrowse" and "HR_PF_TABLEINDEX-BBROWSE" find the same entry. A key
            // never set returns null, which is what the property getters then return.
            if (uniqueInstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
            {
                return uniqueInstanceList[SigletonObjKey.ToUpper().Trim()];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 设置附加属性值
        /// </summary>
        /// <param name="SigletonObjKey"></param>
        /// <param name="Instance"></param>
        public void SetUniqueInstance(string SigletonObjKey,object Instance)
        {
            // Recreates the table if it has been set to null, so a set never fails for lack of
            // storage.
            if (uniqueInstanceList == null)
            {
                uniqueInstanceList = new Hashtable();
            }

            // Hashtable.Add throws on an existing key, so the old entry is removed first. This
            // lets a repeated set replace the value.
            if (uniqueInstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
            {
                uniqueInstanceList.Remove(SigletonObjKey.ToUpper().Trim());
            }

            uniqueInstanceList.Add(SigletonObjKey.ToUpper().Trim(), Instance);
        }

        /// <summary>
        /// 表间权重明细行保存校验
        /// </summary>
        /// <returns></returns>
        public override ResultInfo Check()
        {
            // Starts as a success and returns at the first failed rule with its message. The rules
            // run in order: indicator, indicator class, weight, type, then the type-specific flag.
            ResultInfo ri = new ResultInfo();
            ri.ISSuccess = true;

            // A KPIGUID that trims to empty, such as "  ", fails the row.
            if (KPIGUID.Value.Trim() == "")
            {
                ri.ISSuccess = false;
                ri.ErrorMessage = "每行必须输入指标信息!";
                return ri;
            }
            if (TOPKPIGUID.Value.Trim() == "")
            {
                ri.ISSuccess = false;
                ri.ErrorMessage = "每行必须输入指标类信息!";
                return ri;
            }
         
            // Only a null weight fails here. A weight of 0 passes, because the value itself is not
            // range-checked.
            if (ScorePercent.IsNull)
            {
                ri.ISSuccess = false;
                ri.ErrorMessage = "每行必须输入指标权重!";
                return ri;
            }  
            if (rIndexType.IsNull || rIndexType.Value == "")
            {
                ri.ISSuccess = false;
                ri.ErrorMessage = "每行必须输入指标类型!";
                return ri;
            }

            // Only types "1" and "2" have an extra rule. Any other non-empty type passes once the
            // common checks succeed.
            if (rIndexType.Value == "1")
            {
                if (IsGoFlow && bDetail.IsNull)
                {
                    ri.ISSuccess = false;
                    ri.ErrorMessage = "评价类指标必须输入是否细分目标任务!";
                    return ri;
                }
            }
            else if (rIndexType.Value == "2")
            {
                if (IsGoFlow && bBrowse.IsNull)
                {
                    ri.ISSuccess = false;
                    ri.ErrorMessage = "计算类指标必须输入是否可浏览!";
                    return ri;
                }
            }
            return ri;
        }

        private bool GetGoFlowState()
        {
            bool flow;
            PerformanceProjectManager manager = new PerformanceProjectManager();
            PerformanceProject project = (PerformanceProject)manager.GetBussinessItem(new GuidEX(this.PFTEMPLETGUID.Value));
            PerformancePlanManager m = new PerformancePlanManager();
            PerformancePlan plan = (PerformancePlan)m.GetBussinessItem(new GuidEX(project.PlanPK.Value));
            flow = Convert.ToBoolean(plan.IsGoFlow.Value);
            return flow;
        }
     
       


        /// <summary>
        /// 单元格校验
        /// </summary>
        /// <param name="CellName"></param>
        /// <param name="CellValue"></param>
        /// <returns></returns>
        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            // Returns null, so this item produces no per-cell validation result.
            return null;
        }

        /// <summary>
        /// 关系权重和为1校验
        /// </summary>
        /// <returns></returns>
        public ResultInfo CheckAttendeesPercent()
        {
            ResultInfo ri=new ResultInfo();
            // Each weight is converted to decimal before summing, so the sum is compared with 1
            // exactly and no tolerance applies. For example, 0.1+0.2+0.3+0.2+0.2 sums to 1 and
            // passes, while 0.3+0.3+0.3+0+0 gives 0.9 and fails.
            if (Convert.ToDecimal(this.InDirectSuperiorScorePercent.Value) + Convert.ToDecimal(this.DirectSuperiorScorePercent.Value) + Convert.ToDecimal(this.FellowScorePercent.Value) + Convert.ToDecimal(this.SelfScorePercent.Value) + Convert.ToDecimal(this.UnderlingScorePercent.Value) == 1)
            {
                ri.ISSuccess=true;
            }
            else
            {
                ri.ISSuccess=false;
                // The indicator named in the error message is obtained through GetRefVal on
                // hr_pf_TableIndex.rStandard, keyed by KPIGUID.
                string ScoreName = TableRecordAccesser.GetRefVal("hr_pf_TableIndex", "rStandard", KPIGUID.Value);
               
                ri.ErrorMessage = "所选择的指标'" + ScoreName + "'的各关系权重之和不等于1!";
            
         
            }
                return ri;

         
        }
        /// <summary>
        /// 个人权重
        /// </summary>
        public DoubleEx ClientScorePercent
        {
            get
            {
                // This weight is not stored in the hashtable: reads return null and writes are
                // discarded. It therefore takes no part in the sum checked by
                // CheckAttendeesPercent.
                return null;
            }
            set
            {
            }
        }



        /// <summary>
        /// 直接领导权重
        /// </summary>
        public DoubleEx DirectSuperiorScorePercent
        {
            get
            {
                // Direct-superior weight, one of the five terms summed in CheckAttendeesPercent.
                return (DoubleEx)this.GetAttrib("hr_pf_TableIndex-nSuperiorPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-nSuperiorPower", value);
            }
        }



        /// <summary>
        /// 同级权重
        /// </summary>
        public DoubleEx FellowScorePercent
        {
            get
            {
                // Peer weight, another of the five terms summed in CheckAttendeesPercent.
                return (DoubleEx)this.GetAttrib("hr_pf_TableIndex-nHomopolarityPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-nHomopolarityPower", value);
            }
        }





        /// <summary>
        /// 重写基类的GetAttrib方法
        /// </summary>
        /// <param name="AttribName">属性名</param>
        /// <returns></returns>
        public override ExtendDataType GetAttrib(string AttribName)
        {
            // A null result for an unset key passes through the cast. A stored value that is not
            // an ExtendDataType throws InvalidCastException here, because SetAttrib accepts any
            // object.
            return (ExtendDataType)this.GetUniqueInstance(AttribName);

        }

        /// <summary>
        /// 重写基类的GetAttribNameList方法
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetAttribNameList()
        {
            // The list is built once and then reused, so later schema changes are not picked up by
            // this instance.
            if (m_pArrayList != null)
            {
                return m_pArrayList;
            }

            // hr_pf_TableIndex fields are added first, then hr_pf_TTopIndex fields, matching the
            // two key prefixes the properties use.
            m_pArrayList = new ArrayList();
            ExtendFieldName pRelation;
            SchemaTable schemaTable = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_TableIndex");
            SchemaField pTableSchemaStruct;
            // A missing schema table or field list is skipped, so the result can be an empty list
            // but is not null.
            if (schemaTable != null)
            {
                ArrayList fieldSchemas = schemaTable.GetFieldSchemas();
                if (fieldSchemas != null)
                {
                    for (int k = 0; k < fieldSchemas.Count; k++)
                    {
                        pTableSchemaStruct = (SchemaField)fieldSchemas[k];
                        if (pTableSchemaStruct != null)
                        {
                            // Each entry pairs the schema table code with the field's itemCode.
                            // Null field entries are left out.
                            pRelation = new ExtendFieldName("", "");
                            pRelation.TableCode = schemaTable.TableCode;
                            pRelation.FieldCode = pTableSchemaStruct.itemCode;

                            m_pArrayList.Add(pRelation);
                        }
                    }
                }
            }

            schemaTable = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_TTopIndex");
            if (schemaTable != null)
            {
                ArrayList fieldSchemas = schemaTable.GetFieldSchemas();
                if (fieldSchemas != null)
                {
                    for (int k = 0; k < fieldSchemas.Count; k++)
                    {
                        pTableSchemaStruct = (SchemaField)fieldSchemas[k];
                        if (pTableSchemaStruct != null)
                        {
                            pRelation = new ExtendFieldName("", "");
                            pRelation.TableCode = schemaTable.TableCode;
                            pRelation.FieldCode = pTableSchemaStruct.itemCode;

                            m_pArrayList.Add(pRelation);
                        }
                    }
                }
            }
            return m_pArrayList;
        }




        /// <summary>
        /// Cache for GetAttribNameList. It is null until the first call and is also what
        /// GetArrayList returns.
        /// </summary>
        private ArrayList m_pArrayList;

        private PersistBroker pPersistBroker;






        /// <summary>
        /// 间接领导权重
        /// </summary>
        public DoubleEx InDirectSuperiorScorePercent
        {
            get
            {
                // Indirect-superior weight, the first term summed in CheckAttendeesPercent.
                return (DoubleEx)this.GetAttrib("hr_pf_TableIndex-nIndirectSupPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-nIndirectSupPower", value);
            }
        }


       
  
 



     
   


      /// <summary>
      /// 指标类型
      /// </summary>
        public StringEX rIndexType
        {
            get
            {
                // Check reads this as "1" or "2" to choose the extra rule. A null or empty value
                // fails the row.
                return (StringEX)this.GetAttrib("hr_pf_TableIndex-rIndexType"); 
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-rIndexType", value);
            }
        }

        /// <summary>
        /// 是否可浏览
        /// </summary>
        public BoolEx bBrowse
        {
            get
            {
                // Required by Check only for type "2" rows while IsGoFlow is true.
                return (BoolEx)this.GetAttrib("hr_pf_TableIndex-bBrowse");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-bBrowse", value);
            }
        }
        /// <summary>
   /// 是否细分评价对象
   /// </summary>
        public BoolEx bDetail
        {
            get
            {
                // Required by Check only for type "1" rows while IsGoFlow is true.
                return (BoolEx)this.GetAttrib("hr_pf_TableIndex-bDetail");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-bDetail", value);
            }
        }





        /// <summary>
        /// 是否模板
        /// </summary>
        public bool IsTemplate
        {
            get
            {
                // Always reports true, and assignments are ignored.
                return true ;
            }
            set
            {
            }
        }

    

        /// <summary>
        /// 指标标识
        /// </summary>
        public StringEX KPIGUID
        {
            get
            {
                // Key of the indicator. Check rejects a blank value, and CheckAttendeesPercent
                // uses it to look up the name shown in its message.
                return (StringEX)this.GetAttrib("hr_pf_TableIndex-rStandard");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-rStandard", value);
            }
        }




        /// <summary>
        /// 指标权重
        /// </summary>
        public DoubleEx ScorePercent
        {
            get
            {
                // The indicator's weight. Check requires it to be non-null but does not check its
                // range.
                return (DoubleEx)this.GetAttrib("hr_pf_TableIndex-nStandardPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-nStandardPower", value);
            }
        }
        /// <summary>
        /// 本人权重
        /// </summary>
     
        public DoubleEx SelfScorePercent
        {
            get
            {
                // Self weight, one of the five terms summed in CheckAttendeesPercent.
                return (DoubleEx)this.GetAttrib("hr_pf_TableIndex-nSelfPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-nSelfPower", value);
            }
        }

        /// <summary>
        /// 重写基类的SetAttrib方法
        /// </summary>
        /// <param name="AttribName">属性名</param>
        /// <param name="Value">属性值</param>
        /// <returns></returns>
        public override BoolEx SetAttrib(string AttribName, object Value)
        {
            // Stores the value as given, with no type check, and returns null instead of a BoolEx
            // result. A wrong type only shows up when a getter casts the value.
            this.SetUniqueInstance(AttribName, Value);

            return null;
        }


        /// <summary>
        /// 下级权重
        /// </summary>
        public DoubleEx UnderlingScorePercent
        {
            get
            {
                // Subordinate weight, the last of the five terms summed in CheckAttendeesPercent.
                return (DoubleEx)this.GetAttrib("hr_pf_TableIndex-nJuniorPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-nJuniorPower", value);
            }
        }

        /// <summary>
        /// 评价方法
        /// </summary>
        public StringEX GRADEMODE
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TableIndex-rGradeMode"); ;
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-rGradeMode", value);
            }
        }
        /// <summary>
        /// 评分标准
        /// </summary>
        public StringEX GRADESTD
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TableIndex-vGradeStd"); ;
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-vGradeStd", value);
            }
        }
        /// <summary>
        /// 指标类标识
        /// </summary>
        public StringEX TOPKPIGUID
        {
            get
            {
                // Key of the indicator class. Check rejects a blank value.
                return (StringEX)this.GetAttrib("hr_pf_TableIndex-rTopIndex");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-rTopIndex", value);
            }
        }

        public DoubleEx TopKPIPercent
        {
            get
            {
                // Weight of the indicator class, stored under the hr_pf_TTopIndex prefix and not
                // the hr_pf_TableIndex one.
                return (DoubleEx)this.GetAttrib("hr_pf_TTopIndex-nTopStardardPower");
            }
            set
            {
                this.SetAttrib("hr_pf_TTopIndex-nTopStardardPower", value);
            }
        }

        /// <summary>
        /// 方案模板标识
        /// </summary>

        public StringEX PFTEMPLETGUID
        {
            get
            {
                // Foreign key to the evaluation table row, kept in the hr_pf_TTopIndex part of the
                // item.
                return (StringEX)this.GetAttrib("hr_pf_TTopIndex-fk_PK_hr_pf_PfTable"); 
            }
            set
            {
                this.SetAttrib("hr_pf_TTopIndex-fk_PK_hr_pf_PfTable", value);
            }
        }

       /// <summary>
        /// 方案表指标类关系表标识
       /// </summary>
        public GuidEX PFTOPKPIGUID
        {
            get
            {
                // Primary key of the indicator-class relation row, stored as a GuidEX. Setting a
                // value of another type makes this getter throw.
                return (GuidEX)this.GetAttrib("hr_pf_TTopIndex-PK_hr_pf_TTopIndex"); 
            }
            set
            {
                this.SetAttrib("hr_pf_TTopIndex-PK_hr_pf_TTopIndex", value);
            }
        }

        public StringEX PFTOPKPIKEY
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TTopIndex-rTopStandard"); 
            }
            set
            {
                this.SetAttrib("hr_pf_TTopIndex-rTopStandard", value);
            }
        }


        /// <summary>
        /// 时间戳
        /// </summary>
        public override StringEX TimeFlag
        {
            get
            {
                // Overrides the base timestamp so that it reads hr_pf_TableIndex.hrts. The
                // hr_pf_TTopIndex timestamp is kept separately in TopIndexTimeFlag.
                return (StringEX)this.GetAttrib("hr_pf_TableIndex-hrts"); 
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-hrts", value);
            }
        }

        public StringEX TopIndexTimeFlag
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TTopIndex-hrts"); 
            }
            set
            {
                this.SetAttrib("hr_pf_TTopIndex-hrts", value);
            }
        }

        /// <summary>
        /// 数据状态标识
        /// </summary>
        private DataExistType m_DataState;

        /// <summary>
        /// Kept in a plain field and not in the hashtable, so it never appears in
        /// GetUniqueInstanceList.
        /// </summary>
        public DataExistType DataState
        {
            get
            {
                return this.m_DataState;
            }
            set
            {
                this.m_DataState = value;
            }
        }
        public StringEX vScoreFormula
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TableIndex-vScoreFormula");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-vScoreFormula", value);
            }
        }

        public LongEx iXmlID
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TableIndex-iXmlID");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-iXmlID", value);
            }
        }
        public LongEx iAnalysisWay
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TableIndex-iAnalysisWay");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-iAnalysisWay", value);
            }
        }
        public LongEx iQueryJoinMethod
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TableIndex-iQueryJoinMethod");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-iQueryJoinMethod", value);
            }
        }
        public BoolEx bRepeat
        {
            get
            {
                return (BoolEx)this.GetAttrib("hr_pf_TableIndex-bRepeat");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-bRepeat", value);
            }
        }

        public StringEX vDependFormula
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TableIndex-vDependFormula");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-vDependFormula", value);
            }
        }
        public StringEX vDependName
        {
            get
            {
                return (StringEX)this.GetAttrib("hr_pf_TableIndex-vDependName");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-vDependName", value);
            }
        }
        /// <summary>
        /// These YJ properties mirror iXmlID, iAnalysisWay, iQueryJoinMethod and bRepeat but use
        /// their own keys, so the two sets are stored independently.
        /// </summary>
        public LongEx iXmlIDYJ
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TableIndex-iXmlIDYJ");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-iXmlIDYJ", value);
            }
        }
        public LongEx iAnalysisWayYJ
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TableIndex-iAnalysisWayYJ");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-iAnalysisWayYJ", value);
            }
        }
        public LongEx iQueryJoinMethodYJ
        {
            get
            {
                return (LongEx)this.GetAttrib("hr_pf_TableIndex-iQueryJoinMethodYJ");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-iQueryJoinMethodYJ", value);
            }
        }
        public BoolEx bRepeatYJ
        {
            get
            {
                return (BoolEx)this.GetAttrib("hr_pf_TableIndex-bRepeatYJ");
            }
            set
            {
                this.SetAttrib("hr_pf_TableIndex-bRepeatYJ", value);
            }
        }
    }
}
