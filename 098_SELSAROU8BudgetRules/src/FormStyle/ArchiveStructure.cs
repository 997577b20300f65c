/*
 * Describes the archive dimensions of a form layout, together with the cell notes and row
 * combinations built from them. Structure holds one dimension's details and start position.
 * CrossJoin extends a combination table by one column per structure, and GetCellNote writes a
 * detail as an XML note through template and attribute hooks. ArchiveStructure fills those hooks
 * with an Archive element, and it marks its sum detail with the code '' (two apostrophes), the
 * same value that GetSumCode returns by default.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
    /// <summary>
    /// 2017-08-23 产生一种新的理念：
    ///     布局基础上从左到右从上到下的定位是非常重要的：
    ///     因为编码规则 组合键值的 字符类型、顺序 都与此有关系。
    ///     模板、勾稽公式、描述规则、取数范围、计算顺序。特别是模板一定是按约定位置。 
    /// 2017-08-29 这个设计要求后续所有处理统一采用先X后Y轴的迭代方式。
    /// </summary>
    internal class ArchiveCombination
    {
        private ArrayList _structureRows = new ArrayList();
        private ArrayList _directSumCombinations = new ArrayList();
        private int _refCount;
        private bool bSum;

        public ArchiveCombination() { }

        /// <summary>
        /// The list behind this property is created once and has no setter, so callers fill it in
        /// place; StructureRows, by contrast, can be replaced.
        /// </summary>
        public ArrayList DirectSumCombinations
        {
            get { return _directSumCombinations; }
        }

        public bool IsSum
        {
            get { return bSum; }
            set { bSum = value; }
        }

        public ArrayList StructureRows
        {
            get { return _structureRows; }
            set { _structureRows = value; }
        }
        public int ReferenceCount
        {
            get { return _refCount; }
            set { _refCount = value; }
        }
    }

    public abstract class Structure
    {
        private String _id;
        public String Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private String _name;
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int iStartCellRow;
        public int StartCellRow
        {
            get { return iStartCellRow; }
            set { iStartCellRow = value; }
        }

        private int iStartCellCol;
        public int StartCellCol
        {
            get { return iStartCellCol; }
            set { iStartCellCol = value; }
        }


        private ArchiveColumnCollection columns = new ArchiveColumnCollection();
        public ArchiveColumnCollection Columns
        {
            get { return this.columns; }
            set { this.columns = value; }
        }

        private ArchiveColumnData columnData = new ArchiveColumnData();
        public ArchiveColumnData ColumnData
        {
            get { return this.columnData; }
            set { this.columnData = value; }
        }

        private StructureDetailCollection details = new StructureDetailCollection();
        public StructureDetailCollection Details
        {
            get { return this.details; }
        }

        private StructureCollection container;
        public StructureCollection Container
        {
            get { return this.container; }
            set { this.container = value; }
        }

        /// <summary>
        /// Created on the first GetCellNote call and reused afterwards, so every note of one
        /// structure comes from the same document.
        /// </summary>
        protected XmlDocument docDetailNote;

        /// <summary>
        /// The default is the code '' that ArchiveStructure gives its sum detail.
        /// </summary>
        public virtual String GetSumCode()
        {
            return "''";
        }

        /// <summary>
        /// A null dtCombination starts the chain with a table of this structure's details.
        /// Otherwise each row of dtCombination is repeated once per row from GetMatchRows, with the
        /// detail values appended after the existing ones, so 2 rows against 3 details give 6 rows.
        /// The new table gains only the one column named Id, so the combined values fit only when
        /// each detail row holds a single value.
        /// </summary>
        public DataTable CrossJoin(DataTable dtCombination)
        {
            DataTable crossJoinTable = null;
            if (dtCombination == null)
            {
                crossJoinTable = this.Details.ToDataTable(this.Id);
            }
            else
            {
                crossJoinTable = dtCombination.Clone();
                crossJoinTable.Columns.Add(this.Id, typeof(String));

                DataTable objDataTable = this.Details.ToDataTable(this.Id);

                foreach (DataRow RetainedRow in dtCombination.Rows)
                {
                    var objClone = RetainedRow.ItemArray;
                    ArrayList matchRows = this.GetMatchRows(RetainedRow);
                    foreach (DataRow row in matchRows)
                    {
                    var objs = row.ItemArray;

                    DataRow crossJoinRow = crossJoinTable.NewRow();

                    object[] totalObjs = new object[objClone.Length + objs.Length];

                    for (int i = 0; i < objClone.Length; ++i)
                    {
                        totalObjs[i] = objClone[i];
                    }

                    for (int i = 0; i < objs.Length; ++i)
                    {
                        totalObjs[objClone.Length + i] = objs[i];
                    }
                    crossJoinRow.ItemArray = totalObjs;

                    crossJoinTable.Rows.Add(crossJoinRow);
                }
            }
            }

            return crossJoinTable;
        }

        /// <summary>
        /// The default ignores dr and returns every detail row, which gives a full cross product;
        /// it rebuilds the details table on each call.
        /// </summary>
        protected virtual ArrayList GetMatchRows(DataRow dr)
        {
            ArrayList lstDataRow = new ArrayList();
            DataTable tmpTable = this.Details.ToDataTable(this.Id);
            foreach (DataRow dataRow in tmpTable.Rows)
            {
                lstDataRow.Add(dataRow);
            }

            return lstDataRow;
        }

        public virtual void AddSumDetail(String sumText)
        {
        }

        /// <summary>
        /// Passes the total label to AddSumDetail, which does nothing unless a subclass overrides
        /// it.
        /// </summary>
        public virtual void AddTotalSumDetail()
        {
            this.AddSumDetail("合计");
        }

        /// <summary>
        /// The template is built on first use; after that, only the code and the IsSum flag change
        /// between calls. The returned InnerXml is the XML of the single root element.
        /// </summary>
        public String GetCellNote(StructureDetail detail)
        {
            if (this.docDetailNote == null)
            {
                this.docDetailNote = new XmlDocument();
                this.SetNoteTemplateDoc();
            }
            this.SetNoteAttributeValue(detail.Code);
            if (detail.IsSum)
            {
                // IsSum is set for sum details and removed again for the others, since the
                // document is shared between calls.
                docDetailNote.DocumentElement.SetAttribute("IsSum", "");
            }
            else
            {
                docDetailNote.DocumentElement.RemoveAttribute("IsSum");
            }
            return this.docDetailNote.InnerXml;
        }

        protected virtual void SetNoteTemplateDoc()
        {
        }

        protected virtual void SetNoteAttributeValue(String detailCode)
        {
        }

        /// <summary>
        /// Returns one entry for each detail except the last, which the array length leaves out as
        /// the total, so Details must hold at least one entry. For a target that
        /// BudgetTarget.IsTotal accepts, details A, B and '' give A and B; for any other target,
        /// every entry is an empty string.
        /// </summary>
        public virtual string[] GetSumDetailCodes(String cSumCode, string targetCode)
        {
            var codes = new string[this.Details.Count - 1]; //去掉合计条目
            for (int j = 0; j < codes.Length; j++)
            {
                if (!Budget.BO.BudgetTarget.IsTotal(targetCode))
                {
                    codes[j] = "";
                }
                else
                    codes[j] = this.Details[j].Code;
            }

            return codes;
        }
    }

    internal class ArchiveStructure : Structure
    {
        private String cKey;

        private int iOrder = -1;

        public ArchiveStructure()
        {
        }

        public String Key
        {
            get { return this.cKey; }
            set { this.cKey = value; }
        }

        public int Order
        {
            get { return this.iOrder; }
            set { this.iOrder = value; }
        }

        protected override void SetNoteTemplateDoc()
        {
            this.docDetailNote.LoadXml("<Archive/>");

            this.docDetailNote.DocumentElement.SetAttribute("Key", "");
            // Order is copied into the template only when it is first built, so changing Order
            // after the first GetCellNote call does not reach later notes.
            // FormRules.GetArchiveNodeByCellNote looks for an Archive of this shape with Key Organ
            // and Order 0 inside an ItemGroup.
            this.docDetailNote.DocumentElement.SetAttribute("Order", this.Order.ToString());
            this.docDetailNote.DocumentElement.SetAttribute("Code", "");
        }

        /// <summary>
        /// Relies on the template having created the Key and Code attributes. Key is rewritten on
        /// every call, so changes to Key do take effect.
        /// </summary>
        protected override void SetNoteAttributeValue(String detailCode)
        {
            this.docDetailNote.DocumentElement.Attributes["Key"].Value = this.Key;
            this.docDetailNote.DocumentElement.Attributes["Code"].Value = detailCode;
        }

        /// <summary>
        /// Adds at most one sum detail: if a detail with code '' already exists, the call does
        /// nothing, so repeated calls keep a single total.
        /// </summary>
        public override void AddSumDetail(String sumText)
        {
            if (this.Details.Contain("''"))
            {
                return;
            }
            StructureDetail objDetail = new StructureDetail();
            objDetail.Code = "''";

            objDetail.Name = sumText;
            this.Details.Add(objDetail);
        }
    }
}
