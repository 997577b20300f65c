/*
 * Returns a call's named values and data object through the Datas collection.
 */
using System;

namespace SelsaRo.U8.Framework.Common
{
    [Serializable]
    public class ServiceReturn : IServiceReturn
    {
        /// <summary>
        /// Starts empty; the setter may replace it.
        /// </summary>
        private U8NameValueCollection datas = new U8NameValueCollection();

        public U8NameValueCollection Datas
        {
            get { return datas; }
            set { datas = value; }
        }
    }
}
