/*
 * Carries a DataSet that describes a failed persistence operation, inside a BO exception whose
 * message resource is created from the key "WELNORENPersistenceError". The DataSet is written
 * under "WELNORENError_DataSet" during serialization and read back under the same key by the
 * serialization constructor, so the two keys must stay identical.
 */
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Exceptions.BO;
using SelsaRo.U8.Framework.Resource;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Data;

namespace SelsaRo.U8.WELNOREN.Exceptions
{
	/// <summary>
	/// 描 述：单据操作时执行SQL异常类型
	/// </summary>
	[Serializable]
    public sealed class WELNORENPersistenceError : BOException
    {
        private DataSet __errorDs;
        /// <summary>
        /// The DataSet is stored as given, including null, and ErrorDataSet returns it unchanged.
        /// </summary>
        public WELNORENPersistenceError(DataSet errorDs) : base(CResource.CreateResource("WELNORENPersistenceError")) 
        {
            __errorDs = errorDs;
        }
        public DataSet ErrorDataSet {get { return __errorDs; }}

        [SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("WELNORENError_DataSet", __errorDs);
        }
        
		public WELNORENPersistenceError(SerializationInfo info, StreamingContext context) : base(info, context)
		{
            __errorDs = ((DataSet)(info.GetValue("WELNORENError_DataSet",typeof(DataSet))));
		}
    }
}
