namespace SelsaRo.U8.HR.Common
{
    /// <summary>
    /// Where a business item stands against the database. The business layer names each state in
    /// several ways; the names of one state share its value.
    /// </summary>
    public enum DataExistType
    {
        /// <summary>made here and not saved yet</summary>
        New = 0,
        NEW = New, ADDED = New, AddObject = New, DataAdd = New, DataNew = New, InfoAdd = New, NewNotSave = New,

        /// <summary>read from the database and unchanged (for a stored record: there, with the time stamp read)</summary>
        Exist = 1,
        EXIST = Exist, DataExistTypeExist = Exist, ExistAndNotModify = Exist, Fill = Exist, Saved = Exist,

        /// <summary>read from the database and changed here (for a stored record: gone, or changed since it was read)</summary>
        Modified = 2,
        MODIFIED = Modified, modified = Modified, Modify = Modified, Modifyed = Modified, DataChanged = Modified,
        DataModifyed = Modified, EditObject = Modified, Edited = Modified, InfoModify = Modified, dcEdit = Modified
    }
}
