// Stand-in for the workflow/audit engine's configuration service (UFIDA.U8.Audit.BusinessService): message types,
// employees and the server clock are the engine's, and no workflow engine runs here, so every call fails with
// that message.
using System;
using System.Collections.Generic;
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.Audit.BusinessService
{
	public partial class ConfigService
	{
		public ConfigService(AuditContext auditCtx)
		{
		}

		public MessageTypeInfo GetMessageType(string messageTypeId) { throw Utility.NoEngine(); }

		public DateTime GetDBServerDateTime() { throw Utility.NoEngine(); }

		public string GetEmployeeNameById(string employeeId) { throw Utility.NoEngine(); }

		public string BuildAuditMessage(MessageTypeInfo messageType, List<BizParameterInfo> parameters, AuditAction action) { throw Utility.NoEngine(); }
	}
}
