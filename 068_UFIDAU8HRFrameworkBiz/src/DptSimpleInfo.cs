/*
 * Serializable holder for a department's code, name and begin date, all kept as unvalidated
 * strings.
 */
using System;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Biz
{
    [Serializable]
    public class DptSimpleInfo
    {
        private string _Code;

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _BeginDate;

        public string BeginDate
        {
            get { return _BeginDate; }
            set { _BeginDate = value; }
        }
    }
}
