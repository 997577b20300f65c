/*
 * Holds one enumeration entry as plain get/set data with no validation. The fields are an index, a
 * number, a culture identifier, a resource id, a resource string and a reference. Every string
 * field starts as an empty string except Number, which starts as null until a constructor or
 * setter assigns it.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
    [ComVisible(false)]
    public class EnumItem
    {
        private int __index = 0;
        private string __number;
        private string __localId = "";
        private string __rsId = "";
        private string __resStr = "";
        private string __reference = "";

        public int Index
        {
            get { return __index; }
            set { __index = value; }
        }
        public string Number
        {
            get { return __number; }
            set { __number = value; }
        }
        public string LocalID
        {
            get { return __localId; }
            set { __localId = value; }
        }
        public string RsId
        {
            get { return __rsId; }
            set { __rsId = value; }
        }
        public string ResString
        {
            get { return __resStr; }
            set { __resStr = value; }
        }
        public string Reference
        {
            get { return __reference; }
            set { __reference = value; }
        }

        public EnumItem() {}

        /// <summary>
        /// Leaves ResString at its empty-string default and never sets RsId, so both keep their
        /// initial values unless the setters are used later.
        /// </summary>
        public EnumItem(int index, string number, string localId, string reference)
		{
            Index = index;
            Number = number;
            LocalID = localId;
            Reference = reference;

		}
        /// <summary>
        /// Same as the four-argument constructor, but also fills ResString; RsId is still left
        /// empty.
        /// </summary>
        public EnumItem(int index, string number, string localId, string reference, string resStr)
        {
            Index = index;
            Number = number;
            LocalID = localId;
            Reference = reference;
            ResString = resStr;

        }
	}
}
