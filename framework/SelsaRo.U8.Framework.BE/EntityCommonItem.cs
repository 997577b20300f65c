using System;
using System.Data;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>
    /// The creation and change stamps of an entity, read from the columns CreateUser,
    /// CreateDate, CreateTime, ModifyUser, ModifyDate and ModifyTime of its row.
    /// </summary>
    public class EntityCommonItem : BusinessItem, IEntityCommonItem
    {
        public EntityCommonItem(DataRow data, string[] cols)
            : base("CommonItem")
        {
            _Init(data);
        }

        public string CreateUser
        {
            get { return (string)_GetPropertyValue("CreateUser"); }
            set { _SetProperty("CreateUser", value); }
        }

        public DateTime CreateDate
        {
            get { return (DateTime)_GetPropertyValue("CreateDate"); }
            set { _SetProperty("CreateDate", value); }
        }

        public DateTime CreateTime
        {
            get { return (DateTime)_GetPropertyValue("CreateTime"); }
            set { _SetProperty("CreateTime", value); }
        }

        public string ModifyUser
        {
            get { return (string)_GetPropertyValue("ModifyUser"); }
            set { _SetProperty("ModifyUser", value); }
        }

        public DateTime ModifyDate
        {
            get { return (DateTime)_GetPropertyValue("ModifyDate"); }
            set { _SetProperty("ModifyDate", value); }
        }

        public DateTime ModifyTime
        {
            get { return (DateTime)_GetPropertyValue("ModifyTime"); }
            set { _SetProperty("ModifyTime", value); }
        }

        /// <summary>
        /// Stamps a new entity: created now, by the signed-in user; the change stamps are
        /// cleared. Columns the row lacks are left out.
        /// </summary>
        public void SetDefaultValue()
        {
            DataColumnCollection columns = _DataSource.Table.Columns;
            DateTime now = DateTime.Now;
            if (columns.Contains("CreateUser"))
                _SetPropertyValue("CreateUser", ContextSrv.UserContextGetter.U8LoginInfo.UserId);
            if (columns.Contains("CreateDate"))
                _SetPropertyValue("CreateDate", now.Date);
            if (columns.Contains("CreateTime"))
                _SetPropertyValue("CreateTime", now);
            foreach (string name in new string[] { "ModifyUser", "ModifyDate", "ModifyTime" })
            {
                if (columns.Contains(name))
                    _SetPropertyValue(name, null);
            }
        }

        /// <summary>
        /// Makes the entity's change a new version: its update count (UpdCount) goes up by one and the change is
        /// stamped now, by the signed-in user. Columns the row lacks are left out.
        /// </summary>
        public void MoveToNextVersion()
        {
            DataColumnCollection columns = _DataSource.Table.Columns;
            DateTime now = DateTime.Now;
            if (columns.Contains("UpdCount"))
                _SetPropertyValue("UpdCount", IsPropertyNull("UpdCount") ? 1 : Convert.ToInt32(_GetPropertyValue("UpdCount")) + 1);
            if (columns.Contains("ModifyUser"))
                _SetPropertyValue("ModifyUser", ContextSrv.UserContextGetter.U8LoginInfo.UserId);
            if (columns.Contains("ModifyDate"))
                _SetPropertyValue("ModifyDate", now.Date);
            if (columns.Contains("ModifyTime"))
                _SetPropertyValue("ModifyTime", now);
        }
    }
}
