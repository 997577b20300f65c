/*
 * Holds one sort key: the column or property name, a type name string, a flag named SpecCase, and
 * the direction, which is ascending by default. The name and the type are fixed at construction,
 * while the two flags can be changed later.
 */
using System;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    public class SortInfoObject
    {
        private string __key;
        /// <summary>
        /// The default "string" is matched without regard to case by the base sorter, which gives
        /// it a string column.
        /// </summary>
        private string __valueType = "string";
        private bool __specCase = true;
        private bool __sortAscWay = true;

        public SortInfoObject(string sortKey)
        {
            this._Initialization(sortKey, "string", true, true);
        }
        
        public SortInfoObject(string sortKey, string valueType)
        {
            this._Initialization(sortKey, valueType, true, true);
        }

        public SortInfoObject(string sortKey, string valueType, bool specCase, bool sortAscWay)
        {
            this._Initialization(sortKey, valueType, specCase, sortAscWay);
        }

        public string SortKey
        {
            get
            {
                return __key;
            }
        }

        public string ValueType
        {
            get
            {
                return __valueType;
            }
        }

        public bool SpecCase
        {
            get
            {
                return __specCase;
            }
            set
            {
                __specCase = value;
            }
        }

        /// <summary>
        /// When false, the base sorter adds DESC to this key in the sort expression.
        /// </summary>
        public bool SortAscWay
        {
            get
            {
                return __sortAscWay;
            }
            set
            {
                __sortAscWay = value;
            }
        }


        /// <summary>
        /// Every constructor passes all four values through here.
        /// </summary>
        protected void _Initialization(string sortkey, string valueType, bool specCase, bool sortAscWay)
        {
            this.__key = sortkey;
            this.__valueType = valueType;
            this.__specCase = specCase;
            this.__sortAscWay = sortAscWay;
        }
    }
}
