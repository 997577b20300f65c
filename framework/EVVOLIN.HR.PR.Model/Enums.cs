namespace EVVOLIN.HR.PR.Model
{
    /// <summary>
    /// What is to be done with a row or a field when it is saved. The screens and layers name each
    /// state in several ways; the names of one state share its value.
    /// </summary>
    public enum OperateType
    {
        /// <summary>as read, nothing to save</summary>
        None = 0,
        Init = None, OK = None, NoAction = None, optNone = None, View = None,
        /// <summary>new, to be inserted</summary>
        Add = 1,
        AddRecord = Add, New = Add, Insert = Add, optCreate = Add,
        /// <summary>changed, to be updated</summary>
        Modify = 2,
        EditRecord = Modify, Update = Modify, EditField = Modify, optCustmerSet = Modify,
        /// <summary>to be deleted</summary>
        Delete = 3,
        Del = Delete, DeleteRecord = Delete, DeleteField = Delete, optDelete = Delete,
        /// <summary>failed its checks, not to be saved</summary>
        Error = 4,
        CheckError = Error, ErrorRecord = Error,
        /// <summary>a change taken back</summary>
        UnDo = 5,
        /// <summary>a change of a stored row taken back</summary>
        Modify_UnDo = 6,
        /// <summary>held for the screen only</summary>
        OTemp = 7
    }

    /// <summary>
    /// Element types of the piece-rate fields (wa_pritem.ieletype): 1 single (looked-up condition),
    /// 2 price, 3 count, 4 amount item, 5 associate (filled from another table), 6 work-group
    /// assignment item, 7 calculated variable.
    /// </summary>
    public enum ElementType
    {
        prSingle = 1, EleConsult = prSingle,
        prPrice = 2, EleRatio = prPrice,
        prCount = 3, EleQuantity = prCount,
        prItem = 4, EleAmount = prItem,
        prAccess = 5, EleStatic = prAccess,
        EleAssign = 6, PR_WG = EleAssign,
        EleVariable = 7, PR_CALC = EleVariable
    }

    /// <summary>The element types whose values may be below zero: assigned (plus) and calculated (minus) work-group items.</summary>
    public enum EleType
    {
        Plus = ElementType.EleAssign,
        Minus = ElementType.EleVariable
    }

    /// <summary>Data types of the fields, by the item type of the HR data dictionary (hr_sys_itemdict.iitemtype).</summary>
    public enum DataType
    {
        PRString = 2, PRVarchar = PRString,
        PRInt = 3,
        PRDecimal = 4, dtNumeric = PRDecimal, PR_NUMERIC = PRDecimal,
        PRDate = 5, dtDateTime = PRDate,
        PRBoolean = 6,
        PRRef = 9
    }

    /// <summary>Piece-rate records of persons (Std) or of work groups (Team); overtime amounts (PROverTime).</summary>
    public enum PRType
    {
        Std = 0,
        Team = 1,
        PROverTime = 2
    }

    /// <summary>Work groups themselves (Me) or their members.</summary>
    public enum WGDocType
    {
        Me = 0,
        Member = 1
    }

    /// <summary>Items of a work-group assignment project: preset (Prefab) or amounts of the wage items (WAAmountValue).</summary>
    public enum WGAssignItemType
    {
        Prefab = 0,
        WAAmountValue = 1
    }

    /// <summary>The attribute of a field that a single check is about.</summary>
    public enum FieldAttribute
    {
        faName, faDataType, faDataLength, faDataDec, faEleType, faOperate, faIsUsed,
        faManufacture, faRefObject, faAssociate, faDataSource, faBaseSource
    }

    /// <summary>The query classes an item's data source is defined for.</summary>
    public class QueryClass
    {
        public const string IndividualDetail = "IndividualDetail";
        public const string CollectivityDetail = "CollectivityDetail";
    }
}
