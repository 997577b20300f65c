/*
 * Holds one named part of a survey template: its key, a location whose Start and End are offsets
 * from the start of the template region, and a format that carries the Word range or field the
 * part came from.
 */
using System;

namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
    /// <summary>
    /// 填报模板的属性类
    /// </summary>
    public class Attribute
    {
        protected string key;
        private Location lnkLocation;
        private Format lnkFormat;

        #region 属性
        /// <summary>
        /// 属性的名称
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        /// <summary>
        /// 属性的位置信息
        /// </summary>
        public Location MyLocation
        {
            get { return lnkLocation; }
            set { lnkLocation = value; }
        }
        /// <summary>
        /// 属性的格式信息
        /// </summary>
        public Format MyFormat
        {
            get { return lnkFormat; }
            set { lnkFormat = value; }
        }
        #endregion
    }
}
