/*
 * Runs the checks a budget form must pass before it is saved. Controller and FormContent have to
 * be set before Handle is called, since every check reads them. InsertFormHandler rejects a code
 * already in use, and UpdateFormHandler rejects a missing or audited form. Both then check the
 * genre, items and targets, and calibers, remove the caliber name columns, and check dynamic-row
 * forms. The update handler can also mark the stored style dirty or rewrite its header. Subclasses
 * decide through IsFormCodeValid which existing input-point form codes are allowed.
 */
using System;
using System.Collections;
using System.Data;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.Utility;
namespace SELSARO.U8.Budget.Rules
{
    internal abstract class SaveFormHandler
    {
        #region Fields

        private FormCommonRules controller;
        #endregion

        #region Property
        public FormCommonRules Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        private FormContent content;
        public FormContent FormContent
        {
            get { return content; }
            set { content = value; }
        }
        #endregion

        #region Virtual methods
        /// <summary>
        /// 子类实现的Handle方法
        /// </summary>
        public virtual void Handle()
        {
        }
        #endregion

        #region Check format's information
        /// <summary>
        /// Items must all exist, and the codes in the out collection go into the ItemDeleted error.
        /// Targets are checked for every form type except List, PredictList and ManualType. For
        /// AccordItemTargetGroup and AccordItemTargetOrCaliber forms, each input point must be an
        /// end (leaf) item, and the form code found for its item and target group must pass
        /// IsFormCodeValid.
        /// </summary>
        protected void CheckItemTarget()
        {
            ItemCollection existItems = null;
            bool bRet = Controller.ItemAccessInstance.Contains(FormContent.Items, out existItems);
            if (!bRet)
            {
                throw new AppException("FormDesgin.ItemDeleted", SerializationFunction.ArrayListToString(existItems.ItemCodes));
            }
            if (FormContent.BgForm.Type != BGEnum.FormType.List
                && FormContent.BgForm.Type != BGEnum.FormType.PredictList
                && FormContent.BgForm.Type != BGEnum.FormType.ManualType)
            {
                TargetCollection existTargets = null;
                bRet = Controller.TargetAccessInstance.Contains(FormContent.Targets, out existTargets);
                if (!bRet)
                {
                    ArrayList arrTargets = new ArrayList();
                    foreach (BudgetTarget target in existTargets)
                    {
                        arrTargets.Add(target.Name);
                    }

                    throw new AppException("指标:"+SerializationFunction.ArrayListToString(arrTargets)+"已经被删除！");
                }
            }
            //录入点定义是否合法：子节点
            if (FormContent.BgForm.Type == BGEnum.FormType.AccordItemTargetGroup
                || FormContent.BgForm.Type == BGEnum.FormType.AccordItemTargetOrCaliber)
            {
                ArrayList itemCodes = new ArrayList();
                foreach (Item item in FormContent.Items)
                {
                    itemCodes.Add(item.ItemCode);
                }
                ItemCollection existItemsNoUsed = Controller.ItemAccessInstance.GetItems(itemCodes);
                if (existItemsNoUsed == null || existItemsNoUsed.Count == 0)
                {
                    throw new Exception("该预算表的预算项目已经不存在，请重新保存！");
                }

                foreach (ItemTargetGroup itg in FormContent.ItemTargets.ItemTargetGroups)
                {
                    if (itg.IsInput == true)
                    {
                        //不是子节点
                        Item itemtemp = existItemsNoUsed[itg.ItemCode];
                        if (itemtemp.End == false)
                        {
                            throw new AppException("非末级预算项目(" + itemtemp.ItemCode + " " + itemtemp.ItemName + ")不能设为录入点！");
                        }
                        //检查公式格式是否合法
                        string formCode = Controller.FormAccessInstance.GetInputFormCode(itg.ItemCode, itg.TargetGroup);
                        if (!IsFormCodeValid(formCode))
                        {
                            throw new AppException("Form.InputPointDefined", itg.ItemCode, itg.TargetGroup, formCode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The base class accepts any code. The insert and update handlers override this.
        /// </summary>
        protected virtual bool IsFormCodeValid(string formCode)
        {
            return true;
        }
        /// <summary>
        /// The form's genre must still exist and must be an end genre. These two cases give
        /// separate error keys.
        /// </summary>
        protected void CheckGenre()
        {
            GenreAccess access = new GenreAccess(Controller.GetLoginData(), Controller.Transaction);
            if (!access.Contains(FormContent.BgForm.GenreCode))
            {
                throw new AppException("FormDesign.GenreDeleted", FormContent.BgForm.GenreCode);
            }
            else if (!access.GetGenre(FormContent.BgForm.GenreCode).End)
            {
                throw new AppException("FormDesign.Genre_Not_End", FormContent.BgForm.GenreCode);
            }
        }
        /// <summary>
        /// For each caliber archive: a list form may have no selected rows, and the archive and
        /// every one of its columns must still exist. The first cell of each data row is taken as a
        /// caliber code, and those codes must all still exist. The codes are kept in a table by
        /// archive key, so a second archive with the same key makes Hashtable.Add throw. Then every
        /// value in the reserved combinations table must be among the codes selected for the
        /// archive whose key equals that column's name.
        /// </summary>
        protected void CheckCaliber()
        {
            //检查口径是否合法
            CaliberArchiveAccessFactory factory = new CaliberArchiveAccessFactory(controller.GetLoginData(), Controller.Transaction);
            Hashtable htpDimColCodes = new Hashtable();

            foreach (ArchiveContent csl in FormContent.CaliberContents)
            {
                if (FormContent.BgForm.IsListForm)
                {
                    if (csl.ColumnData.Rows.Count > 0)
                        throw new AppException("在预算表设计时，列表编制预算表不能选择具体的口径内容！");
                }
                //该口径是否存在
                ICaliberArchiveAccess access = factory.GetCaliberAccessInstance(csl.Archive.Key);
                if (!access.ContainArchive(csl.Archive.Key))
                {
                    throw new NoCaliberTypeException("Form.ArchiveDeleted", csl.Archive.Name);
                }
                //该口径下的table列是否存在
                ArchiveColumnCollection oldColumns = access.GetArchiveColumns(csl.Archive.Key);
                foreach (ArchiveColumn column in csl.Archive.Columns)
                {
                    if (!oldColumns.ContainColumnName(column.ColumnName))
                    {
                        throw new AppException("FormDesign.ColumnDeleted", column.ColumnName);
                    }
                }

                CaliberItemCollection caliberItems = new CaliberItemCollection();
                foreach (DataRow dr in csl.ColumnData.Rows)
                {
                    string caliberCode = dr[0].ToString();
                    caliberItems.Add(new CaliberItem(caliberCode, ""));
                }
                htpDimColCodes.Add(csl.Archive.Key, caliberItems);
                //口径是否存在，包括加密
                CaliberItemCollection existCaliber = null;
                bool bRet = access.ContainCaliberItems(csl.Archive.Key, caliberItems, ref existCaliber);
                if (!bRet)
                {
                    ArrayList caliberCodes = new ArrayList();
                    foreach (CaliberItem item in existCaliber)
                    {
                        caliberCodes.Add(item.CaliberCode);
                    }
                    throw new NoCaliberItemException("Form.CaliberItemsDeleted", csl.Archive.Name, SerializationFunction.ArrayListToString(caliberCodes));

                }
            }

            //检查保留组合是否正确
            int nStart = 0;
            // When the making and duty organ are the same, the first combination column is
            // skipped.
            if (FormContent.BgForm.IsMakingDutyOrganSame)
            {
                nStart = 1;
            }
            for (int i = nStart; i < FormContent.DelCaliberCombinations.Columns.Count; i++)
            {
                DataColumn column = FormContent.DelCaliberCombinations.Columns[i];

                foreach (DataRow dr in FormContent.DelCaliberCombinations.Rows)
                {
                    string code = dr[column].ToString();
                    CaliberItemCollection temp = (CaliberItemCollection)htpDimColCodes[column.ColumnName];
                    if (!temp.Contain(code))
                    {
                        Archive archive = FormContent.CaliberContents[column.ColumnName].Archive;
                        throw new AppException("口径组合中的" + archive.Name + "(" + code + ")没有被选择,请重新设置口径组合！");
                    }
                }
            }
        }
        /// <summary>
        /// Drops the first archive column and the second data column of every caliber. Both
        /// handlers call this after CheckCaliber, so the column and caliber checks still see the
        /// full sets.
        /// </summary>
        protected void RemoveCaliberNameColumn()
        {
            foreach (ArchiveContent csl in FormContent.CaliberContents)
            {
                ArchiveColumnCollection columns = csl.Archive.Columns;
                if (columns.Count > 0)
                {
                    columns.RemoveAt(0);
                }

                if (csl.ColumnData.Columns.Count > 1)
                {
                    csl.ColumnData.Columns.RemoveAt(1);
                }
            }
        }
        /// <summary>
        /// Called only for dynamic forms. More than one item group is rejected.
        /// </summary>
        protected void CheckDynamicRowOption()
        {
            if (FormContent.ItemGroups.Count > 1)
            {
                throw new AppException("动态可变行表不能有多个项目分组！", 0);
            }
        }
        #endregion
    }
    #region subclasses
    internal class InsertFormHandler : SaveFormHandler
    {
        #region Implement
        /// <summary>
        /// Fails at once if the form code is already in use, before any other check runs.
        /// </summary>
        public override void Handle()
        {
            if (Controller.FormAccessInstance.Contain(FormContent.BgForm.Code))
            {
                throw new AppException("Form.CodeUsed", FormContent.BgForm.Code);
            }
            CheckGenre();
            CheckItemTarget();
            CheckCaliber();
            RemoveCaliberNameColumn();
            if (FormContent.BgForm.IsDynamic)
            {
                CheckDynamicRowOption();
            }
        }

        /// <summary>
        /// Only an empty code passes, so an input point that any form already defines gives
        /// Form.InputPointDefined.
        /// </summary>
        protected override bool IsFormCodeValid(string formCode)
        {
            if (formCode == "")
            {
                return true;
            }
            return false;
        }
        #endregion
    }
    internal class UpdateFormHandler : SaveFormHandler
    {
        #region fields
        /// <summary>
        /// When true, Handle compares the stored form with the new one and either marks its style
        /// dirty or rewrites the style header.
        /// </summary>
        private bool bKeepFormStyle;
        #endregion
        #region Constructors

        public UpdateFormHandler(bool bKeepFormStyle)
        {
            this.bKeepFormStyle = bKeepFormStyle;
        }
        #endregion

        #region Implement
        /// <summary>
        /// The form must exist and must not be audited. The checks then run in the same order as
        /// for insert.
        /// </summary>
        public override void Handle()
        {
            if (!Controller.FormAccessInstance.Contain(FormContent.BgForm.Code))
            {
                throw new AppException("Form.Deleted", FormContent.BgForm.Code);
            }
            if (Controller.FormAccessInstance.IsAudited(FormContent.BgForm.Code))
            {
                throw new AppException("Form.Audited", FormContent.BgForm.Code);
            }

            CheckGenre();
            CheckItemTarget();
            CheckCaliber();
            RemoveCaliberNameColumn();
            if (FormContent.BgForm.IsDynamic)
            {
                CheckDynamicRowOption();
            }
            //表样是否肮脏
            if (bKeepFormStyle)
            {
                string formCode = FormContent.BgForm.Code;
                SELSARO.U8.Budget.BO.StyleData oldStyleData = Controller.FormAccessInstance.GetStyleData(formCode);
                // The style step runs only when a style file is already stored.
                if (oldStyleData.StyleFile != null)
                {
                    FormContent oldContent = Controller.FormAccessInstance.GetFormContent(formCode);
                    string oldConstituteXml = oldContent.GetConstituteXml();
                    string newConstituteXml = FormContent.GetConstituteXml();
                    // If the constitute XML differs, only the dirty flag is set and the style file
                    // is left unchanged. If it is the same, the stored style's header is rewritten
                    // and saved.
                    if (oldConstituteXml != newConstituteXml)
                    {
                        Controller.FormAccessInstance.SetStyleDirty(FormContent.BgForm.Code, true);
                    }
                    else
                    {
                        // When only the making-equals-duty-organ flag changed, the caliber order
                        // in the cell coordinate data is adjusted to match.
                        if (FormContent.BgForm.IsMakingDutyOrganSame != oldContent.BgForm.IsMakingDutyOrganSame)
                        {
                            //调整单元格坐标信息的维序
                            Controller.FormAccessInstance.RegulateCaliberSequenceInCoordinateConstitute(FormContent.BgForm);
                        }
                        //直接修改表头
                        string resultString = new CellOperation(new UpdateFormStyleHead(FormContent.BgForm, oldStyleData.StyleFile)).Operate();
                        // Operate returns the updated cell as Base64 text, which is decoded back
                        // to bytes before the stored style is saved.
                        oldStyleData.StyleFile = Convert.FromBase64String(resultString);
                        Controller.FormAccessInstance.SaveStyleData(oldStyleData);
                    }
                }
            }

        }

        /// <summary>
        /// Accepts an empty code or this form's own code, so re-saving a form keeps the input
        /// points it already defines.
        /// </summary>
        protected override bool IsFormCodeValid(string formCode)
        {
            if (formCode == "")
            {
                return true;
            }
            else if (formCode == FormContent.BgForm.Code)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
    /// <summary>
    /// Writes the form's name and money-unit text into the header of a stored style cell.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    //表样表头操作
    internal class UpdateFormStyleHead : CellOperator
    {
        private Form form;
        public UpdateFormStyleHead(Form form, byte[] cellBytes)
        {
            this.form = form;
            this.CellBytes = cellBytes;
        }

        protected override void DO(CELL50LibU.CellClass cell)
        {
            //写入表头
            StyleInfoParser parser = new StyleInfoParser(cell);
            //金额单位
            string moneyUnit = "";
            // Only Yuan, QianYuan and WanYuan give unit text. Any other value writes an empty
            // unit.
            switch (form.MoneyUnit)
            {
                case BGEnum.MoneyUnit.Yuan: moneyUnit = "元"; break;
                case BGEnum.MoneyUnit.QianYuan: moneyUnit = "千元"; break;
                case BGEnum.MoneyUnit.WanYuan: moneyUnit = "万元"; break;
            }
            parser.WriteFormHead(form.Name, moneyUnit);

        }
    }
    #endregion
}
