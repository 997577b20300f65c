/*
 * Holds the string constants shared by the exception classes: default message texts, serialization
 * keys and full type names of framework exceptions. The class cannot be instantiated, and all
 * members are internal const values compiled into the code that uses them.
 */
namespace SelsaRo.U8.WELNOREN.Exceptions
{
	/// <summary>
	/// ConstDef 的摘要说明。
	/// </summary>
	internal class ConstDef
	{
        internal const string Serialize_WELNORENPersistenceError_DataSet = "WELNORENError_DataSet";

        /// <summary>
        /// Each default text is used verbatim as the exception message when none is given. For
        /// example, U8MDACCmdExecuteException() ends up with Message equal to
        /// "U8MDACCmdExecuteException".
        /// </summary>
        internal const string Default_Resource_Message_U8MDACException = "U8MDACException";
        internal const string Default_Resource_Message_U8MDACCmdExecuteException = "U8MDACCmdExecuteException";
        internal const string Default_Resource_Message_U8MDACCmdPrepareException = "U8MDACCmdPrepareException";
        internal const string Default_Resource_Message_U8MDACCmdCreateException = "U8MDACCmdCreateException";
        internal const string Default_Resource_Message_U8MDACSqlCmdLoadException = "U8MDACSqlCmdLoadException";
        internal const string Default_Resource_Message_U8MDACAssemblyLoadException = "U8MDACAssemblyLoadException";
        internal const string Default_Resource_Message_U8MDACConfigurationException = "U8MDACConfigurationException";
        internal const string Default_Resource_Message_U8MDACConnectionCanBeResumedException = "U8MDACConnectionCanBeResumedException";
        internal const string Default_Resource_Message_U8MDACConnectionException = "U8MDACConnectionException";
        internal const string Default_Resource_Message_U8MDBConcurrentException = "U8MDBConcurrentException";
        internal const string Default_Resource_Message_WELNORENConcurrentRefException = "WELNORENConcurrentRefException";
        internal const string Default_Resource_Message_WELNORENConcurrentLockException = "WELNORENConcurrentLockException";

        /// <summary>
        /// These are the keys under which U8MDACException writes ErrorData and its description. The
        /// deserializing constructor reads the same keys, so renaming one makes data serialized
        /// under the old name fail to load.
        /// </summary>
        internal const string Serialize_U8MDACException_Data = "U8MDACException_Data";
        internal const string Serialize_U8MDACException_ExceptionDesc = "U8MDACException_ExceptionDesc";

        /// <summary>
        /// Compared with Type.FullName in ExceptionAdapter by an exact, case-sensitive switch, so
        /// each must match the namespace and class name character for character.
        /// </summary>
        internal const string Exception_DataIntegrityException = "SelsaRo.U8.Framework.BE.Exceptions.DataIntegrityException";
        internal const string Exception_StructureIntegrityException = "SelsaRo.U8.Framework.BE.Exceptions.StructureIntegrityException";
        internal const string Exception_RowStructureIntegrityException = "SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException";
        internal const string Exception_BaseCollectionStructureIntegrityException = "SelsaRo.U8.Framework.BE.Exceptions.BaseCollectionStructureIntegrityException";
        internal const string Exception_CollectionStructureIntegrityException = "SelsaRo.U8.Framework.BE.Exceptions.CollectionStructureIntegrityException";
        internal const string Exception_BlankCollectionException = "SelsaRo.U8.Framework.BE.Exceptions.BlankCollectionException";

		/// <summary>
		/// The private constructor keeps the class a pure holder of constants.
		/// </summary>
		private ConstDef()
		{
		}


	}
}
