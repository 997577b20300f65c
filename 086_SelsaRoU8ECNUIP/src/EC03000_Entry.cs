/*
 * Turns a dataset of engineering change requests into the XML row data that a bill form loads.
 * InitEntryData receives a Hashtable, takes the EcnApplyDs stored under "EcnApplys" and wraps each
 * of its EcnApply rows in an EcnApply object held in __apply. The two overrides then walk those
 * objects: the head pass writes one z:row per request, and the detail pass writes one z:row per
 * detail line of every request. Both passes move a row cursor, CurrentRow for the request and
 * _CurrentDetailPropertyRow for the detail line, before reading the private getters. InitEntryData
 * must therefore run first; until it has built __apply, both passes return an empty string.
 */
using System;
using System.Security;
using System.Text;
using SelsaRo.U8.ECN.BE;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// EC03000 adds nothing to EC02003 beyond a parameterless constructor.
    /// </summary>
    public class EC03000 : EC02003
    {
        public EC03000()
        { }
    }

    /// <summary>
    /// 绑定变更单对象
    /// </summary>
    public class EC03000_Entry : DPBill, IEntry
    {
        /// <summary>
        /// The dataset handed in through InitEntryData; the row count of its EcnApply table bounds
        /// the request loop in both XML overrides.
        /// </summary>
        private EcnApplyDs __ds;
        /// <summary>
        /// Holds one wrapper per EcnApply row, where array index equals row index. It stays null
        /// when the table has no rows on the first call, and both XML overrides treat that as
        /// having no data.
        /// </summary>
        private EcnApply[] __apply = null;

        /// <summary>
        /// Passes "ECN" to the DPBill constructor.
        /// </summary>
        public EC03000_Entry() : base("ECN")
        {
        }

        #region EcnApply类的属性

        /// <summary>
        /// Index into __apply, read by every header getter and every detail getter. It must be a
        /// valid index before any getter runs; the XML loops set it for each request in turn.
        /// </summary>
        int CurrentRow = 0;

        /// <summary>
        /// Every header getter follows one pattern: an empty string when the named column is null,
        /// otherwise the value as text. A null column therefore yields an empty attribute rather
        /// than a failed read.
        /// </summary>
        private string ApplyId
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("ApplyId"))
                    retvalue = __apply[CurrentRow].ApplyId.ToString();
                return retvalue;
            }
        }

        private string DocCode
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("DocCode"))
                    retvalue = __apply[CurrentRow].DocCode;
                return retvalue;
            }
        }

        /// <summary>
        /// Dates use ToLongDateString, so the text follows the current culture's long date pattern
        /// rather than a fixed format. The same holds for every date getter in this class.
        /// </summary>
        private string DocDate
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("DocDate"))
                    retvalue = __apply[CurrentRow].DocDate.ToLongDateString();
                return retvalue;
            }
        }

        private string PlanAuditDate
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("PlanAuditDate"))
                    retvalue = __apply[CurrentRow].PlanAuditDate.ToLongDateString();
                return retvalue;
            }
        }

        private string PlanReleaseDate
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("PlanReleaseDate"))
                    retvalue = __apply[CurrentRow].PlanReleaseDate.ToLongDateString();
                return retvalue;
            }
        }

        private string GradeId
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("GradeId"))
                    retvalue = __apply[CurrentRow].GradeId.ToString();
                return retvalue;
            }
        }

        /// <summary>
        /// GradeCode, GradeGrade and GradeDescription are all guarded by the GradeId column, not by
        /// columns of their own. When GradeId is null all three give empty strings; otherwise they
        /// read through the EcnGrade reference.
        /// </summary>
        private string GradeCode
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("GradeId"))
                    retvalue = __apply[CurrentRow].EcnGrade.Code;
                return retvalue;
            }
        }

        private string GradeGrade
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("GradeId"))
                    retvalue = __apply[CurrentRow].EcnGrade.Grade.ToString();
                return retvalue;
            }
        }

        private string GradeDescription
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("GradeId"))
                    retvalue = __apply[CurrentRow].EcnGrade.Description;
                return retvalue;
            }
        }

        private string ReasonId
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("ReasonId"))
                    retvalue = __apply[CurrentRow].ReasonId.ToString();
                return retvalue;
            }
        }

        /// <summary>
        /// ReasonCode and ReasonDescription likewise depend only on ReasonId being set, and read
        /// through the EcnReason reference.
        /// </summary>
        private string ReasonCode
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("ReasonId"))
                    retvalue = __apply[CurrentRow].EcnReason.Code;
                return retvalue;
            }
        }

        private string ReasonDescription
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("ReasonId"))
                    retvalue = __apply[CurrentRow].EcnReason.Description;
                return retvalue;
            }
        }

        private string EmplCode
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("EmplCode"))
                    retvalue = __apply[CurrentRow].EmplCode;
                return retvalue;
            }
        }

        /// <summary>
        /// EmplName and DeptName are both guarded by EmplCode. DeptName reads the Dept reference on
        /// the request, not a department taken from the employee.
        /// </summary>
        private string EmplName
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("EmplCode"))
                    retvalue = __apply[CurrentRow].Employee.EmplName;
                return retvalue;
            }
        }

        private string DeptName
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("EmplCode"))
                    retvalue = __apply[CurrentRow].Dept.DeptName;
                return retvalue;
            }
        }

        private string Auditor
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("Auditor"))
                    retvalue = __apply[CurrentRow].Auditor;
                return retvalue;
            }
        }

        private string AuditDate
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("AuditDate"))
                    retvalue = __apply[CurrentRow].AuditDate.ToLongDateString();
                return retvalue;
            }
        }

        private string Submitor
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("Submitor"))
                    retvalue = __apply[CurrentRow].Submitor;
                return retvalue;
            }
        }

        private string SubmitDate
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("SubmitDate"))
                    retvalue = __apply[CurrentRow].SubmitDate.ToLongDateString();
                return retvalue;
            }
        }

        private string Releaser
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("Releaser"))
                    retvalue = __apply[CurrentRow].Releaser;
                return retvalue;
            }
        }

        private string ReleaseDate
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("ReleaseDate"))
                    retvalue = __apply[CurrentRow].ReleaseDate.ToLongDateString();
                return retvalue;
            }
        }

        /// <summary>
        /// Status and AuditStatus are written with ToString, so their text is whatever that call
        /// gives for the stored type.
        /// </summary>
        private string Status
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("Status"))
                    retvalue = __apply[CurrentRow].Status.ToString();
                return retvalue;
            }
        }

        private string AuditStatus
        {
            get
            {
                string retvalue = "";
                if (!__apply[CurrentRow].IsPropertyNull("AuditStatus"))
                    retvalue = __apply[CurrentRow].AuditStatus.ToString();
                return retvalue;
            }
        }

        //自定义项16个字段的Get方法
        private string GetUserDefinedItemProperty(int index)
        {
            // Returns an empty string for every index, so the head XML's Define_1 to Define_16
            // attributes are always empty.
            return "";
        }

        //自定义项16个字段的Set方法
        private void SetUserDefinedItemProperty(int index, string val)
        {
        }

        #endregion

        #region EcnApplyDetail类的属性

        /// <summary>
        /// Each detail getter reads the detail at _CurrentDetailPropertyRow within the request at
        /// CurrentRow. Both cursors must be set before reading, as the detail loop does. As in the
        /// header getters, an empty string stands for a null column.
        /// </summary>
        private string __detailDApplyDId
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("ApplyDId"))
                    retvalue = detail.ApplyDId.ToString();

                return retvalue;
            }
        }

        private string __detailDApplyId
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("ApplyId"))
                    retvalue = detail.ApplyId.ToString();

                return retvalue;
            }
        }

        private string __detailDSortSeq
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("SortSeq"))
                    retvalue = detail.SortSeq.ToString();

                return retvalue;
            }
        }

        /// <summary>
        /// The enum is cast to int, so the attribute holds its number rather than its name. For
        /// example, a value whose underlying number is 2 is written as "2".
        /// </summary>
        private string __detailDEcnType
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("EcnType"))
                    retvalue = ((int)detail.EcnType).ToString();

                return retvalue;
            }
        }

        private string __detailDType
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("Type"))
                    retvalue = ((int)detail.Type).ToString();

                return retvalue;
            }
        }

        private string __detailDPartId
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("PartId"))
                    retvalue = detail.PartId.ToString();

                return retvalue;
            }
        }

        /// <summary>
        /// The inventory code, added code, name, spec and unit are guarded only by PartId. They
        /// read through Part, and all but the code also go through Part.Inventory.
        /// </summary>
        private string __detailDInvCode
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("PartId"))
                    retvalue = detail.Part.InvCode;

                return retvalue;
            }
        }

        private string __detailDInvAddCode
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("PartId"))
                    retvalue = detail.Part.Inventory.InvAddCode;

                return retvalue;
            }
        }

        private string __detailDInvName
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("PartId"))
                    retvalue = detail.Part.Inventory.InvName;

                return retvalue;
            }
        }

        private string __detailDInvStd
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("PartId"))
                    retvalue = detail.Part.Inventory.InvStd;

                return retvalue;
            }
        }

        /// <summary>
        /// The unit name goes one step further, through Inventory.ComMetricUnit.
        /// </summary>
        private string __detailDInvUnit
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("PartId"))
                    retvalue = detail.Part.Inventory.ComMetricUnit.UnitName;

                return retvalue;
            }
        }

        //InvFree(1---10)
        private string __GetDetailDInvFreeProperty(int index)
        {
            // Called with k from 1 to 10, and the index is passed unchanged to PartFreeItems. That
            // indexer must therefore accept those values.
            EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
            string retvalue = "";
            if (!detail.IsPropertyNull("PartId"))
                retvalue = detail.Part.PartFreeItems[index];

            return retvalue;
        }

        //Userdef(1---16)
        private string __GetDetailDInvUserdefProperty(int index)
        {
            // Called with k from 1 to 16, and the index is passed straight to InvDefined. Each
            // element is turned into text with ToString.
            EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
            string retvalue = "";
            if (!detail.IsPropertyNull("PartId"))
                retvalue = detail.Part.Inventory.InvDefined[index].ToString();

            return retvalue;
        }

        private string __detailDNewFlag
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("NewFlag"))
                    retvalue = detail.NewFlag.ToString();

                return retvalue;
            }
        }

        private string __detailDReferenceId
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("ReferenceId"))
                    retvalue = detail.ReferenceId.ToString();

                return retvalue;
            }
        }

        /// <summary>
        /// Version, description and effective date share the VersionInfo null check. The date is
        /// formatted with ToLongDateString, like the header dates.
        /// </summary>
        private string __detailDVersion
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("VersionInfo"))
                    retvalue = detail.VersionInfo.Version.ToString();

                return retvalue;
            }
        }

        private string __detailDVersionDesc
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("VersionInfo"))
                    retvalue = detail.VersionInfo.VersionDesc;

                return retvalue;
            }
        }

        private string __detailDVersionEffDate
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("VersionInfo"))
                    retvalue = detail.VersionInfo.VersionEffDate.ToLongDateString();

                return retvalue;
            }
        }

        /// <summary>
        /// Both substitute fields, IdentCode and IdentDesc, are guarded by the SubstituteInfo null
        /// check.
        /// </summary>
        private string __detailDIdentCode
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("SubstituteInfo"))
                    retvalue = detail.SubstituteInfo.IdentCode;

                return retvalue;
            }
        }

        private string __detailDIdentDesc
        {
            get
            {
                EcnApplyDetail detail = __apply[CurrentRow].ApplyDetails[_CurrentDetailPropertyRow];
                string retvalue = "";
                if (!detail.IsPropertyNull("SubstituteInfo"))
                    retvalue = detail.SubstituteInfo.IdentDesc;

                return retvalue;
            }
        }

        //自定义项16个字段的Get方法
        public string __GetDetailDUserDefinedItemProperty(int index)
        {
            // Returns an empty string for every index, so DDefined_1 to DDefined_16 are written
            // with empty values.
            return "";
        }

        //自定义项16个字段的Set方法
        public void __SetDetailDUserDefinedItemProperty(int index, string val)
        {
        }
        #endregion

        #region 重写表头Xml和表体Xml
        //根据EntryData返回表头的XmlSchema及模版数据
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The schema name is assigned before the null check because an out parameter must be
            // set on every return path. The null branch still reports success, with empty data.
            schemaName = "EC02001Head";
            if (ReferenceEquals(__apply, null))
            {
                dataXml = "";
                return true;
            }

            StringBuilder _xml = new StringBuilder();
            // The loop bound comes from the dataset table, not from __apply.Length. The two match
            // because InitEntryData sized __apply from the same row count.
            int __applyCount = __ds.EcnApply.Rows.Count;
            for (int i = 0; i < __applyCount; i++)
            {
                CurrentRow = i;
                // Each request becomes one self-closing z:row element. Text values are escaped
                // before they are written into the attributes.
                _xml.Append("<z:row ");
                // Numeric ids and dates are written without escaping. Names, codes and
                // descriptions go through SecurityElement.Escape, which turns <, >, &, quotes and
                // apostrophes into entities, so a description such as A&B becomes A&amp;B and
                // cannot end the attribute early.
                _xml.Append("ApplyId=\"" + ApplyId + "\" ");
                _xml.Append("DocCode=\"" + SecurityElement.Escape(DocCode) + "\" ");
                _xml.Append("DocDate=\"" + DocDate + "\" ");
                _xml.Append("PlanAuditDate=\"" + PlanAuditDate + "\" ");
                _xml.Append("PlanReleaseDate=\"" + PlanReleaseDate + "\" ");
                _xml.Append("GradeId=\"" + GradeId + "\" ");
                _xml.Append("GradeCode=\"" + SecurityElement.Escape(GradeCode) + "\" ");
                _xml.Append("GradeGrade=\"" + SecurityElement.Escape(GradeGrade) + "\" ");
                _xml.Append("GradeDescription=\"" + SecurityElement.Escape(GradeDescription) + "\" ");
                _xml.Append("ReasonId=\"" + ReasonId + "\" ");
                _xml.Append("ReasonCode=\"" + SecurityElement.Escape(ReasonCode) + "\" ");
                _xml.Append("ReasonDescription=\"" + SecurityElement.Escape(ReasonDescription) + "\" ");
                _xml.Append("EmplCode=\"" + SecurityElement.Escape(EmplCode) + "\" ");
                _xml.Append("EmplName=\"" + SecurityElement.Escape(EmplName) + "\" ");
                _xml.Append("DeptName=\"" + SecurityElement.Escape(DeptName) + "\" ");
                _xml.Append("Auditor=\"" + SecurityElement.Escape(Auditor) + "\" ");
                _xml.Append("AuditDate=\"" + AuditDate + "\" ");
                _xml.Append("Submitor=\"" + SecurityElement.Escape(Submitor) + "\" ");
                _xml.Append("Releaser=\"" + SecurityElement.Escape(Releaser) + "\" ");
                _xml.Append("ReleaseDate=\"" + ReleaseDate + "\" ");
                _xml.Append("Status=\"" + Status + "\" ");
                _xml.Append("AuditStatus=\"" + AuditStatus + "\" ");

                // Adds sixteen user-defined slots numbered from 1, giving Define_1="" through
                // Define_16="" on every row.
                for (int j = 1; j <= 16; j++)
                {
                    _xml.Append("Define_" + j.ToString() + "=\"");
                    _xml.Append(GetUserDefinedItemProperty(j) + "\" ");
                }

                // Rows are joined with no separator and no enclosing element. The result is a bare
                // sequence of z:row elements that the caller pairs with the returned schema name.
                _xml.Append("/>");
            }
            dataXml = _xml.ToString();
            return true;
        }

        //根据EntryData返回表体的XmlSchema及模版数据
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Uses the EC02001Detail schema and the same null-data handling as the head pass.
            schemaName = "EC02001Detail";
            if (ReferenceEquals(__apply, null))
            {
                dataXml = "";
                return true;
            }
			
            int i, j;
            StringBuilder _xml = new StringBuilder();

            int __applyCount = __ds.EcnApply.Rows.Count;
            for (i = 0; i < __applyCount; i++)
            {
                CurrentRow = i;
                // Detail lines are emitted request by request, in collection order. For example,
                // two requests with 3 and 2 detail lines yield 5 z:row elements, with the 3 lines
                // of request 0 first.
                int applyDetailCount = __apply[CurrentRow].ApplyDetails.Count;
                for (j = 0; j < applyDetailCount; j++)
                {
                    // Set for each line so that every __detailD getter below reads this line of
                    // the current request.
                    _CurrentDetailPropertyRow = j;

                    _xml.Append("<z:row ");
                    _xml.Append("DApplyDId=\"" + __detailDApplyDId + "\" ");
                    _xml.Append("DApplyId=\"" + __detailDApplyId + "\" ");
                    _xml.Append("DSortSeq=\"" + __detailDSortSeq + "\" ");
                    _xml.Append("DEcnType=\"" + __detailDEcnType + "\" ");
                    _xml.Append("DType=\"" + __detailDType + "\" ");
                    _xml.Append("DPartId=\"" + __detailDPartId + "\" ");
                    _xml.Append("DInvCode=\"" + SecurityElement.Escape(__detailDInvCode) + "\" ");
                    _xml.Append("DInvAddCode=\"" + SecurityElement.Escape(__detailDInvAddCode) + "\" ");
                    _xml.Append("DInvName=\"" + SecurityElement.Escape(__detailDInvName) + "\" ");
                    _xml.Append("DInvStd=\"" + SecurityElement.Escape(__detailDInvStd) + "\" ");
                    _xml.Append("DInvUnit=\"" + SecurityElement.Escape(__detailDInvUnit) + "\" ");

                    // Writes ten free-item attributes, DInvFree_1 to DInvFree_10, followed by
                    // sixteen DInvUserdef_ attributes. Every one of them is escaped.
                    for (int k = 1; k <= 10; k++)
                    {
                        _xml.Append("DInvFree_" + k.ToString() + "=\"");
                        _xml.Append(SecurityElement.Escape(__GetDetailDInvFreeProperty(k)) + "\" ");
                    }

                    for (int k = 1; k <= 16; k++)
                    {
                        _xml.Append("DInvUserdef_" + k.ToString() + "=\"");
                        _xml.Append(SecurityElement.Escape(__GetDetailDInvUserdefProperty(k)) + "\" ");
                    }

                    _xml.Append("DNewFlag=\"" + __detailDNewFlag + "\" ");
                    _xml.Append("DReferenceId=\"" + __detailDReferenceId + "\" ");
                    _xml.Append("DVersion=\"" + __detailDVersion + "\" ");
                    _xml.Append("DVersionDesc=\"" + SecurityElement.Escape(__detailDVersionDesc) + "\" ");
                    _xml.Append("DVersionEffDate=\"" + __detailDVersionEffDate + "\" ");
                    _xml.Append("DIdentCode=\"" + SecurityElement.Escape(__detailDIdentCode) + "\" ");
                    _xml.Append("DIdentDesc=\"" + SecurityElement.Escape(__detailDIdentDesc) + "\" ");

                    // Unlike the other text fields these values are not escaped; the getter
                    // returns an empty string for each.
                    for (int k = 1; k <= 16; k++)
                    {
                        _xml.Append("DDefined_" + k.ToString() + "=\"");
                        _xml.Append(__GetDetailDUserDefinedItemProperty(k) + "\" ");
                    }

                    _xml.Append("/>");
                }
            }
	
            dataXml = _xml.ToString();
            return true;
        }
		
        #endregion

        #region IEntry 成员
        void IEntry.InitEntryData(object data)
        {
            try
            {
                // The first cast throws InvalidCastException unless data is a Hashtable, and the
                // second throws unless the "EcnApplys" entry is an EcnApplyDs. A missing key makes
                // the Hashtable return null, and the following read of EcnApply.Rows then throws.
                System.Collections.Hashtable t = (System.Collections.Hashtable)data;
                __ds = (EcnApplyDs)t["EcnApplys"];
                int count = __ds.EcnApply.Rows.Count;
                // With zero rows, __apply is not rebuilt. Both XML overrides then write no rows,
                // because their loops run on the zero row count.
                if (count > 0)
                {
                    __apply = new EcnApply[count];
                    // Fills the array from the end. The --count index is evaluated before the
                    // right side, so with 3 rows it builds EcnApply(__ds, 2) at index 2, then rows
                    // 1 and 0, keeping each wrapper at the index of its row.
                    while (count > 0)
                    { __apply[--count] = new EcnApply(__ds, count); }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns null for every entry type and parameter.
        /// </summary>
        object IEntry.EntryData(string entryType, object param)
        {
            return null;
        }

        /// <summary>
        /// Always reports that entry data is Required.
        /// </summary>
        EnumRequirmentOfEntryData IEntry.IsEntryDataRequired
        {
            get
            {
                return EnumRequirmentOfEntryData.Required;
            }
        }
        #endregion

        /// <summary>
        /// 明细记录数
        /// </summary>
        protected override int _DetailCount
        {
            // Reports zero details regardless of how many z:row elements the detail XML contains.
            get { return 0; }
        }
    }
}
