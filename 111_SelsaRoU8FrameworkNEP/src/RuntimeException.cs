/*
 * Exception carrying a message, plus a protected constructor that rebuilds instances from
 * serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace SelsaRo.U8.Framework.NEP
{
	internal class RuntimeException : Exception
	{
		public RuntimeException(string msg) : base(msg)
		{
		}
		protected RuntimeException(SerializationInfo si, StreamingContext sc) : base(si, sc)
		{
		}
	}
}
