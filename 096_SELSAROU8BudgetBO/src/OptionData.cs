/*
 * Holds one option as plain data: an identifier, a name, a caption, a type, its current and
 * default values as strings, visibility and enabled flags, and a stamp. The public constants are
 * fixed option codes. They are strings, not numbers or flags, so they compare as text.
 */
using System;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// OptionData 的摘要说明。
	/// </summary>
	public partial class OptionData
	{
        /// <summary>
        /// Each constant is a string code even where its name begins with b or i, so they compare
        /// as strings.
        /// </summary>
        public const string bAutoCompute = "1";

        public const string bCheckSubmit = "2";

        public const string bCheckAudit1 = "3";

        public const string bCheckAudit2 = "4";

        public const string iYuanPrecision = "5";

        public const string iQianYuanPrecision = "6";

        public const string iWanYuanPrecision = "7";
        public const string bCheckSave = "11";

        /// <summary>
        /// Every string field starts as null until it is set.
        /// </summary>
        private string mUID;
        private string mName;
        private string mCaption;
        private string mType;
        private string mValue;
        private string mDefault;
        private bool mVisible;
        private bool mEnable;
        private string mStamp;

		public OptionData()
		{
		}

        public string UID
        {
            set
            {
                mUID = value;
            }
            get
            {
                return mUID;
            }

        }

        public string Name
        {
            set
            {
                mName = value;
            }
            get
            {
                return mName;
            }

        }

        public string Caption
        {
            set
            {
                mCaption = value;
            }
            get
            {
                return mCaption;
            }

        }

        public string Type
        {
            set
            {
                mType = value;
            }
            get
            {
                return mType;
            }

        }

        /// <summary>
        /// Value and Default are stored as strings whatever Type says; no conversion happens here.
        /// </summary>
        public string Value
        {
            set
            {
                mValue = value;
            }
            get
            {
                return mValue;
            }

        }

        public string Default
        {
            set
            {
                mDefault = value;
            }
            get
            {
                return mDefault;
            }

        }

        /// <summary>
        /// Both flags start as false, so a new OptionData is hidden and disabled until they are
        /// set.
        /// </summary>
        public bool Visible
        {
            set
            {
                mVisible = value;
            }
            get
            {
                return mVisible;
            }

        }

        public bool Enable
        {
            set
            {
                mEnable = value;
            }
            get
            {
                return mEnable;
            }

        }

        /// <summary>
        /// The stamp is an opaque string, and no format is checked here.
        /// </summary>
        public string Stamp
        {
            set
            {
                mStamp = value;
            }
            get
            {
                return mStamp;
            }

        }
    }
}
