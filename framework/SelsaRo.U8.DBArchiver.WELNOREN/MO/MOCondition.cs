using System;
using SelsaRo.U8.DBArchiver.Core.Filter;

namespace SelsaRo.U8.DBArchiver.WELNOREN.MO
{
    /// <summary>
    /// Which production order lines are archived: the statuses and kinds of order taken, the range
    /// of order codes (an empty end code has no upper bound) and line numbers, and the ranges of
    /// start and due dates.
    /// </summary>
    [Serializable]
    public class MOCondition : ConditionBase
    {
        private bool _statusNA, _statusFM, _statusOP, _statusCL;
        private bool _typeNormal, _typeAbnormal, _typeRemOrder;
        private string _startCode = string.Empty, _endCode = string.Empty;
        private int _startSeq, _endSeq;
        private DateTime _sStartDate, _eStartDate, _sDueDate, _eDueDate;

        public bool StatusNA { get { return _statusNA; } set { _statusNA = value; } }
        public bool StatusFM { get { return _statusFM; } set { _statusFM = value; } }
        public bool StatusOP { get { return _statusOP; } set { _statusOP = value; } }
        public bool StatusCL { get { return _statusCL; } set { _statusCL = value; } }

        public bool TypeNormal { get { return _typeNormal; } set { _typeNormal = value; } }
        public bool TypeAbnormal { get { return _typeAbnormal; } set { _typeAbnormal = value; } }
        public bool TypeRemOrder { get { return _typeRemOrder; } set { _typeRemOrder = value; } }

        public string StartCode { get { return _startCode; } set { _startCode = value; } }
        public string EndCode { get { return _endCode; } set { _endCode = value; } }
        public int StartSeq { get { return _startSeq; } set { _startSeq = value; } }
        public int EndSeq { get { return _endSeq; } set { _endSeq = value; } }

        public DateTime SStartDate { get { return _sStartDate; } set { _sStartDate = value; } }
        public DateTime EStartDate { get { return _eStartDate; } set { _eStartDate = value; } }
        public DateTime SDueDate { get { return _sDueDate; } set { _sDueDate = value; } }
        public DateTime EDueDate { get { return _eDueDate; } set { _eDueDate = value; } }
    }
}
