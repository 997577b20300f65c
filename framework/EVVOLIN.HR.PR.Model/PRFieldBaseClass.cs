using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>
    /// A field of a piece-rate table: code, name, data type, length and decimals (as the HR data
    /// dictionary holds them), element type and use (as wa_pritem holds them), and the lookup
    /// (associate) it is filled by.
    /// </summary>
    [Serializable]
    public class PRFieldBaseClass
    {
        public string Code = "";
        public string Name = "";
        public int DataType;
        public int DataLength;
        public int DataDec;
        public int EleType;
        public int IsSys;
        public int IsUsed;
        public OperateType Operate = OperateType.None;
        public string RefObject = "";
        public int AssID = -1;
        public string AssTable = "";
        public string AssItem = "";
        public string AssSql = "";

        public PRFieldBaseClass Clone()
        {
            return (PRFieldBaseClass)MemberwiseClone();
        }
    }
}
