/*
 * Holds the settings for one scheduled job: script, period range, frequency, spacing, location,
 * start time, and start and delete flags. The account and year ids come in only through the
 * constructor and have no setters, so the job name built from them stays fixed for the life of an
 * object. Step and schedule names are constants, so they are the same for every instance.
 */
using System;

namespace SELSARO.U8.Budget.Common.Data
{
    public class FetchJobData
    {
        /// <summary>
        /// Both names are private constants, so every FetchJobData reports "BgStep" and "BgSche"
        /// whatever account or year it was made for.
        /// </summary>
        private const string c_StepName = "BgStep";
        private const string c_ScheName = "BgSche";

        private string mJobID;
        private string mScript;
        private int mBeginPeriod;
        private int mEndPeriod;
        private BGEnum.JobFrequencyEnum mFrequency;
        private int mSpace;
        private int mLocation;
        private DateTime mStartup;
        private string mAccID;
        private string mYearID;
        private bool mIsStart;

        /// <summary>
        /// Defaults to false; the other unset fields keep their type defaults, such as 0, false and
        /// DateTime.MinValue.
        /// </summary>
        private bool mIsDelete = false;

        public bool IsDelete
        {
            get { return mIsDelete; }
            set { mIsDelete = value; }
        }

        public bool IsStart
        {
            get { return mIsStart; }
            set { mIsStart = value; }
        }

        private string GetJobName()
        {
             // With AccID "001" and YearID "03" this gives "U8BudgetJob_001_03"; a null id adds
             // nothing, since string concatenation treats null as empty.
             return "U8BudgetJob_" + mAccID + "_" + mYearID;
        }

        public DateTime Startup
        {
            get { return mStartup; }
            set { mStartup = value; }
        }

        public int Location
        {
            get { return mLocation; }
            set { mLocation = value; }
        }

        public int Space
        {
            get { return mSpace; }
            set { mSpace = value; }
        }

        public BGEnum.JobFrequencyEnum Frequency
        {
            get { return mFrequency; }
            set { mFrequency = value; }
        }

        public int EndPeriod
        {
            get { return mEndPeriod; }
            set { mEndPeriod = value; }
        }

        public int BeginPeriod
        {
            get { return mBeginPeriod; }
            set { mBeginPeriod = value; }
        }

        public string Script
        {
            get { return mScript; }
            set { mScript = value; }
        }

        public string ScheName
        {
            get { return c_ScheName; }
        }

        public string StepName
        {
            get { return c_StepName; }
        }

        /// <summary>
        /// Rebuilt on every read, and it cannot drift because both of its inputs are fixed once
        /// constructed.
        /// </summary>
        public string JobName
        {
            get { return GetJobName(); }
        }

        public string JobID
        {
            get { return mJobID; }
            set { mJobID = value; }
        }

        /// <summary>
        /// The only constructor; it sets the two ids the job name depends on and leaves every other
        /// setting at its default.
        /// </summary>
        public FetchJobData(string AccID, string YearID)
        {
            mAccID = AccID;
            mYearID = YearID;
        }

    }
}
