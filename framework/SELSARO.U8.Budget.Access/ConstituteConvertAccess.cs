// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Converts a unit's cell constitutes to group-issued codes and period types, and builds row
	/// and column constitutes from a form format's cell formula XML.
	/// </summary>
	public class ConstituteConvertAccess : AccessBase
	{
		public ConstituteConvertAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public string Version { get; set; }

		/// <summary>
		/// 同 LocalConstituteToGroup(table)；p1 无调用者给 true，不另作区分
		/// </summary>
		public SELSARO.U8.Budget.BO.ConstituteTable LocalConstituteToGroup(SELSARO.U8.Budget.BO.ConstituteTable dt, bool p1)
		{
			// Forwards to the one-argument overload, ignoring p1.
			return LocalConstituteToGroup(dt);
		}

		/// <summary>
		/// 本单位的单元构成换成集团的：同序同 id 的各行，周期类型为集团下发(iSource 0)的预算表上该项目指标组录入点的周期类型，
		/// 自定义档案的口径编码换成集团下发的成员中是它本身或其上级的最长编码(系统档案不换)；
		/// 集团没有该录入点或成员时 bValid 为 "false"，否则为 "true"
		/// </summary>
		public SELSARO.U8.Budget.BO.ConstituteTable LocalConstituteToGroup(SELSARO.U8.Budget.BO.ConstituteTable table)
		{
			ConstituteTable result = new ConstituteTable();
			// The result gets an extra bValid column; the input table's own columns are only
			// copied when the result table also has them.
			result.Columns.Add(ConstituteTable.bValid, typeof(string));
			foreach (DataRow row in table.Rows)
			{
				DataRow group = result.NewRow();
				foreach (DataColumn col in table.Columns)
				{
					// Source columns that the result table lacks are dropped silently.
					if (result.Columns.Contains(col.ColumnName))
						group[col.ColumnName] = row[col];
				}
				string target = Str(row[ConstituteTable.TargetCode]);
				// The target group is the last three characters of the target code, or the whole
				// code when it is shorter. For example, "001002" gives "002" and "01" stays "01".
				// isnull turns a null period type into 0, so a null result only means no group
				// input point exists.
				object periodType = Scalar("select top 1 isnull(g.iPeriodType,0) from BG_FormItemTargetGroup g inner join BG_Form f on g.cFormCode=f.cFormCode"
					+ " where f.iSource=0 and g.cItemCode=@p0 and g.cTargetGroup=@p1 and g.bInput=1", row[ConstituteTable.ItemCode], target.Length < 3 ? target : target.Substring(target.Length - 3));
				// Without a group input point the row is invalid, and its copied period type is
				// kept.
				bool valid = periodType != null && periodType != DBNull.Value;
				if (valid)
					group[ConstituteTable.PeriodType] = Convert.ToInt16(periodType);
				// Calibers 1 to 3 are converted in order, stopping at the first with no group
				// code. That one becomes "", and later calibers keep their copied local codes.
				for (int i = 1; i <= 3 && valid; i++)
				{
					string code = GroupCode(Str(row["CaliberKey" + i]), Str(row["CaliberCode" + i]));
					valid = code != null;
					group["CaliberCode" + i] = code ?? "";
				}
				group[ConstituteTable.bValid] = valid ? "true" : "false";
				result.Rows.Add(group);
			}
			return result;
		}

		/// <summary>
		/// 集团口径编码：自定义档案为集团下发成员中本身或上级的最长编码(没有时为 null)，其余不变
		/// </summary>
		private string GroupCode(string key, string code)
		{
			// An empty key or code, or a key that is not a custom archive (a system archive),
			// returns the code unchanged.
			if (key == "" || code == "" || !Exists("select count(*) from BG_CustomArchive where cKey=@p0", key))
				return code;
			// The pattern @p1 like cItemCode + '%' finds members whose code is a prefix of the
			// given code, meaning the code itself or one of its parents. Longest first picks the
			// closest. For example, code "010203" with group members "01" and "0102" gives "0102".
			// A null iSource counts as group-issued.
			object groupCode = Scalar("select top 1 cItemCode from BG_CustomArchiveItem where cKey=@p0 and isnull(iSource,0)=0 and @p1 like cItemCode + '%' order by len(cItemCode) desc", key, code);
			return groupCode == null || groupCode == DBNull.Value ? null : Str(groupCode);
		}

		/// <summary>
		/// 预算表格式的行列构成：行(attributeList)与列(constituteFuncList)单元公式中的各 ItemGroup，
		/// 子节点 Project(编码、项目组在第三个属性)、GroupArea、Target(指标或栏目)、Period、Archive(编码、档案键)，Pos 为所在行列；
		/// 档案编码按预算表的表页维度次序放进三组口径
		/// </summary>
		public SELSARO.U8.Budget.BO.CoordinateConstituteTable GetCoordinateConstitute(SELSARO.U8.Budget.BO.Form Form, System.Collections.ArrayList attributeList, System.Collections.ArrayList constituteFuncList)
		{
			CoordinateConstituteTable table = new CoordinateConstituteTable();
			// Direction 0 marks row constitutes and 1 marks column constitutes; both go into the
			// same table.
			AddConstitutes(table, Form, attributeList, 0);
			AddConstitutes(table, Form, constituteFuncList, 1);
			return table;
		}

		private static void AddConstitutes(CoordinateConstituteTable table, SELSARO.U8.Budget.BO.Form form, ArrayList noteDocs, short direction)
		{
			// A null list is treated as empty, and only direct ItemGroup children of each root
			// element become rows.
			foreach (System.Xml.XmlDocument doc in noteDocs ?? new ArrayList())
			{
				foreach (System.Xml.XmlNode itemGroup in doc.DocumentElement.SelectNodes("ItemGroup"))
				{
					DataRow row = table.NewRow();
					row[CoordinateConstituteTable.iDirection] = direction;
					foreach (System.Xml.XmlNode node in itemGroup.ChildNodes)
						SetConstitute(row, form, node);
					table.Rows.Add(row);
				}
			}
		}

		private static void SetConstitute(DataRow row, SELSARO.U8.Budget.BO.Form form, System.Xml.XmlNode node)
		{
			// The first attribute's value is the code for most node kinds; it is "" when the node
			// has no attributes.
			string first = node.Attributes != null && node.Attributes.Count > 0 ? node.Attributes[0].Value : "";
			switch (node.Name)
			{
				// Convert.ToInt32 throws when Pos text is not numeric.
				case "Pos": row[CoordinateConstituteTable.iPosition] = Convert.ToInt32(node.InnerText); break;
				case "Project":
					row[CoordinateConstituteTable.cItemCode] = first;
					// The item group comes from a third attribute only when one exists; otherwise
					// a GroupArea node may set it.
					if (node.Attributes.Count > 2)
						row[CoordinateConstituteTable.cItemGroup] = node.Attributes[2].Value;
					break;
				case "GroupArea": row[CoordinateConstituteTable.cItemGroup] = first; break;
				case "Target":
					// A second attribute other than "指标" makes the code a column code. A missing
					// second attribute, or that value, makes it a target code.
					row[node.Attributes.Count > 1 && node.Attributes[1].Value != "指标" ? CoordinateConstituteTable.cColumnCode : CoordinateConstituteTable.cTargetCode] = first;
					break;
				case "Period": row[CoordinateConstituteTable.iPeriod] = Convert.ToInt16(first); break;
				case "Archive":
					// The archive key's position among the form's caliber keys chooses the slot.
					// For example, index 1 writes cCaliberCode2. Keys that are not found, or are
					// past the third, are ignored.
					int index = node.Attributes.Count > 1 ? form.CaliberKeys.IndexOf(node.Attributes[1].Value) : -1;
					if (index >= 0 && index < 3)
						row["cCaliberCode" + (index + 1)] = first;
					break;
			}
		}
	}
}
