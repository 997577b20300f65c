using System;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>A from-to filter value of a screen (Start to End).</summary>
    [Serializable]
    public class WELNORENRangeData<T>
    {
        private T __start;
        private T __end;

        /// <summary>Both ends start at the value.</summary>
        public WELNORENRangeData(T value)
            : this(value, value)
        {
        }

        public WELNORENRangeData(T start, T end)
        {
            __start = start;
            __end = end;
        }

        public T Start
        {
            get { return __start; }
            set { __start = value; }
        }

        public T End
        {
            get { return __end; }
            set { __end = value; }
        }
    }

    /// <summary>A from-to text filter: an empty end is open ("").</summary>
    [Serializable]
    public class StringRangeData : WELNORENRangeData<string>
    {
        public StringRangeData()
            : base(string.Empty)
        {
        }

        public void SetStart(string value)
        {
            Start = value == null ? string.Empty : value.Trim();
        }

        public void SetEnd(string value)
        {
            End = value == null ? string.Empty : value.Trim();
        }
    }

    /// <summary>A from-to number filter: an empty start is 0, an empty end the largest number.</summary>
    [Serializable]
    public class IntRangeData : WELNORENRangeData<int>
    {
        public IntRangeData()
            : base(0, int.MaxValue)
        {
        }

        public void SetStart(string value)
        {
            Start = string.IsNullOrEmpty(value) || value.Trim().Length == 0 ? 0 : int.Parse(value.Trim());
        }

        public void SetEnd(string value)
        {
            End = string.IsNullOrEmpty(value) || value.Trim().Length == 0 ? int.MaxValue : int.Parse(value.Trim());
        }
    }

    /// <summary>A from-to date filter: an empty end is the earliest or latest date the system takes.</summary>
    [Serializable]
    public class DateTimeRangeData : WELNORENRangeData<DateTime>
    {
        private readonly DateTime __min;
        private readonly DateTime __max;

        public DateTimeRangeData(DateTime min, DateTime max)
            : base(min, max)
        {
            __min = min;
            __max = max;
        }

        public void SetStart(string value)
        {
            Start = string.IsNullOrEmpty(value) || value.Trim().Length == 0 ? __min : DateTime.Parse(value.Trim());
        }

        public void SetEnd(string value)
        {
            End = string.IsNullOrEmpty(value) || value.Trim().Length == 0 ? __max : DateTime.Parse(value.Trim());
        }
    }
}
