/*
 * Builds a user reference item over one data row, giving the base the name "UserRefItem".
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    [Serializable]
    public partial class UserRefItem : BusinessRowItem
    {
        public UserRefItem(DataRow data)
            : base("UserRefItem", data)
        {
        }
    }
}
