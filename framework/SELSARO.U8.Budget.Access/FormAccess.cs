// Part of the budget data-access layer (see AccessBase.cs): the budget forms. The head of a form is the
// BG_Form row the older layer writes (BgFormHeadData: cFormCode, cFormName, cGenreCode, cPeriod,
// iFormType, cDesign, cAudit, cUnit, bDepartment, iSource, iState, cStyle (zipped style), iConsultYear,
// tBuildTime) plus this version's flags (bDynamic, bListForm, bRowMaking, bVoucherMaking, bPeriodAudit,
// bMakingDutyOrganSame, bStyleDirty, iDynamicRefRow); its Cell file is BG_FormFile, its page calibers
// BG_FormCaliber (cFormCode, cCaliberKey, iOrder).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Budget forms: head, page calibers, item targets, row and column definitions, hypotheses,
	/// style and Cell file, and analysis settings. Reads map BG_Form columns to aliased names for
	/// ToObject&lt;Form&gt;. Most writes replace a form's child rows by delete then insert inside
	/// InTransaction. It also answers archive-usage checks for ICaliberArchiveUsed.
	/// </summary>
	public class FormAccess : AccessBase, ICaliberArchiveUsed, IReference
	{
		public FormAccess(LoginData login)
			: base(login)
		{
		}

		public FormAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// Column list shared by head reads. The aliases are the names that ToObject&lt;Form&gt;
		/// receives, nulls become 0, and cStamp is tBuildTime converted through bigint to text ('0'
		/// when null).
		/// </summary>
		private const string FormColumns = "select cFormCode, cFormName, cGenreCode, iFormType, isnull(iSource,0) as iSource,"
			+ " isnull(cUnit,0) as iMoneyUnit, cDesign as cDesigner, cAudit as cAuditor, isnull(iConsultYear,0) as iRelativeYear,"
			+ " bMakingDutyOrganSame as bIsMakingDutyOrganSame, bDynamic as bIsDynamic, bListForm as bIsListForm,"
			+ " bRowMaking as bIsRowMaking, bVoucherMaking as bIsVoucherMaking, bPeriodAudit as bIsPeriodAudit,"
			+ " isnull(convert(varchar(30), convert(bigint, tBuildTime)), '0') as cStamp from BG_Form";

		private FormCollection Forms(string where, params object[] values)
		{
			FormCollection forms = new FormCollection();
			foreach (DataRow row in Query(FormColumns + where + " order by cFormCode", values).Rows)
				forms.Add(ToForm(row));
			return forms;
		}

		/// <summary>
		/// Each form costs one more query for its page caliber keys, read in iOrder order so that
		/// CaliberKeys[0] is caliber 1.
		/// </summary>
		private Form ToForm(DataRow row)
		{
			Form form = ToObject<Form>(row);
			foreach (object key in Column(Query("select cCaliberKey from BG_FormCaliber where cFormCode=@p0 order by iOrder", form.Code)))
				form.CaliberKeys.Add(key);
			return form;
		}

		/// <summary>
		/// 预算表(表头与表页口径)；没有时为 null
		/// </summary>
		public SELSARO.U8.Budget.BO.Form GetForm(string code)
		{
			DataTable table = Query(FormColumns + " where cFormCode=@p0", code);
			// An unknown code gives null instead of an exception.
			return table.Rows.Count == 0 ? null : ToForm(table.Rows[0]);
		}

		public SELSARO.U8.Budget.BO.InputCaliberCombinationTable GetInputCaliberCombinationTable(string strFormCode)
		{
			SELSARO.U8.Budget.BO.InputCaliberCombinationTable table = new SELSARO.U8.Budget.BO.InputCaliberCombinationTable();
			FillInto(table, "select * from BG_InputCaliberCombination where cFormCode=@p0", strFormCode);
			return table;
		}

		/// <summary>
		/// Shared tail for input-point queries: rows for an item and target group that are flagged
		/// bInput=1. Callers put a select list in front of it.
		/// </summary>
		private const string InputOf = " from BG_FormItemTargetGroup where cItemCode=@p0 and cTargetGroup=@p1 and bInput=1";

		/// <summary>
		/// 项目、指标组的录入点(没有时为 null)
		/// </summary>
		public SELSARO.U8.Budget.BO.ItemTargetGroup GetInputItemTargetGroup(string itemCode, string rt)
		{
			// top 1 without order by: if several forms mark the pair as input, the server chooses
			// which row comes back.
			DataTable table = Query("select top 1 cItemCode, cTargetGroup, bInput as bIsInput, isnull(iPeriodType,0) as iPeriodType" + InputOf, itemCode, rt);
			return table.Rows.Count == 0 ? null : ToObject<ItemTargetGroup>(table.Rows[0]);
		}

		public bool Contain(string Code)
		{
			return Exists("select count(*) from BG_Form where cFormCode=@p0", Code);
		}

		public bool IsArchiveItemsUsed(string key, System.Collections.ArrayList itemCodes)
		{
			ArrayList values = new ArrayList();
			values.Add(key);
			// The key is added to values first, so it stays @p0 as the SQL expects, and InList
			// appends the codes after it.
			string codes = InList(itemCodes, values);
			return Used("档案[" + key + "]的成员已被预算表使用", "select count(*) from BG_FormCaliber where cCaliberKey=@p0 and cCaliberCode in " + codes, values.ToArray());
		}

		/// <summary>
		/// 表样已审核(有审核人)
		/// </summary>
		public bool IsAudited(string Code)
		{
			// A null and an empty cAudit both count as not audited.
			return Exists("select count(*) from BG_Form where cFormCode=@p0 and isnull(cAudit,'')<>''", Code);
		}

		/// <summary>
		/// 集团下发的表样有没有改过(本地表样的版本与集团表样不同)
		/// </summary>
		/// <summary>
		/// 集团下发的表样有改过的
		/// </summary>
		public bool IsGroupStyleChanged()
		{
			// Any form whose group copy and local copy have different tStamp values makes this
			// true. Forms present in only one of the two tables are left out by the inner join.
			return Exists("select count(*) from BG_GroupForm g inner join BG_Form f on g.cFormCode=f.cFormCode where g.tStamp<>f.tStamp");
		}

		public bool IsGroupStyleChanged(string formCode)
		{
			return Exists("select count(*) from BG_GroupForm g inner join BG_Form f on g.cFormCode=f.cFormCode where g.cFormCode=@p0 and g.tStamp<>f.tStamp", formCode);
		}

		public bool IsInputPoint(string ItemCode, string cTargetGroup)
		{
			return Exists("select count(*)" + InputOf, ItemCode, cTargetGroup);
		}

		/// <summary>
		/// 表样改过、还没有重新生成
		/// </summary>
		public bool IsStyleDirty(string formCode)
		{
			// SaveFormContent sets bStyleDirty on insert, and SaveStyleData and SetStyleDirty
			// change it.
			return Exists("select count(*) from BG_Form where cFormCode=@p0 and bStyleDirty=1", formCode);
		}

		/// <summary>
		/// 表的行、列定义(BG_FormBody)，下发用
		/// </summary>
		public SELSARO.U8.Budget.BO.CoordinateConstituteTable GetDownCoordinateConstitute(string strFormCode)
		{
			CoordinateConstituteTable table = new CoordinateConstituteTable();
			// Rows are ordered by direction and then position before CopyRows moves them into the
			// typed table.
			StaticFormQueryAccess.CopyRows(Query("select * from BG_FormBody where cFormCode=@p0 order by iDirection, iPosition", strFormCode), table);
			return table;
		}

		/// <summary>
		/// 给出类型的预算表(不给类型时为全部)
		/// </summary>
		public SELSARO.U8.Budget.BO.FormCollection GetForms(params BGEnum.FormType[] formTypes)
		{
			// A call with no arguments passes an empty array rather than null. Both mean all
			// forms.
			if (formTypes == null || formTypes.Length == 0)
				return Forms("");
			ArrayList values = new ArrayList();
			ArrayList types = new ArrayList();
			foreach (BGEnum.FormType type in formTypes)
				types.Add((int)type);
			return Forms(" where iFormType in " + InList(types, values), values.ToArray());
		}

		/// <summary>
		/// 再加上各口径换成其上级编码(按档案的编码规则)的构成
		/// </summary>
		public SELSARO.U8.Budget.BO.FormConstituteCollection AddUpperCaliberConsititues(SELSARO.U8.Budget.BO.FormConstituteCollection objFormConstituteCollection)
		{
			// Each input constitute is kept. Then, for each caliber, copies are added with that
			// caliber's code replaced by each of its ancestors. For example, if GetParentCode maps
			// "010203" to "0102", "0102" to "01" and "01" to "", two copies are added.
			FormConstituteCollection result = new FormConstituteCollection();
			CodeRuleAccess rules = new CodeRuleAccess(LoginInfo, Transaction);
			// Rules are cached per caliber key, null results included, because the check is on the
			// key. Each key is therefore looked up once per call.
			Hashtable codeRules = new Hashtable();
			foreach (FormConstitute constitute in objFormConstituteCollection)
			{
				AddOnce(result, constitute);
				for (int i = 0; i < constitute.Calibers.Count; i++)
				{
					// A null key becomes "" so that it can be a Hashtable key.
					string key = constitute.Calibers[i].CaliberKey ?? "";
					if (!codeRules.Contains(key))
						codeRules[key] = rules.GetCodeRule(key);
					CodeRule rule = (CodeRule)codeRules[key];
					// With no rule, or an empty rule, this caliber adds no ancestors.
					if (rule == null || string.IsNullOrEmpty(rule.Rule))
						continue;
					string code = constitute.Calibers[i].CaliberCode ?? "";
					// The walk ends when ParentOf returns "", either at the top level or after an
					// exception.
					for (code = ParentOf(rule, code); code != ""; code = ParentOf(rule, code))
					{
						// Only caliber i changes in each copy, so no combination mixes ancestors
						// of two calibers.
						FormConstitute upper = CopyOf(constitute);
						upper.Calibers[i].CaliberCode = code;
						// AddOnce drops copies whose HashKey is already present, so an ancestor
						// shared by several constitutes appears only once.
						AddOnce(result, upper);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Any exception from GetParentCode is treated as no parent, which ends the walk in
		/// AddUpperCaliberConsititues.
		/// </summary>
		private static string ParentOf(CodeRule rule, string code)
		{
			try
			{
				return rule.GetParentCode(code);
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// The calibers are rebuilt as new FormCaliber objects, so changing a code in the copy
		/// leaves the original unchanged.
		/// </summary>
		private static FormConstitute CopyOf(FormConstitute constitute)
		{
			FormConstitute copy = new FormConstitute();
			copy.ItemCode = constitute.ItemCode;
			copy.TargetCode = constitute.TargetCode;
			copy.TargetColumnCode = constitute.TargetColumnCode;
			copy.PeriodType = constitute.PeriodType;
			foreach (FormCaliber caliber in constitute.Calibers)
				copy.Calibers.Add(new FormCaliber(caliber.CaliberKey, caliber.CaliberCode));
			return copy;
		}

		private static void AddOnce(FormConstituteCollection constitutes, FormConstitute constitute)
		{
			// Duplicates are judged by HashKey, and the first one added wins.
			if (!constitutes.Contain(constitute.HashKey))
				constitutes.Add(constitute);
		}

		/// <summary>
		/// 单元格(表的视图 BG_MKV_QueryForm，见 StaticFormQueryAccess)得出的构成：项目、指标、指标列、周期类型与口径各不相同的
		/// </summary>
		private FormConstituteCollection ConstitutesOf(DataTable cells)
		{
			FormConstituteCollection constitutes = new FormConstituteCollection();
			foreach (DataRow cell in cells.Rows)
			{
				// Cells without an item code or target code give no constitute.
				if (Str(cell["cItemCode"]) == "" || Str(cell["cTargetCode"]) == "")
					continue;
				FormConstitute constitute = new FormConstitute();
				constitute.ItemCode = Str(cell["cItemCode"]);
				constitute.TargetCode = Str(cell["cTargetCode"]);
				// cColumnCode is optional, because not every input table has that column.
				constitute.TargetColumnCode = cell.Table.Columns.Contains("cColumnCode") ? Str(cell["cColumnCode"]) : "";
				// iPeriodType must not be null, since Convert.ToInt32 throws on DBNull. This is
				// why GetFormConstituteByItem wraps the column in isnull.
				constitute.PeriodType = (BGEnum.PeriodType)Convert.ToInt32(cell["iPeriodType"]);
				// Only calibers that have a key are added. A cell using calibers 1 and 3 therefore
				// gets two entries, with no gap between them.
				for (int i = 1; i <= 3; i++)
					if (Str(cell["cCaliberKey" + i]) != "")
						constitute.Calibers.Add(new FormCaliber(Str(cell["cCaliberKey" + i]), Str(cell["cCaliberCode" + i])));
				AddOnce(constitutes, constitute);
			}
			return constitutes;
		}

		/// <summary>
		/// 预算表在机构的坐标构成(版本不影响表的构成)
		/// </summary>
		public SELSARO.U8.Budget.BO.FormConstituteCollection GetCoordinateConstitute(string formCode, string organCode, string versionCode)
		{
			// Uses the first table of the structure from StaticFormQueryAccess, on the same login
			// and transaction.
			return ConstitutesOf(new StaticFormQueryAccess(LoginInfo, Transaction).GetStructure(formCode, organCode).Tables[0]);
		}

		public SELSARO.U8.Budget.BO.FormConstituteCollection GetFormConstitute(string formCode, string organCode, string versionCode)
		{
			return GetCoordinateConstitute(formCode, organCode, versionCode);
		}

		/// <summary>
		/// 项目、指标组(指标编码末三位)在各预算表(formCode 不空时只在该表)的构成
		/// </summary>
		public SELSARO.U8.Budget.BO.FormConstituteCollection GetFormConstituteByItem(string cItemCode, string cTargetCode, string formCode, string cVersionCode)
		{
			string group = cTargetCode ?? "";
			// The target group is the last three characters of the target code. A code of three
			// characters or fewer is used whole, so "101002" gives "002" and null gives "".
			group = group.Length > 3 ? group.Substring(group.Length - 3) : group;
			return ConstitutesOf(Query("select cFormCode, cItemCode, cTargetCode, cColumnCode, isnull(cCaliberKey1,'') as cCaliberKey1, isnull(cCaliberCode1,'') as cCaliberCode1,"
				+ " isnull(cCaliberKey2,'') as cCaliberKey2, isnull(cCaliberCode2,'') as cCaliberCode2, isnull(cCaliberKey3,'') as cCaliberKey3, isnull(cCaliberCode3,'') as cCaliberCode3,"
				+ " isnull(iPeriodType,0) as iPeriodType from BG_MKV_QueryForm where cItemCode=@p0 and right(cTargetCode,3)=@p1 and (@p2='' or cFormCode=@p2)",
				cItemCode, group, formCode ?? ""));
		}

		public SELSARO.U8.Budget.BO.FormContent GetFormContent(string Code)
		{
			Form form = GetForm(Code);
			if (form == null)
				return null;
			FormContent content = new FormContent();
			content.BgForm = form;
			// The item targets are distinct and ordered by iOrder.
			content.ItemTargets = ItemTargetsOf(Code);
			return content;
		}

		/// <summary>
		/// 表上的假设(BG_FormHypothesis: cFormCode, cHypCode, iCol, iRow, iDimension)
		/// </summary>
		public SELSARO.U8.Budget.BO.FormHypothesisCollection GetFormHypothesis(string formCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormHypothesisCollection>(Query("select cHypCode, iCol, iRow, iDimension from BG_FormHypothesis where cFormCode=@p0 order by iRow, iCol", formCode));
		}

		/// <summary>
		/// 预算表的项目指标(BG_FormItemTarget: cItemCode, cItemGroup, cTargetCode, iPeriodType, bInput)
		/// </summary>
		private ItemTargetCollection ItemTargetsOf(string formCode)
		{
			ItemTargetCollection items = new ItemTargetCollection();
			foreach (DataRow row in Query("select cItemCode, cItemGroup, cTargetCode, isnull(iPeriodType,0) as iPeriodType, isnull(bInput,0) as bInput"
				+ " from BG_FormItemTarget where cFormCode=@p0 order by iOrder", formCode).Rows)
			{
				ItemTarget itemTarget = new ItemTarget(Str(row["cItemCode"]), Str(row["cTargetCode"]));
				itemTarget.ItemGroup = Str(row["cItemGroup"]);
				itemTarget.PeriodType = (BGEnum.PeriodType)Convert.ToInt32(row["iPeriodType"]);
				itemTarget.IsInputPoint = Convert.ToBoolean(row["bInput"]);
				// Only the first row for each item and target pair is kept. A later duplicate with
				// another group or flag is dropped.
				if (items.GetItemTarget(itemTarget.ItemCode, itemTarget.TargetCode) == null)
					items.Add(itemTarget);
			}
			return items;
		}

		/// <summary>
		/// 预算表里作为录入点的项目指标
		/// </summary>
		public SELSARO.U8.Budget.BO.ItemTargetCollection GetInputItemTargets(string formCode)
		{
			ItemTargetCollection inputs = new ItemTargetCollection();
			foreach (ItemTarget itemTarget in ItemTargetsOf(formCode))
				if (itemTarget.IsInputPoint)
					inputs.Add(itemTarget);
			return inputs;
		}

		/// <summary>
		/// 预算表在机构的单元格(表的构成不随版本变)
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell GetCoordinateConstitute(string versionCode, string formCode, string organCode, bool p3)
		{
			return new StaticFormQueryAccess(LoginInfo, Transaction).GetStructure(formCode, organCode);
		}

		/// <summary>
		/// 表样：表头、样式(BG_Form.cStyle 解压)、Cell 文件、是否改过
		/// </summary>
		public SELSARO.U8.Budget.BO.StyleData GetStyleData(string Code)
		{
			Form form = GetForm(Code);
			if (form == null)
				return null;
			// Rows[0] relies on GetForm above having found the form.
			DataRow head = Query("select cStyle, isnull(bStyleDirty,0) as bStyleDirty, isnull(iDynamicRefRow,0) as iDynamicRefRow from BG_Form where cFormCode=@p0", Code).Rows[0];
			object file = Scalar("select cFormFile from BG_FormFile where cFormCode=@p0", Code);
			// cStyle is stored zipped and DoUnZip restores the text. A missing file row gives an
			// empty byte array, not null.
			StyleData data = new StyleData(form, SELSARO.U8.Budget.Common.Data.BgFormHeadData.DoUnZip(Str(head["cStyle"])),
				file == null || file == DBNull.Value ? new byte[0] : (byte[])file);
			data.IsStyleDirty = Convert.ToBoolean(head["bStyleDirty"]);
			data.DynamicRefRow = Convert.ToInt32(head["iDynamicRefRow"]);
			return data;
		}

		/// <summary>
		/// 分析表可用的指标列(BG_TargetColumn: cCode, cName)
		/// </summary>
		public SELSARO.U8.Budget.BO.TargetColumnCollection GetTargetColumns()
		{
			return ToCollection<SELSARO.U8.Budget.BO.TargetColumnCollection>(Query("select cCode, cName from BG_TargetColumn order by cCode"));
		}

		/// <summary>
		/// 分析表选用的指标列(BG_FormTargetColumn: cFormCode, cColumnCode, iOrder)
		/// </summary>
		public SELSARO.U8.Budget.BO.TargetColumnCollection GetTargetColumns(string formCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.TargetColumnCollection>(Query("select c.cCode, c.cName from BG_FormTargetColumn f inner join BG_TargetColumn c on f.cColumnCode=c.cCode"
				+ " where f.cFormCode=@p0 order by f.iOrder", formCode));
		}

		/// <summary>
		/// 项目、指标组的录入预算表(没有时为空)
		/// </summary>
		public string GetInputFormCode(string cItemCodeBefore, string itemGroupCode)
		{
			return Str(Scalar("select top 1 cFormCode" + InputOf, cItemCodeBefore, itemGroupCode));
		}

		public string GetItemTargetFormCode(SELSARO.U8.Budget.BO.ItemTarget objItemTarget)
		{
			// Here the target group comes from BudgetTarget.GetTargetGroupCode, not from the
			// last-three-characters rule used elsewhere in this class.
			return GetInputFormCode(objItemTarget.ItemCode, BudgetTarget.GetTargetGroupCode(objItemTarget.TargetCode));
		}

		/// <summary>
		/// 预算表里作为录入点的项目
		/// </summary>
		public System.Collections.ArrayList GetInputItemByFormCode(string sFormCode)
		{
			return Column(Query("select distinct cItemCode from BG_FormItemTargetGroup where cFormCode=@p0 and bInput=1", sFormCode));
		}

		public System.Collections.ArrayList GetItemGroups(string formCode)
		{
			return Column(Query("select cItemGroup from BG_FormItemGroup where cFormCode=@p0 order by cItemGroup", formCode));
		}

		/// <summary>
		/// 项目、指标组的录入表的表页口径
		/// </summary>
		public System.Collections.ArrayList GetTheSameCaliberKey(string ItemCode, string TargetGroup)
		{
			// The subquery picks one input form, and its caliber keys come back in page order.
			return Column(Query("select c.cCaliberKey from BG_FormCaliber c where c.cFormCode=(select top 1 cFormCode" + InputOf + ") order by c.iOrder", ItemCode, TargetGroup));
		}

		/// <summary>
		/// 预算表用到的这个档案的列(表页口径为该档案的表的行、列定义中的指标列)
		/// </summary>
		public System.Collections.ArrayList GetUsedArchiveColumns(string Key)
		{
			return Column(Query("select distinct b.cColumnCode from BG_FormBody b inner join BG_FormCaliber c on b.cFormCode=c.cFormCode"
				+ " where c.cCaliberKey=@p0 and isnull(b.cColumnCode,'')<>''", Key));
		}

		/// <summary>
		/// 各项目、指标组的录入表(键为 项目'指标组)；同时填入各组的录入周期类型
		/// </summary>
		public System.Collections.Hashtable GetInputFormCodes(SELSARO.U8.Budget.BO.ItemTargetGroupCollection itgCollection)
		{
			// Keys join item code and target group with an apostrophe, for example "A01'002".
			// Pairs that have no input form are left out.
			Hashtable forms = new Hashtable();
			foreach (ItemTargetGroup itg in itgCollection)
			{
				DataTable table = Query("select top 1 cFormCode, isnull(iPeriodType,0) as iPeriodType" + InputOf, itg.ItemCode, itg.TargetGroup);
				if (table.Rows.Count == 0)
					continue;
				// Changes the passed items: IsInput and PeriodType are set only for pairs that
				// have an input form, and the others are left untouched.
				itg.IsInput = true;
				itg.PeriodType = (BGEnum.PeriodType)Convert.ToInt32(table.Rows[0]["iPeriodType"]);
				forms[itg.ItemCode + "'" + itg.TargetGroup] = Str(table.Rows[0]["cFormCode"]);
			}
			return forms;
		}

		/// <summary>
		/// 上报集团前：集团没有下发的预算表的数据不上报(从数据中去掉)
		/// </summary>
		public void CheckUpData(SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGFormData)
		{
			Hashtable groupForms = new Hashtable();
			foreach (object code in Column(Query("select cFormCode from BG_GroupForm")))
				groupForms[Str(code)] = null;
			// Select() takes a snapshot of the rows, so deleting inside the loop does not disturb
			// the enumeration.
			foreach (DataRow row in dsBGFormData.BG_FormBGDatas.Select())
				if (row.Table.Columns.Contains("cFormCode") && !groupForms.Contains(Str(row["cFormCode"])))
					row.Delete();
			// AcceptChanges removes the deleted rows for good. A later adapter update will
			// therefore not send deletes for them.
			dsBGFormData.BG_FormBGDatas.AcceptChanges();
		}

		public void Delete(string formCode)
		{
			InTransaction(delegate
			{
				// Child tables are cleared before BG_Form, all inside one InTransaction block.
				foreach (string table in new string[] { "BG_FormItemTargetGroup", "BG_FormItemTarget", "BG_FormItemGroup", "BG_FormCaliber", "BG_FormBody", "BG_FormFile", "BG_Form" })
					Execute("delete from " + table + " where cFormCode=@p0", formCode);
			});
		}

		public void DeleteAnalysisCondition(string formCode)
		{
			Execute("delete from BG_FormAnalysisCondition where cFormCode=@p0", formCode);
		}

		public void DeleteAnalysisTargetColumn(string formCode)
		{
			Execute("delete from BG_FormTargetColumn where cFormCode=@p0", formCode);
		}

		/// <summary>
		/// 录入表的口径组合(各列依次为口径一至三的编码)，整表替换
		/// </summary>
		public void InsertInputFormCaliberCombinations(SELSARO.U8.Budget.BO.FormContent formContent, System.Data.DataTable caliberCombination)
		{
			string formCode = formContent.BgForm.Code;
			InTransaction(delegate
			{
				Execute("delete from BG_InputCaliberCombination where cFormCode=@p0", formCode);
				foreach (DataRow row in caliberCombination.Rows)
				{
					// Codes default to "", so a table with fewer than three columns still fills
					// every parameter. Columns after the third are ignored.
					object[] codes = new object[] { formCode, "", "", "" };
					for (int i = 0; i < 3 && i < caliberCombination.Columns.Count; i++)
						codes[i + 1] = Str(row[i]);
					Execute("insert into BG_InputCaliberCombination (cFormCode, cCaliberCode1, cCaliberCode2, cCaliberCode3, bInput) values (@p0, @p1, @p2, @p3, 1)", codes);
				}
			});
		}

		/// <summary>
		/// 表页口径的次序变了：表的行、列定义(BG_FormBody)中各口径挪到新次序的位置
		/// </summary>
		public void RegulateCaliberSequenceInCoordinateConstitute(SELSARO.U8.Budget.BO.Form BgForm)
		{
			// For each body row, codes are indexed by caliber key and written back in the order of
			// BgForm.CaliberKeys. For example, a row with DEPT/01 in slot 1 and PROJ/P1 in slot 2,
			// with the new order PROJ, DEPT, becomes PROJ/P1 then DEPT/01. A key missing from the
			// row's calibers leaves "" and "" in its slot.
			InTransaction(delegate
			{
				foreach (DataRow row in Query("select * from BG_FormBody where cFormCode=@p0", BgForm.Code).Rows)
				{
					Hashtable codes = new Hashtable();
					for (int i = 1; i <= 3; i++)
						if (Str(row["cCaliberKey" + i]) != "")
							codes[Str(row["cCaliberKey" + i])] = Str(row["cCaliberCode" + i]);
					object[] values = new object[7];
					values[0] = row["cFId"];
					for (int i = 0; i < 3; i++)
					{
						string key = i < BgForm.CaliberKeys.Count ? Str(BgForm.CaliberKeys[i]) : "";
						values[1 + 2 * i] = codes.Contains(key) ? key : "";
						values[2 + 2 * i] = codes.Contains(key) ? codes[key] : "";
					}
					Execute("update BG_FormBody set cCaliberKey1=@p1, cCaliberCode1=@p2, cCaliberKey2=@p3, cCaliberCode2=@p4, cCaliberKey3=@p5, cCaliberCode3=@p6 where cFId=@p0", values);
				}
			});
		}

		/// <summary>
		/// 分析表的查询条件(BG_FormAnalysisCondition)
		/// </summary>
		public void SaveAnalysisCondition(string Code, SELSARO.U8.Budget.BO.AnalysisCondition Condition)
		{
			InTransaction(delegate
			{
				// The delete runs inside the same delegate as the insert, so each save leaves one
				// condition row for the form.
				DeleteAnalysisCondition(Code);
				Execute("insert into BG_FormAnalysisCondition (cFormCode, cVersionCode, iPeriodType, iStartMonth, iEndMonth, bNeedHidenZero) values (@p0, @p1, @p2, @p3, @p4, @p5)",
					Code, Condition.VersionCode ?? "", (int)Condition.PeriodType, Condition.StartMonth, Condition.EndMonth, Condition.NeedHidenZero);
			});
		}

		public void SaveAnalysisTargetColumn(string Code, SELSARO.U8.Budget.BO.TargetColumnCollection TargetColumns)
		{
			InTransaction(delegate
			{
				DeleteAnalysisTargetColumn(Code);
				int order = 0;
				foreach (TargetColumn column in TargetColumns)
					Execute("insert into BG_FormTargetColumn (cFormCode, cColumnCode, iOrder) values (@p0, @p1, @p2)", Code, column.Code, ++order);
			});
		}

		/// <summary>
		/// 存表的行、列定义(BG_FormBody)：口径键按表页口径(BG_FormCaliber)的次序
		/// </summary>
		public void SaveCoordinateConstitute(string Code, SELSARO.U8.Budget.BO.CoordinateConstituteTable dt)
		{
			// The page caliber keys are read before the transaction, and caliber slot i takes
			// keys[i].
			ArrayList keys = Column(Query("select cCaliberKey from BG_FormCaliber where cFormCode=@p0 order by iOrder", Code));
			InTransaction(delegate
			{
				Execute("delete from BG_FormBody where cFormCode=@p0", Code);
				foreach (DataRow row in dt.Rows)
				{
					// Rows marked deleted are skipped, because reading their values throws
					// DeletedRowInaccessibleException.
					if (row.RowState == DataRowState.Deleted)
						continue;
					object[] values = new object[16];
					// Every save gives each row a new cFId, so body ids change on every save.
					values[0] = Guid.NewGuid().ToString();
					values[1] = Code;
					string[] names = { "iDirection", "iPosition", "cItemGroup", "cItemCode", "cTargetCode", "cColumnCode", "iPeriodType", "iPeriod" };
					for (int i = 0; i < names.Length; i++)
						values[2 + i] = row[names[i]];
					for (int i = 0; i < 3; i++)
					{
						string code = Str(row["cCaliberCode" + (i + 1)]);
						// A slot gets its key only when it has a code and the form has that many
						// page calibers. With two calibers on the form, a code in slot 3 is saved
						// with key "".
						values[10 + 2 * i] = code == "" || i >= keys.Count ? "" : Str(keys[i]);
						values[11 + 2 * i] = code;
					}
					Execute("insert into BG_FormBody (cFId, cFormCode, iDirection, iPosition, cItemGroup, cItemCode, cTargetCode, cColumnCode, iPeriodType, iPeriod,"
						+ " cCaliberKey1, cCaliberCode1, cCaliberKey2, cCaliberCode2, cCaliberKey3, cCaliberCode3) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9,"
						+ " @p10, @p11, @p12, @p13, @p14, @p15)", values);
				}
			});
		}

		/// <summary>
		/// 存预算表：表头(BG_Form)、表页口径(BG_FormCaliber)、项目指标(BG_FormItemTarget)及由它们得出的
		/// 项目组(BG_FormItemGroup)与项目指标组(BG_FormItemTargetGroup: 指标编码末三位为指标组)
		/// </summary>
		public void SaveFormContent(SELSARO.U8.Budget.BO.FormContent formContent)
		{
			Form form = formContent.BgForm;
			InTransaction(delegate
			{
				// The order of these values must match @p0 to @p13 in both the update and the
				// insert. MoneyUnit is stored in cUnit as text.
				object[] head = new object[] { form.Code, form.Name ?? "", form.GenreCode ?? "", (int)form.Type, (int)form.Source, ((int)form.MoneyUnit).ToString(),
					form.Designer ?? "", form.RelativeYear, form.IsMakingDutyOrganSame, form.IsDynamic, form.IsListForm, form.IsRowMaking, form.IsVoucherMaking, form.IsPeriodAudit };
				// Update first. If no row has this code, insert with iState 1 and bStyleDirty 1,
				// so a new form starts with its style marked as not yet generated.
				if (Execute("update BG_Form set cFormName=@p1, cGenreCode=@p2, iFormType=@p3, iSource=@p4, cUnit=@p5, cDesign=@p6, iConsultYear=@p7,"
					+ " bMakingDutyOrganSame=@p8, bDynamic=@p9, bListForm=@p10, bRowMaking=@p11, bVoucherMaking=@p12, bPeriodAudit=@p13 where cFormCode=@p0", head) == 0)
					Execute("insert into BG_Form (cFormCode, cFormName, cGenreCode, iFormType, iSource, cUnit, cDesign, iConsultYear, bMakingDutyOrganSame,"
						+ " bDynamic, bListForm, bRowMaking, bVoucherMaking, bPeriodAudit, iState, bStyleDirty) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, 1, 1)", head);

				// Page calibers are rewritten with iOrder counted from 1, in CaliberKeys order.
				Execute("delete from BG_FormCaliber where cFormCode=@p0", form.Code);
				for (int i = 0; i < form.CaliberKeys.Count; i++)
					Execute("insert into BG_FormCaliber (cFormCode, cCaliberKey, iOrder) values (@p0, @p1, @p2)", form.Code, Str(form.CaliberKeys[i]), i + 1);

				// These tables are cleared even when ItemTargets is null, so a save with null
				// removes every item target. The return below only leaves the delegate.
				foreach (string table in new string[] { "BG_FormItemTarget", "BG_FormItemGroup", "BG_FormItemTargetGroup" })
					Execute("delete from " + table + " where cFormCode=@p0", form.Code);
				if (formContent.ItemTargets == null)
					return;
				// These hold the keys already inserted, so each item group and each
				// item/target-group pair is written once per form.
				Hashtable groups = new Hashtable();
				Hashtable targetGroups = new Hashtable();
				int order = 0;
				foreach (ItemTarget itemTarget in formContent.ItemTargets)
				{
					Execute("insert into BG_FormItemTarget (cFormCode, cItemCode, cItemGroup, cTargetCode, iPeriodType, bInput, iOrder) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
						form.Code, itemTarget.ItemCode, itemTarget.ItemGroup ?? "", itemTarget.TargetCode, (int)itemTarget.PeriodType, itemTarget.IsInputPoint, ++order);
					string group = itemTarget.ItemGroup ?? "";
					if (!groups.Contains(group))
					{
						groups.Add(group, null);
						Execute("insert into BG_FormItemGroup (cFormCode, cItemGroup) values (@p0, @p1)", form.Code, group);
					}
					string targetCode = itemTarget.TargetCode ?? "";
					string targetGroup = targetCode.Length > 3 ? targetCode.Substring(targetCode.Length - 3) : targetCode;
					string key = itemTarget.ItemCode + "#" + targetGroup;
					if (!targetGroups.Contains(key))
					{
						targetGroups.Add(key, null);
						// The group row takes PeriodType and IsInputPoint from the first item
						// target of its pair. Later item targets of that pair do not change it.
						Execute("insert into BG_FormItemTargetGroup (cFormCode, cItemCode, cTargetGroup, iPeriodType, bInput) values (@p0, @p1, @p2, @p3, @p4)",
							form.Code, itemTarget.ItemCode, targetGroup, (int)itemTarget.PeriodType, itemTarget.IsInputPoint);
					}
				}
			});
		}

		public void SaveHypConstitute(string Code, SELSARO.U8.Budget.BO.FormHypothesisCollection fbObject)
		{
			InTransaction(delegate
			{
				Execute("delete from BG_FormHypothesis where cFormCode=@p0", Code);
				foreach (FormHypothesis hyp in fbObject)
					Execute("insert into BG_FormHypothesis (cFormCode, cHypCode, iCol, iRow, iDimension) values (@p0, @p1, @p2, @p3, @p4)", Code, hyp.HypCode, hyp.Col, hyp.Row, (int)hyp.Dimension);
			});
		}

		/// <summary>
		/// 存表样：样式压缩存入 BG_Form.cStyle，Cell 文件存入 BG_FormFile
		/// </summary>
		public void SaveStyleData(SELSARO.U8.Budget.BO.StyleData Data)
		{
			string code = Data.Form.Code;
			InTransaction(delegate
			{
				Execute("update BG_Form set cStyle=@p1, bStyleDirty=@p2, iDynamicRefRow=@p3 where cFormCode=@p0",
					code, SELSARO.U8.Budget.Common.Data.BgFormHeadData.DoZip(Data.StyleOption ?? ""), Data.IsStyleDirty, Data.DynamicRefRow);
				Execute("delete from BG_FormFile where cFormCode=@p0", code);
				// A null StyleFile is stored as an empty byte array.
				Execute("insert into BG_FormFile (cFormCode, cFormFile) values (@p0, @p1)", code, Data.StyleFile ?? new byte[0]);
			});
		}

		public void SetStyleDirty(string Code, bool dirty)
		{
			Execute("update BG_Form set bStyleDirty=@p1 where cFormCode=@p0", Code, dirty);
		}

		/// <summary>
		/// 表样的审核人(空为未审核)
		/// </summary>
		public void UpdateAuditStateFlag(string Code, string Auditor)
		{
			// A null auditor is stored as "", which IsAudited treats as not audited.
			Execute("update BG_Form set cAudit=@p1 where cFormCode=@p0", Code, Auditor ?? "");
		}

		public void UpdateAuditStateFlag(string formCode, object UserID)
		{
			UpdateAuditStateFlag(formCode, Str(UserID));
		}

		public void UpdateStyleSource(string Code, object source)
		{
			// Convert.ToInt32 accepts a boxed enum, a number or a numeric string, and turns null
			// into 0.
			Execute("update BG_Form set iSource=@p1 where cFormCode=@p0", Code, Convert.ToInt32(source));
		}

		public bool IsArchiveUsed(string key, string name)
		{
			return Used("档案[" + name + "]已被预算表使用", "select count(*) from BG_FormCaliber where cCaliberKey=@p0", key);
		}

		/// <summary>
		/// 项目、指标组的录入预算表所用的口径档案，没有录入预算表时为 null
		/// </summary>
		public ArchiveCollection GetFormCaliberTypes(string itemCode, string targetGroupCode)
		{
			object formCode = Scalar("select top 1 cFormCode from BG_FormItemTargetGroup where cItemCode=@p0 and cTargetGroup=@p1 and bInput=1", itemCode, targetGroupCode);
			// With no input form for the pair, the result is null rather than an empty collection.
			if (formCode == null)
				return null;
			ArchiveCollection archives = new ArchiveCollection();
			CaliberArchiveAccessFactory factory = new CaliberArchiveAccessFactory(LoginInfo, Transaction);
			foreach (DataRow row in Query("select cCaliberKey from BG_FormCaliber where cFormCode=@p0 order by iOrder", formCode).Rows)
			{
				// Keys for which the factory returns no access are skipped, so the result can hold
				// fewer archives than the form has page calibers.
				ICaliberArchiveAccess access = factory.GetCaliberAccessInstance(Str(row["cCaliberKey"]));
				if (access != null)
					archives.Add(access.GetArchive(Str(row["cCaliberKey"])));
			}
			return archives;
		}

		/// <summary>
		/// 项目作为录入点的指标组
		/// </summary>
		public TargetGroupCollection GetInputTargetGroupsByItemCode(string itemCode)
		{
			return ToCollection<TargetGroupCollection>(Query("select t.* from BG_TargetGroup t where t.cCode in"
				+ " (select cTargetGroup from BG_FormItemTargetGroup where cItemCode=@p0 and bInput=1) order by t.cCode", itemCode));
		}

		/// <summary>
		/// 引用项目的预算表
		/// </summary>
		public FormCollection GetItemRef(string itemCode)
		{
			return ToCollection<FormCollection>(Query("select * from BG_Form where cFormCode in (select cFormCode from BG_FormItemTargetGroup where cItemCode=@p0) order by cFormCode", itemCode));
		}

		/// <summary>
		/// 在别的预算表里作为录入点的该项目的指标组(逗号分隔)
		/// </summary>
		public string GetTargetGroupRef(string itemCode, string formCode)
		{
			ArrayList groups = Column(Query("select distinct cTargetGroup from BG_FormItemTargetGroup where cItemCode=@p0 and cFormCode<>@p1 and bInput=1", itemCode, formCode));
			// For example, groups "001" and "002" give "001,002", and no groups give "".
			return string.Join(",", (string[])groups.ToArray(typeof(string)));
		}

		/// <summary>
		/// 预算表里用到的项目
		/// </summary>
		public ItemCollection GetUsedItems()
		{
			return ToCollection<ItemCollection>(Query("select * from BG_Item where cItemCode in (select cItemCode from BG_FormItemTargetGroup) order by cItemCode"));
		}

		/// <summary>
		/// 预算表的项目组超过一个
		/// </summary>
		public bool IsHaveMoreItemGroup(string formCode)
		{
			// count(distinct) ignores null groups, while SaveFormContent stores "" for a missing
			// group, which is counted.
			return Convert.ToInt32(Scalar("select count(distinct cItemGroup) from BG_FormItemGroup where cFormCode=@p0", formCode)) > 1;
		}

		/// <summary>
		/// 参照：编码或名称含查询文字的预算表
		/// </summary>
		public ArrayList GetMatchedItems(string cKey, QueryCondition condition)
		{
			ArrayList values = new ArrayList();
			string sql = "select * from BG_Form";
			// Without a condition or match text, every form is returned. One pattern is used for
			// both code and name, so '%' and '_' in the text act as wildcards.
			if (condition != null && condition.MatchCodeOrName != null)
			{
				sql += " where cFormCode like @p0 or cFormName like @p0";
				values.Add("%" + condition.MatchCodeOrName + "%");
			}
			ArrayList forms = new ArrayList();
			foreach (DataRow row in Query(sql + " order by cFormCode", values.ToArray()).Rows)
				forms.Add(ToObject<Form>(row));
			return forms;
		}

		public CodeName GetCodeName(string cKey, string text)
		{
			// Looks up the text through CodeNameOf on the code and name columns of BG_Form.
			return CodeNameOf("BG_Form", "cFormCode", "cFormName", text, "");
		}
	}
}
