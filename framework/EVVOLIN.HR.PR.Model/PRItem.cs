using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>An amount item (工资项目) of the piece-rate records: its formula, its order of calculation and its data source.</summary>
    [Serializable]
    public class PRItem : PRField
    {
        /// <summary>the query class followed by the code</summary>
        public string Key = "";
        public int CalculateOrder;
        public int JoinMethod;
        public bool Repeat;
        public int StatWay;
        public int XmlID;
        /// <summary>the query that gives the item's value</summary>
        public object QueryItem;
    }
}
