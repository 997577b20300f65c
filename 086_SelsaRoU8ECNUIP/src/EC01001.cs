/*
 * Manages the list of ECN grade rows as one archive: _LoadData and _UnDo fetch every row through
 * ECNExecutor.BFEcnGrade_LoadAll and wrap the dataset in the EcnGrade entity held in __grade,
 * which all other members then read and change. The private detail properties work on the row at
 * _CurrentDetailPropertyRow, turning null fields into empty strings and empty strings back into
 * null. _Delete removes a row only in memory; _Save checks, packs and sends the whole changed
 * dataset in one back-end call and then puts the bill in Browse mode. Only the Grade field is
 * guarded, through __CanBeEdit.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.LoginContext;// For ContextContainer
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;// For exception que str and its argument number
using SelsaRo.U8.Framework.Resource;// For error string resource

using SelsaRo.U8.WELNOREN.DP; // For BO framework
using SelsaRo.U8.WELNOREN.Common; // For interfaces about language resource

using SelsaRo.U8.WELNOREN.BFDispatcher;// About BF dispatcher

using SelsaRo.U8.ECN.BE; // For BE of ECN module
using SelsaRo.U8.WELNOREN.FilterStructs.ECN;// For filter structures of ECN data library
using SelsaRo.U8.WELNOREN.DOSchema.ECN;// For Do of ECN data library
using SelsaRo.U8.WELNOREN.BE; // 禁用启用公用业务实体

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// 设变类型管理
    /// </summary>
    public class EC01001 : DPArchive
    {
        #region 属性、变量
        /// <summary>
        /// Null until _LoadData or _UnDo runs; every detail property indexes into it, so reading
        /// one before a load throws NullReferenceException.
        /// </summary>
        EcnGrade __grade = null;

        #region 表体属性
        /// <summary>
        /// Read-only; an empty string means the row has no GradeId yet, which __CanBeEdit treats as
        /// a new row.
        /// </summary>
        string __detailGradeId
        {
            get
            {
                EcnGradeItem __ecnGradeItem = __grade.EcnGradeItems[this._CurrentDetailPropertyRow];
                string __gradeId = "";
                if (!__ecnGradeItem.IsPropertyNull(EcnGradeItem.Fields.GradeId))
                    __gradeId = __ecnGradeItem.GradeId.ToString();
                return __gradeId;
            }
        }

        string __detailCode
        {
            get
            {
                EcnGradeItem __ecnGradeItem = __grade.EcnGradeItems[this._CurrentDetailPropertyRow];
                string __Code = "";
                if (!__ecnGradeItem.IsPropertyNull(EcnGradeItem.Fields.Code))
                    __Code = __ecnGradeItem.Code;
                return __Code;
            }
            // An empty string clears the field to null instead of storing it, and the getter maps
            // null back to "", so writing "" and reading it again is stable; a null value throws,
            // because Equals is called on it.
            set
            {
                EcnGradeItem __ecnGradeItem = __grade.EcnGradeItems[this._CurrentDetailPropertyRow];
                if (value.Equals(""))
                    __ecnGradeItem.SetPropertyNull(EcnGradeItem.Fields.Code);
                else
                    __ecnGradeItem.Code = value;
            }
        }

        string __detailGrade
        {
            get
            {
                EcnGradeItem __ecnGradeItem = __grade.EcnGradeItems[this._CurrentDetailPropertyRow];
                string __Grade = "";
                if (!__ecnGradeItem.IsPropertyNull(EcnGradeItem.Fields.Grade))
                    __Grade = __ecnGradeItem.Grade.ToString();
                return __Grade;
            }
            set
            {
                EcnGradeItem __ecnGradeItem = __grade.EcnGradeItems[this._CurrentDetailPropertyRow];
                // The grade may change only when __CanBeEdit allows it; otherwise CheckException
                // -1019927 is thrown and the row stays as it was. For example, "3" stores 3, while
                // non-numeric text makes Convert.ToInt32 throw FormatException.
                if (__CanBeEdit())
                    if (value.Equals(""))
                        __ecnGradeItem.SetPropertyNull(EcnGradeItem.Fields.Grade);
                    else
                        __ecnGradeItem.Grade = Convert.ToInt32(value);
                else
                    throw new CheckException(-1019927, __grade, CResource.CreateResource("U8.BAS.1019927"));
            }
        }

        string __detailDescription
        {
            get
            {
                EcnGradeItem __ecnGradeItem = __grade.EcnGradeItems[this._CurrentDetailPropertyRow];
                string __Description = "";
                if (!__ecnGradeItem.IsPropertyNull(EcnGradeItem.Fields.Description))
                    __Description = __ecnGradeItem.Description;
                return __Description;
            }
            // Same rule as the Code setter, but with no edit check.
            set
            {
                EcnGradeItem __ecnGradeItem = __grade.EcnGradeItems[this._CurrentDetailPropertyRow];
                if (value.Equals(""))
                    __ecnGradeItem.SetPropertyNull(EcnGradeItem.Fields.Description);
                else
                    __ecnGradeItem.Description = value;
            }
        }

        #endregion

        #endregion

        #region 构造
        /// <summary>
        /// 设变类型管理
        /// </summary>
        public EC01001() : base(ConstDef.ModuleName) { }
        #endregion

        #region DP的虚方法
        /// <summary>
        /// 撒销，重新载入设变类型。
        /// </summary>
        protected override void _UnDo()
        {
            EcnGradeDs __ds = null;
            try
            {
                // Replacing __grade with freshly loaded data drops every unsaved edit and
                // deletion. UFNoDataException is not caught here, so if it is thrown __grade keeps
                // the old entity.
                __ds = ECNExecutor.BFEcnGrade_LoadAll(this);
            }
            catch (UFArgumentException __e)
            {
                // Argument errors from the back end are rethrown as run-time errors, with the
                // original as the inner exception.
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnGrade_LoadAll!", __e);
            }

            this.__grade = new EcnGrade(__ds);
        }

        /// <summary>
        /// 保存。
        /// </summary>
        protected override int _Save()
        {
            // 获取存储值 
            EcnGradeDs __ds = (EcnGradeDs)__grade.DataObject;
            // Nothing has changed, so nothing is sent and 0 tells the caller no save happened.
            if (!__ds.HasChanges())
                return 0;
            // When every row has been deleted, Count is 0 and this block is skipped, so the
            // deletions are still saved.
            if (__grade.EcnGradeItems.Count > 0)
            {	// If they are all empty row of bill, we donot save it,just return 0.
                if (__grade.IsBlank())
                    return 0;
                // The structure check runs before Pack, so it sees the rows that Pack would
                // remove.
                __grade.CheckStructureIntegrity();
                __grade.Pack();// remove all dirty rows- Use this method to remove all dirty rows.
            }
            ECNExecutor.BFEcnProcess_SaveEcnGrade(__ds, this);
            // Browse mode makes __CanBeEdit skip the back-end check until the mode changes again.
            this._BillEditingMode = EnumBillEditingMode.Browse;
            return 1;
        }

        /// <summary>
        /// 删除表体行
        /// </summary>
        /// <param name="row">删除行的索引</param>
        protected override void _Delete(int row)
        {
            // Removes the row only from the in-memory container; the back end sees the removal at
            // the next _Save.
            IBusinessRowItemContainer __ItemContainer = null;
            __ItemContainer = __grade.EcnGradeItems;
            // 移除表体行。
            __ItemContainer.Remove(row);
        }
        #endregion

        #region 实体相关的标准方法

        /// <summary>
        /// 载入数据。
        /// </summary>
        /// <returns>返回一个数据集。</returns>
        protected override DataSet _LoadData()
        {
            #region 根据业务类型载入相应的数据并生成相应的业务实体
            // 载入设变类型并生成业务实体。
            EcnGradeDs __ds = null;
            try
            {
                __ds = ECNExecutor.BFEcnGrade_LoadAll(this);
            }
            catch (UFArgumentException __e)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnGrade_LoadAll!", __e);
            }
            catch (UFNoDataException __e)
            {
                // An empty dataset keeps __grade non-null for later property access, and the
                // rethrow still tells the caller that there was no data.
                __ds = new EcnGradeDs();
                __grade = new EcnGrade(__ds);
                throw __e;
            }
            __grade = new EcnGrade(__ds);
            #endregion
            // Returns the dataset the entity wraps, which _Save later casts back to EcnGradeDs.
            return __grade.DataObject;
        }
        #endregion

        #region 自己的方法
        /// <summary>
        /// Returns whether the Grade of the current row may be written. A new row with an empty id
        /// can always be changed; for an existing row outside Browse mode the back end decides,
        /// e.g. id "12" sends 12 to BFEcnGrade_CanBeEdit.
        /// </summary>
        private bool __CanBeEdit()
        {
            if (this.__detailGradeId == "")	// Add a new row.
                return true;
            // Only the Browse mode skips the back-end check. In every other mode the back end
            // is asked whether the row may change.
            if (this._BillEditingMode == EnumBillEditingMode.Browse)
                return true;
            return ECNExecutor.BFEcnGrade_CanBeEdit(Convert.ToInt32(this.__detailGradeId), this);
        }
        #endregion
    }
}
