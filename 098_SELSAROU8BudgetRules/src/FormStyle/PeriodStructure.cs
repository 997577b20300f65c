/*
 * Builds the period entries of a budget form structure as "type>value" codes, keeps an index of
 * which entries each sum entry adds up, and writes a period's code into an XML note.
 * ExpandPeriodDetails returns the ordered entry list for a period type and then rebuilds the index
 * through BuildSumIndex. GetSumDetailCodes reads that index, so ExpandPeriodDetails must run
 * first, because before that htSumCodeIndex is null. GetSumCode looks at base.Details and caches
 * its answer in cTotalSumCode, and AddTotalSumDetail uses that code for the total entry.
 * SetNoteTemplateDoc creates the <Period/> element whose attributes SetNoteAttributeValue fills
 * in.
 */
namespace SELSARO.U8.Budget.Rules.FormStyle
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.SystemFramework.Resources;

    internal class PeriodStructure : Structure
    {
        /// <summary>
        /// Cached result of GetSumCode, where an empty string means it has not been worked out yet.
        /// Once it is set, every later call returns it as it is, even if Details changes afterward.
        /// </summary>
        private string cTotalSumCode = "";
        /// <summary>
        /// Index n holds the Chinese numeral text for n, from 0 through 12. Because the field is
        /// static, every instance shares the same array.
        /// </summary>
        public static string[] DigitCapitalization = new string[] { "0", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二" };
        private Hashtable hashHandledPeriodType = new Hashtable();
        /// <summary>
        /// Maps a sum code such as "0&gt;-2" to an ArrayList of the detail codes it totals. It is
        /// null until BuildSumIndex first runs.
        /// </summary>
        private Hashtable htSumCodeIndex;

        /// <summary>
        /// Fills a new index whose keys match the sum codes that ExpandPeriodDetails emits for the
        /// same flags. Quarter sums "0&gt;-1".."0&gt;-4" each list three months. "0&gt;-6" and
        /// "0&gt;-12" list months 1-6 and 7-12. "1&gt;-6" and "1&gt;-12" list quarters 1-2 and 3-4.
        /// The year sums "0&gt;0" (months 1-12) and "1&gt;0" (quarters 1-4) are added whenever
        /// either flag is set.
        /// </summary>
        private void BuildSumIndex(bool bSubSumNeeded, bool bHalfYearSumNeeded)
        {
            // A fresh table is created on each call. Hashtable.Add throws on a duplicate key, so
            // re-adding keys to the old table would fail on a second expansion.
            this.htSumCodeIndex = new Hashtable();
            string sCode = "";
            ArrayList list = null;
            ArrayList list2 = null;
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            int num4 = 0;
            string str2 = "";
            if (bSubSumNeeded)
            {
                for (num = 1; num <= 4; num++)
                {
                    sCode = "0>-" + num;
                    list = new ArrayList();
                    for (num2 = 1; num2 <= 3; num2++)
                    {
                        // For quarter num the first month is 3*num-3 plus 1. For example, num=2
                        // gives num3=3, so the codes are "0>4", "0>5" and "0>6".
                        num3 = (3 * num) - 3;
                        num4 = num3 + num2;
                        str2 = "0>" + num4;
                        list.Add(str2);
                    }
                    this.htSumCodeIndex.Add(sCode, list);
                }
            }
            if (bHalfYearSumNeeded)
            {
                sCode = "0>-6";
                list2 = new ArrayList();
                for (num = 1; num <= 6; num++)
                {
                    str2 = "0>" + num;
                    list2.Add(str2);
                }
                this.htSumCodeIndex.Add(sCode, list2);
                sCode = "0>-12";
                list2 = new ArrayList();
                for (num = 7; num <= 12; num++)
                {
                    str2 = "0>" + num;
                    list2.Add(str2);
                }
                this.htSumCodeIndex.Add(sCode, list2);
                sCode = "1>-6";
                list2 = new ArrayList();
                for (num = 1; num <= 2; num++)
                {
                    str2 = "1>" + num;
                    list2.Add(str2);
                }
                this.htSumCodeIndex.Add(sCode, list2);
                sCode = "1>-12";
                list2 = new ArrayList();
                for (num = 3; num <= 4; num++)
                {
                    str2 = "1>" + num;
                    list2.Add(str2);
                }
                this.htSumCodeIndex.Add(sCode, list2);
            }
            // The year totals follow the same condition that makes ExpandPeriodDetails add the
            // "0>0" and "1>0" rows.
            if (bHalfYearSumNeeded || bSubSumNeeded)
            {
                sCode = "0>0";
                list = new ArrayList();
                for (num = 1; num <= 12; num++)
                {
                    str2 = "0>" + num;
                    list.Add(str2);
                }
                this.htSumCodeIndex.Add(sCode, list);
                sCode = "1>0";
                list2 = new ArrayList();
                for (num = 1; num <= 4; num++)
                {
                    string str3 = "1>" + num;
                    list2.Add(str3);
                }
                this.htSumCodeIndex.Add(sCode, list2);
            }
        }

        /// <summary>
        /// Returns the ordered details for one period type, with sum rows placed right after the
        /// rows they close. AllYear uses prefix 0, Season uses 1, HalfYear gives the single entry
        /// "2&gt;1" and Year gives "3&gt;1". For AllYear with both flags set, the order around
        /// month 6 is "0&gt;6", "0&gt;-2", "0&gt;-6". Month 12 is followed by "0&gt;-4", "0&gt;-12"
        /// and finally "0&gt;0". Any other enum value yields an empty collection.
        /// </summary>
        public StructureDetailCollection ExpandPeriodDetails(SELSARO.U8.Budget.BO.BGEnum.PeriodType periodType, bool bSubNumNeeded, bool bHalfYearSumNeeded)
        {
            StructureDetailCollection expandTempDetails = new StructureDetailCollection();
            PeriodDetail item = null;
            switch (periodType)
            {
                case SELSARO.U8.Budget.BO.BGEnum.PeriodType.AllYear:
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            item = new PeriodDetail();
                            item.Code = "0>" + i;
                            item.Name = SELSARO.U8.Budget.SystemFramework.Resources.BudgetResMgr.GetResString("Period.MonthNo", new string[] { i.ToString() });
                            expandTempDetails.Add(item);
                            // After every third month a quarter sum is added, numbered i/3. For
                            // example, i=9 gives code "0>-3".
                            if ((i % 3) == 0)
                            {
                                if (bSubNumNeeded)
                                {
                                    item = new PeriodDetail();
                                    item.Code = "0>-" + (i / 3);
                                    item.Name = SELSARO.U8.Budget.SystemFramework.Resources.BudgetResMgr.GetResString("Period.SeasonSumNo", new string[] { (i / 3).ToString() });
                                    expandTempDetails.Add(item);
                                }
                            }
                            if ((i % 6) == 0)
                            {
                                if (bHalfYearSumNeeded)
                                {
                                    item = new PeriodDetail();
                                    item.Code = "0>-" + i;
                                    // The resource key itself carries the half number,
                                    // "Period.HalfYearSumNo1" or "Period.HalfYearSumNo2", and is
                                    // passed no format arguments.
                                    item.Name = SELSARO.U8.Budget.SystemFramework.Resources.BudgetResMgr.GetResString("Period.HalfYearSumNo" + (i / 6).ToString(), new string[0]);
                                    expandTempDetails.Add(item);
                                }
                            }
                        }
                        if (bSubNumNeeded || bHalfYearSumNeeded)
                        {
                            item = new PeriodDetail();
                            item.Code = "0>0";
                            item.Name = SELSARO.U8.Budget.SystemFramework.Resources.BudgetResMgr.GetResString("Period.YearSumForMonth", new string[0]);
                            expandTempDetails.Add(item);
                        }
                        break;
                    }
                case SELSARO.U8.Budget.BO.BGEnum.PeriodType.Season:
                    {
                        for (int j = 1; j <= 4; j++)
                        {
                            item = new PeriodDetail();
                            item.Code = "1>" + j;
                            item.Name = SELSARO.U8.Budget.SystemFramework.Resources.BudgetResMgr.GetResString("Period.SeasonNo", new string[] { j.ToString() });
                            expandTempDetails.Add(item);
                            // After quarters 2 and 4, j*3 gives "1>-6" and "1>-12". These use the
                            // same suffixes as the month-based half-year codes, so they match the
                            // keys BuildSumIndex builds under prefix 1.
                            if (((j % 2) == 0) && bHalfYearSumNeeded)
                            {
                                item = new PeriodDetail();
                                item.Code = "1>-" + (j * 3);
                                item.Name = SELSARO.U8.Budget.SystemFramework.Resources.BudgetResMgr.GetResString("Period.HalfYearSumNo" + (j / 2).ToString(), new string[0]);
                                expandTempDetails.Add(item);
                            }
                        }
                        // In the Season case, bSubNumNeeded adds no row of its own inside the
                        // loop, but it does bring in the "1>0" year row.
                        if (bSubNumNeeded || bHalfYearSumNeeded)
                        {
                            item = new PeriodDetail();
                            item.Code = "1>0";
                            item.Name = SELSARO.U8.Budget.SystemFramework.Resources.BudgetResMgr.GetResString("Period.YearSumForSeason", new string[0]);
                            expandTempDetails.Add(item);
                        }
                        break;
                    }
                case SELSARO.U8.Budget.BO.BGEnum.PeriodType.HalfYear:
                    item = new PeriodDetail();
                    item.Code = "2>1";
                    item.Name = SELSARO.U8.Budget.SystemFramework.Resources.BudgetResMgr.GetResString("Period.YearNo", new string[0]);
                    expandTempDetails.Add(item);
                    break;

                case SELSARO.U8.Budget.BO.BGEnum.PeriodType.Year:
                    item = new PeriodDetail();
                    item.Code = "3>1";
                    item.Name = "无";
                    expandTempDetails.Add(item);
                    break;
            }
            // The index is rebuilt for every period type. For HalfYear or Year it still holds the
            // month and quarter keys whenever a flag is set.
            this.BuildSumIndex(bSubNumNeeded, bHalfYearSumNeeded);
            return expandTempDetails;
        }

        /// <summary>
        /// Reuses an existing detail that already carries the sum code, or otherwise appends a new
        /// one at the end. In both cases its name is set to the fixed total label.
        /// </summary>
        public override void AddTotalSumDetail()
        {
            PeriodDetail item = null;
            string sumCode = this.GetSumCode();
            if (base.Details.Contain(sumCode))
            {
                item = (PeriodDetail)base.Details[sumCode];
            }
            else
            {
                item = new PeriodDetail();
                item.Code = sumCode;
                base.Details.Add(item);
            }
            item.Name = "合计";
        }

        /// <summary>
        /// Picks the total code from which first entries exist: "0&gt;1" gives "0&gt;0", "1&gt;1"
        /// gives "1&gt;0", and "2&gt;1" gives "2&gt;0". If more than one is present the result is
        /// "012&gt;0"; for example, Details holding both "0&gt;1" and "1&gt;1" gives "012&gt;0". At
        /// least one must be present, because with none list[0] throws ArgumentOutOfRangeException.
        /// </summary>
        public override string GetSumCode()
        {
            if (this.cTotalSumCode != "")
            {
                return this.cTotalSumCode;
            }
            ArrayList list = new ArrayList();
            if (base.Details.Contain("0>1"))
            {
                list.Add("0>0");
            }
            if (base.Details.Contain("1>1"))
            {
                list.Add("1>0");
            }
            if (base.Details.Contain("2>1"))
            {
                list.Add("2>0");
            }
            if (list.Count > 1)
            {
                this.cTotalSumCode = "012>0";
                return this.cTotalSumCode;
            }
            this.cTotalSumCode = list[0].ToString();
            return this.cTotalSumCode;
        }

        public override string[] GetSumDetailCodes(string cSumCode, string targetCode)
        {
            // cSumCode must be a key that BuildSumIndex created. Otherwise list is null and the
            // foreach below throws.
            ArrayList list = (ArrayList) this.htSumCodeIndex[cSumCode];
            ArrayList list2 = new ArrayList();
            // The codes are copied so that the RemoveAt calls below trim only this result and do
            // not shrink the shared index list.
            foreach (string str in list)
            {
                list2.Add(str);
            }
            if (targetCode != "")
            {
                string str2 = BudgetTarget.GetTarget3(targetCode);
                // The target kind decides which single code is kept, and any other value keeps
                // them all. Taking "0>-2" = [0>4, 0>5, 0>6]: "1" keeps [0>4], while "3" or "4"
                // keeps [0>6]. "2" or "5" keeps [0>4] unless IsTotal is true, in which case all
                // three stay.
                switch (str2)
                {
                    case "1":
                        while (list2.Count > 1)
                        {
                            list2.RemoveAt(list2.Count - 1);
                        }
                        break;

                    case "3":
                    case "4":
                        while (list2.Count > 1)
                        {
                            list2.RemoveAt(0);
                        }
                        break;

                    case "2":
                    case "5":
                        if (!BudgetTarget.IsTotal(targetCode))
                        {
                            while (list2.Count > 1)
                            {
                                list2.RemoveAt(list2.Count - 1);
                            }
                        }
                        break;
                }
            }
            string[] array = new string[list2.Count];
            list2.CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// Splits a code such as "0&gt;-6" into Type "0" and Value "-6", while "012&gt;0" gives
        /// Type "012". The code needs a '&gt;' or strArray[1] throws. The attributes must already
        /// exist, which SetNoteTemplateDoc ensures.
        /// </summary>
        protected override void SetNoteAttributeValue(string detailCode)
        {
            string[] strArray = detailCode.Split(new char[] { '>' });
            string str = strArray[0];
            string str2 = strArray[1];
            base.docDetailNote.DocumentElement.Attributes["Type"].Value = str;
            base.docDetailNote.DocumentElement.Attributes["Value"].Value = str2;
        }

        /// <summary>
        /// Replaces docDetailNote with a fresh &lt;Period Type="" Value=""/&gt; so that
        /// SetNoteAttributeValue can set both attributes.
        /// </summary>
        protected override void SetNoteTemplateDoc()
        {
            base.docDetailNote.LoadXml("<Period/>");
            base.docDetailNote.DocumentElement.SetAttribute("Type", "");
            base.docDetailNote.DocumentElement.SetAttribute("Value", "");
        }
    }
}
