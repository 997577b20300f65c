/*
 * Business item for one rank-level row of hr_pf_CharMode: its code, name, description, upper and
 * lower grade, standard grade, key and timestamp. Values live in a Hashtable keyed by the
 * uppercased, trimmed "table-field" name, and each typed property reads and writes through
 * GetAttrib and SetAttrib with its fixed key. CheckCell runs the schema rule from
 * TableRecordAccesser first, then the business rules requiring the main fields to be non-empty.
 * Whole-object Check and SetAttrib return null, not a result object.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Performance.TableSchema;

namespace SelsaRo.U8.HR.Performance.BL
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ScoreLevel : BaseBussinessItem
    {
        #region 私有成员变量
        /// <summary>
        /// Plain backing field for DataChangeType; nothing else in this class reads it.
        /// </summary>
        private DataExistType _DataChangeType;

        //通过哈希表来吸收属性，使一个属性的动作不会对其他属性造成阻塞
        //动作主要包括：属性输入、加载、保存
        //实施方法：在每个属性中增加基于哈希表的set、get方法，将原先的对成员变量的赋值、读取去除
        private Hashtable _LevelAtributes = new Hashtable();
        #endregion
        public ScoreLevel()
        {
        }
        public DataExistType DataChangeType
        {
            get { return this._DataChangeType; }
            set { this._DataChangeType = value; }
        }
        /// <summary>
        /// Whole-object validation returns null rather than a ResultInfo, so callers receive no
        /// success flag from it.
        /// </summary>
        public override ResultInfo Check()
        {
            return null;
        }
        /// <summary>
        /// CellValue must be an ExtendDataType; any other type fails the casts. CellName is
        /// compared uppercased and trimmed, so name matching is case-insensitive.
        /// </summary>
        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            //以下先检查Schema字段规则
            ResultInfo ri=SchemaFieldCheck("hr_pf_CharMode", CellName, (ExtendDataType)CellValue);
            // A schema failure is returned at once, and the business rules are not checked.
            if (!ri.ISSuccess)
            {
                return ri;
            }
            //再检查业务字段规则
            ExtendDataType tempED = (ExtendDataType)CellValue;
            // Each business rule can only turn the schema result into a failure; a cell name
            // matching no rule returns the schema result unchanged.
            if (CellName.ToUpper().Trim() == "hr_pf_CharMode-vRankCode".ToUpper())
            {
                // An empty string value fails, e.g. a blank rank code gives "等级编码不能为空".
                if (tempED.Value.ToString() == "")
                {
                    ri.ISSuccess = false;
                    ri.ErrorMessage = "等级编码不能为空";
                }
            }
            else if (CellName.ToUpper().Trim() == "hr_pf_CharMode-vRankName".ToUpper())
            {
                if (tempED.Value.ToString() == "")
                {
                    ri.ISSuccess = false;
                    ri.ErrorMessage = "等级名称不能为空";
                }
            }
            else if (CellName.ToUpper().Trim() == "hr_pf_CharMode-nUpperGrade".ToUpper())
            {
                if (tempED.Value.ToString() == "")
                {
                    ri.ISSuccess = false;
                    ri.ErrorMessage = "对应分值上限不能为空";
                }
            }
            else if (CellName.ToUpper().Trim() == "hr_pf_CharMode-nLowerGrade".ToUpper())
            {
                if (tempED.Value.ToString() == "")
                {
                    ri.ISSuccess = false;
                    ri.ErrorMessage = "对应分值下限不能为空";
                }
            }
            else if (CellName.ToUpper().Trim() == "hr_pf_CharMode-nStandardGrade".ToUpper())
            {
                if (tempED.Value.ToString() == "")
                {
                    ri.ISSuccess = false;
                    ri.ErrorMessage = "标准值不能为空";
                }
            }
            return ri;
        }
        /// <summary>
        /// Delegates the field's schema rule check for the given table and field to
        /// TableRecordAccesser.
        /// </summary>
        public ResultInfo SchemaFieldCheck(string TableCode, string FieldCode, ExtendDataType FieldValue)
        {
            return TableRecordAccesser.FieldCheck(TableCode, FieldCode, FieldValue);
        }
        public override ExtendDataType GetAttrib(string AttribName)
        {
            // Reads the value stored under the normalized name, or the Hashtable lookup's null
            // when nothing was stored.
            return (ExtendDataType)GetAttribFromHashTable(AttribName);
        }
        public override ArrayList GetAttribNameList()
        {
            // Attribute names come from the hr_pf_CharMode table definition, not from the keys
            // currently in the Hashtable.
            return GetTableAttribNameList("hr_pf_CharMode");
        }
        public override BoolEx SetAttrib(string AttribName, object Value)
        {
            // The value is stored without validation and replaces any earlier value, and the
            // method returns null instead of a BoolEx.
            SetAttribToHashTable(AttribName, Value);
            return null;
        }
        #region 属性
        /// <summary>
        /// Each property uses the key "hr_pf_CharMode-&lt;field&gt;", so it shares storage with
        /// GetAttrib and SetAttrib calls that use the same name in any letter case.
        /// </summary>
        public GuidEX fk_PK_hr_pf_grademode
        {
            get
            {
                return ((GuidEX)this.GetAttrib("hr_pf_CharMode-fk_PK_hr_pf_grademode"));
            }
            set
            {
                this.SetAttrib("hr_pf_CharMode-fk_PK_hr_pf_grademode", value);
            }
        }
        public StringEX vRankCode
        {
            get
            {
                return ((StringEX)this.GetAttrib("hr_pf_CharMode-vRankCode"));
            }
            set
            {
                this.SetAttrib("hr_pf_CharMode-vRankCode", value);
            }
        }
        public StringEX vRankName
        {
            get
            {
                return ((StringEX)this.GetAttrib("hr_pf_CharMode-vRankName"));
            }
            set
            {
                this.SetAttrib("hr_pf_CharMode-vRankName", value);
            }
        }
        public StringEX vRankDesc
        {
            get
            {
                return ((StringEX)this.GetAttrib("hr_pf_CharMode-vRankDesc"));
            }
            set
            {
                this.SetAttrib("hr_pf_CharMode-vRankDesc", value);
            }
        }
        public DoubleEx nUpperGrade
        {
            get
            {
                return ((DoubleEx)this.GetAttrib("hr_pf_CharMode-nUpperGrade"));
            }
            set
            {
                this.SetAttrib("hr_pf_CharMode-nUpperGrade", value);
            }
        }
        public DoubleEx nLowerGrade
        {
            get
            {
                return ((DoubleEx)this.GetAttrib("hr_pf_CharMode-nLowerGrade"));
            }
            set
            {
                this.SetAttrib("hr_pf_CharMode-nLowerGrade", value);
            }
        }
        public DoubleEx nStandardGrade
        {
            get
            {
                return ((DoubleEx)this.GetAttrib("hr_pf_CharMode-nStandardGrade"));
            }
            set
            {
                this.SetAttrib("hr_pf_CharMode-nStandardGrade", value);
            }
        }
        /// <summary>
        /// The object's identity maps to the PK_hr_pf_CharMode column.
        /// </summary>
        public override GuidEX ObjectGUID
        {
            get
            {
                return ((GuidEX)this.GetAttrib("hr_pf_CharMode-PK_hr_pf_CharMode"));
            }
            set
            {
                this.SetAttrib("hr_pf_CharMode-PK_hr_pf_CharMode", value);
            }
        }
        /// <summary>
        /// TimeFlag maps to the hrts column of hr_pf_CharMode.
        /// </summary>
        public override StringEX TimeFlag
        {
            get
            {
                return ((StringEX)this.GetAttrib("hr_pf_CharMode-hrts"));
            }
            set
            {
                this.SetAttrib("hr_pf_CharMode-hrts", value);
            }
        }
        #endregion
        #region 属性字段存取方法

        /// <summary>
        /// "hr_pf_CharMode-vRankCode" and "HR_PF_CHARMODE-VRANKCODE " find the same entry; an
        /// unknown name yields null rather than throwing.
        /// </summary>
        public object GetAttribFromHashTable(string AttribName)
        {
            if (_LevelAtributes.ContainsKey(AttribName.ToUpper().Trim()))
            {
                return _LevelAtributes[AttribName.ToUpper().Trim()];
            }
            else
            {
                return null;
            }
        }
        //当没有哈希对象时，创建一个哈希对象，并赋值
        //这种情况是在不需要get方法的情况下进行多列导出，大量set需要加入到哈希表中
        public void SetAttribToHashTable(string AttribName, object Instance)
        {
            // The table is recreated if it was set to null, so a set never fails on a missing
            // table.
            if (this._LevelAtributes == null)
            {
                this._LevelAtributes = new Hashtable();
            }
            // Hashtable.Add throws on a duplicate key, so an existing entry is removed before the
            // new value is added.
            if (this._LevelAtributes.ContainsKey(AttribName.ToUpper().Trim()))
            {
                this._LevelAtributes.Remove(AttribName.ToUpper().Trim());
            }
            this._LevelAtributes.Add(AttribName.ToUpper().Trim(), Instance);
        }


        /// <summary>
        /// Rebuilds the name list on each call and casts element i to ExtendFieldName; an index
        /// outside the list throws.
        /// </summary>
        public ExtendFieldName GetNameFromList(int i)
        {
            return ((ExtendFieldName)(this.GetAttribNameList()[i]));
        }
        /// <summary>
        /// Delegates the field's schema record lookup to TableSchemaDataLoader.
        /// </summary>
        public SchemaField GetSchemaField(string TableCode, string FieldCode)
        {
            return TableSchemaDataLoader.GetFieldSchemaRecord(TableCode, FieldCode);
        }
        #endregion
    }
}
