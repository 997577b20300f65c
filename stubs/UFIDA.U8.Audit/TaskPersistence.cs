// Stand-in for the workflow engine's work-list data access (UFIDA.U8.WorkFlow.WorkList.Common.DataAccess): a user's
// audit agents are read from the account database's WF_AuditAgent table (the agent and the business object of
// each of the user's delegations).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.WorkFlow.WorkList.Common.DataAccess
{
	public static partial class TaskPersistence
	{
		public static List<AuditAgent> GetAuditAgentList(string connectionString, string userId)
		{
			List<AuditAgent> agents = new List<AuditAgent>();
			using (SqlConnection conn = new SqlConnection(connectionString))
			{
				SqlCommand cmd = new SqlCommand("select cagentuser_id, cbizobjectid from WF_AuditAgent where cuser_id = @userid", conn);
				cmd.Parameters.AddWithValue("@userid", userId);
				conn.Open();
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						AuditAgent agent = new AuditAgent();
						agent.AgentEmployee_ID = Convert.ToString(reader["cagentuser_id"]);
						agent.BizObject_ID = Convert.ToString(reader["cbizobjectid"]);
						agents.Add(agent);
					}
				}
			}
			return agents;
		}
	}
}
