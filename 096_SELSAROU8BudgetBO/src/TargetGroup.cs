/*
 * Describes a target group and generates its BudgetTarget objects from a few flags. CreateTargets
 * combines period, data and subtotal codes with TargetType, IsTotal and Code into each target's
 * code. GetTargetName then turns the first three characters of that code into a name prefix.
 * Targets is created on first use, and CreateTargets clears it before refilling, so a repeat call
 * replaces the targets rather than adding to them.
 */
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 指标组：根据被选中的指标组称以及指标计算生成所需的指标对象。
    /// </summary>
    public class TargetGroup
    {
        private TargetCollection mTargets;

        private string mCode = "";
        private string mName = "";
        private bool mIsPeriodicity;
        private bool mIsDefaultformula;
        private bool mIsTotal;
        private int mTargetType;
        private string mStamp = "";
        private BGEnum.SourceEnum mSource;

        public TargetGroup()
        { }

        /// <summary>
        /// Created on first access with the Code held at that moment; changing Code later does not
        /// recreate it.
        /// </summary>
        public TargetCollection Targets
        {
            get
            {
                if (mTargets == null)
                {
                    mTargets = new TargetCollection(mCode);
                }
                return mTargets;
            }
            set { mTargets = value; }
        }

        public string Code
        {
            get { return mCode; }
            set { mCode = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public bool IsPeriodicity
        {
            get { return mIsPeriodicity; }
            set { mIsPeriodicity = value; }
        }

        public bool IsDefaultformula
        {
            get { return mIsDefaultformula; }
            set { mIsDefaultformula = value; }
        }

        public bool IsTotal
        {
            get { return mIsTotal; }
            set { mIsTotal = value; }
        }

        public int TargetType
        {
            get { return mTargetType; }
            set { mTargetType = value; }
        }

        public BGEnum.SourceEnum Source
        {
            get { return mSource; }
            set { mSource = value; }
        }

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }

        /// <summary>
        /// Produces one target per combination: 2 or 1 period codes depending on IsPeriodicity, 2
        /// data codes, and 4 or 1 subtotal codes depending on IsDefaultformula, giving 16, 8, 4 or
        /// 2 targets.
        /// </summary>
        public void CreateTargets()
        {
            Targets.Clear();

            ArrayList Lstperiodicity = new ArrayList();

            ArrayList Lstdata = new ArrayList();

            ArrayList Lstsubtotal = new ArrayList();

            if (IsPeriodicity)
            {
                Lstperiodicity.Add("1");
                Lstperiodicity.Add("2");
            }
            else
            {
                Lstperiodicity.Add("3");
            }

            Lstdata.Add("1");
            Lstdata.Add("2");

            if (IsDefaultformula)
            {
                Lstsubtotal.Add("1");
                Lstsubtotal.Add("2");
                Lstsubtotal.Add("3");
                Lstsubtotal.Add("4");
            }
            else
            {
                Lstsubtotal.Add("5");
            }

            foreach (string periodicity in Lstperiodicity)
            {
                foreach (string data in Lstdata)
                {
                    foreach (string subtotal in Lstsubtotal)
                    {
                        BudgetTarget target = new BudgetTarget();

                        // With period "1", data "2", subtotal "3", TargetType 4, IsTotal true and
                        // Code "G01", the code is "12341G01". TargetType is written in full, so
                        // values above 9 take more than one character.
                        target.Code = periodicity + data + subtotal + TargetType + (IsTotal ? "1" : "0") + this.Code;

                        target.Name = GetTargetName(target.Code);
                        target.Alias = target.Name;

                        Targets.Add(target);
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the first three characters, each a single digit written by CreateTargets.
        /// Period "3" and subtotal "5" add no text, so a code starting "315" gives "预算" followed by
        /// Name.
        /// </summary>
        private string GetTargetName(string targetCode)
        {
            string targetName = "";
            switch (targetCode.Substring(0, 1))
            {
                case "1":
                    targetName += "本期";
                    break;
                case "2":
                    targetName += "前期";
                    break;
                default:
                    break;
            }

            switch (targetCode.Substring(1, 1))
            {
                case "1":
                    targetName += "预算";
                    break;
                case "2":
                    targetName += "实际";
                    break;
                default:
                    break;
            }

            switch (targetCode.Substring(2, 1))
            {
                case "1":
                    targetName += "期初";
                    break;
                case "2":
                    targetName += "发生";
                    break;
                case "3":
                    targetName += "累计发生";
                    break;
                case "4":
                    targetName += "期末";
                    break;
                default:
                    break;
            }

            targetName += Name;

            return targetName;
        }
    }
}
