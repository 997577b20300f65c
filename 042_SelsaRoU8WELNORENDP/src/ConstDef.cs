/*
 * Groups the string constants this namespace uses: the parts of a schema assembly name with a file
 * suffix, factor and event names, task state strings, titles and error display keys for task
 * results, class names in a basic-data UI assembly, and two sort and row-number keys.
 */
using SelsaRo.U8.Framework.AssemblyAssist;


namespace SelsaRo.U8.WELNOREN.DP
{
    class ConstDef
    {
        /// <summary>
        /// Two fragments of an assembly name plus a file suffix; how they are joined with other
        /// text is left to the code that uses them.
        /// </summary>
        public const string VoucherXmlSchemaAssamblyName1 = "SelsaRo.U8.";
        public const string VoucherXmlSchemaAssamblyName2 = ".UIP.Schema.";
        public const string VoucherXmlFileSuffix = ".scm";

        public const string FactorName_Nothing = "Nothing";
        public const string FactorName_Warnnings = "Warnnings";

        //以下是动态生成类的事件名
        public const string FactorName_ElementConstructing = "ElementConstructing";
        /// <summary>
        /// The six Element values pair into before and after names for constructing, changing and
        /// removing.
        /// </summary>
        public const string FactorName_ElementConstructed = "ElementConstructed";
        public const string FactorName_ElementChanging = "ElementChanging";
        public const string FactorName_ElementChanged = "ElementChanged";
        public const string FactorName_ElementRemoving = "ElementRemoving";
        public const string FactorName_ElementRemoved = "ElementRemoved";

        public const string TaskState_OK = "OK";
        public const string TaskState_NoData = "NoData";
        /// <summary>
        /// Values are compared as exact strings, so the case matters: this one is upper case while
        /// the others are mixed case, and the Warnning constant holds the value Warning.
        /// </summary>
        public const string TaskState_Cancel = "CANCEL";
        public const string TaskState_Alert = "Alert";
        public const string TaskState_Warnning = "Warning";
        public const string TaskState_Information = "Information";

        public const string TaskResult_ErrorGridForm_Title = "Title";
        public const string TaskResult_Information_DefaultTitle = "U8.WELNOREN.Information.Title";
        public const string TaskResult_ErrorGridForm_DefaultTitle = "U8.WELNOREN.CheckLogic.Error";

        /// <summary>
        /// The key under which a result carries how errors are shown; the next three constants are
        /// the accepted values, and TextBox maps to "Text".
        /// </summary>
        public const string TaskResult_ErrorShowType_Key = "ErrorType";
        public const string TaskResult_ErrorShowType_Grid = "Grid";
        public const string TaskResult_ErrorShowType_Message = "Message";
        public const string TaskResult_ErrorShowType_TextBox = "Text";

        public const string BAS_Assembly_Name = "SelsaRo.U8.BAS.UIP";
        public const string BAS_QueryInventory_Class_Name = "SelsaRo.U8.BAS.UIP.QueryInventory";
        public const string BAS_ReferenceObjectUIP_Class_Name = "SelsaRo.U8.BAS.UIP.ReferenceObjectUIP";

        public const string WELNORENSortedKey = "WELNORENSortedKey";

        //DotNetROWNO控制
        public const string WELNORENDotNetRowNo = "WELNORENDotNetRowNo";

        /// <summary>
        /// The class is internal by default, and this private constructor stops other code from
        /// creating instances, so its members are only read as constants.
        /// </summary>
        private ConstDef()
        { }

    }

}
