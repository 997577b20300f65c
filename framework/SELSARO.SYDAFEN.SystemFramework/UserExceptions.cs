using System;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.SystemFramework.UserException
{
	// The particular cases that callers catch by type; each is a CommonException whose cause is the message.

	/// <summary>A private database (or its code) is already registered.</summary>
	[Serializable]
	public class PrivateDbAlreadyHaveException : CommonException
	{
		public PrivateDbAlreadyHaveException(string message) : base(message) { }
		protected PrivateDbAlreadyHaveException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>A private database's parameters could not be deleted.</summary>
	[Serializable]
	public class PrivateDbDeleteException : CommonException
	{
		public PrivateDbDeleteException(string message) : base(message) { }
		protected PrivateDbDeleteException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>A database named by the settings could not be reached.</summary>
	[Serializable]
	public class DbConnectionException : CommonException
	{
		public DbConnectionException(string message) : base(message) { }
		protected DbConnectionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The user is already signed in elsewhere.</summary>
	[Serializable]
	public class UserAlreadyOnlineException : CommonException
	{
		public UserAlreadyOnlineException(string message) : base(message) { }
		protected UserAlreadyOnlineException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>Linking a firm to its private database failed.</summary>
	[Serializable]
	public class InserFirmDbLinkException : CommonException
	{
		public InserFirmDbLinkException(string message) : base(message) { }
		protected InserFirmDbLinkException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The firm already has a private database link.</summary>
	[Serializable]
	public class FirmDbLinkExistException : InserFirmDbLinkException
	{
		public FirmDbLinkExistException(string message) : base(message) { }
		protected FirmDbLinkExistException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The private database is already used by another firm.</summary>
	[Serializable]
	public class FirmDbAlreadyUsedException : InserFirmDbLinkException
	{
		public FirmDbAlreadyUsedException(string message) : base(message) { }
		protected FirmDbAlreadyUsedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The user has no consolidation work parameters yet.</summary>
	[Serializable]
	public class NoWorkParamsException : CommonException
	{
		public NoWorkParamsException(string message) : base(message) { }
		protected NoWorkParamsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>A sample's consolidation attributes are not defined.</summary>
	[Serializable]
	public class ConsolidateAttribNotDefined : CommonException
	{
		public ConsolidateAttribNotDefined(string message) : base(message) { }
		protected ConsolidateAttribNotDefined(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The firm has not been consolidated for the period, so there is nothing to report.</summary>
	[Serializable]
	public class NotDoneConsolidation : CommonException
	{
		public NotDoneConsolidation(string message) : base(message) { }
		protected NotDoneConsolidation(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>A query on a database failed.</summary>
	[Serializable]
	public class DbQueryException : CommonException
	{
		public DbQueryException(string message) : base(message) { }
		protected DbQueryException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
