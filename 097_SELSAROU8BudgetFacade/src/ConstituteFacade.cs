/*
 * Handles caliber (口径) combination settings, taking and returning XML strings. FillConstituteName
 * adds display names to Item, Target, Period and Archive nodes through the access classes.
 * ShowCaliberCombination crosses the chosen caliber codes of each archive, marks combinations
 * stored earlier as deleted, and renders the result through CaliberCombinationWriter. It then
 * replaces the Combinations node with GetCaliberCombinationXml's output. CheckCaliberCombination
 * rejects deletions that would leave a selected caliber code in no surviving combination, and the
 * title-note methods build small Title and ItemGroup fragments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using System.Xml;
using SELSARO.U8.Budget.Access;
using System.Data;
using System.Collections;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 口径管理
	/// </summary>
	public class ConstituteFacade : FacadeBase
	{
		public ConstituteFacade(LoginData objLogin)
			: base(objLogin)
		{
		}
		/// <summary>
		/// 补齐组合设置中的名称
		/// </summary>
		public string FillConstituteName(string xmlCellConstitute)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xmlCellConstitute);
			XmlNodeList nodes = doc.SelectNodes(".//Item");
			ItemAccess item = new ItemAccess(this.GetLoginData(), null);
			foreach (XmlNode node in nodes)
			{
				// Each Item needs a Code attribute, or indexing Attributes gives null and the read
				// throws.
				string code = node.Attributes["Code"].Value;
				XmlAttribute attr2 = doc.CreateAttribute("Name");
				attr2.Value = item.GetItem(code).ItemName;
				node.Attributes.Append(attr2);
			}
			TargetAccess tgt = new TargetAccess(this.GetLoginData(), null);
			XmlNodeList targetNodes = doc.SelectNodes(".//Target");
			foreach (XmlNode node in targetNodes)
			{
				string code = node.Attributes["Code"].Value;
				XmlAttribute attr2 = doc.CreateAttribute("Name");
				attr2.Value = tgt.GetTarget(code).Name;
				node.Attributes.Append(attr2);
			}
			XmlNodeList perNodes = doc.SelectNodes(".//Period");
			foreach (XmlNode node in perNodes)
			{
				// Type "0", "1" or "2" maps to 月, 季度 or 年, prefixed by Value: Type="1" with
				// Value="3" gives TypeName "3季度". Any other Type leaves TypeName empty.
				string typeValue = node.Attributes["Type"].Value;
				XmlAttribute attr2 = doc.CreateAttribute("TypeName");
				node.Attributes.Append(attr2);
				string type = "";
				string period = node.Attributes["Value"].Value;
				switch (typeValue)
				{
					case "0":
						type = "月"; break;
					case "1":
						type = "季度"; break;
					case "2":
						type = "年"; break;
				}
				if (type != "")
				{
					type = period + type;
				}
				attr2.Value = type;
			}
			XmlNodeList nodeAchs = doc.SelectNodes(".//Archive");
			CaliberArchiveAccessFactory caliberFacTory = new CaliberArchiveAccessFactory(this.GetLoginData(), null);
			foreach (XmlNode node in nodeAchs)
			{
				string key = node.Attributes["Key"].Value;
				// The factory picks an access object from the archive Key. That object supplies
				// the archive name as TypeName and the name of the caliber item Code as ItemName.
				ICaliberArchiveAccess caliberAccess = caliberFacTory.GetCaliberAccessInstance(key);
				string type = caliberAccess.GetArchive(key).Name;
				XmlAttribute attr2 = doc.CreateAttribute("TypeName");
				attr2.Value = type;
				node.Attributes.Append(attr2);

				string itemCode = node.Attributes["Code"].Value;
				string itemName = caliberAccess.GetCaliberItem(key, itemCode).CaliberName;
				XmlAttribute attrName = doc.CreateAttribute("ItemName");
				attrName.Value = itemName;
				node.Attributes.Append(attrName);
			}
			return doc.InnerXml;
		}
		/// <summary>
		/// 展示组合信息(组合=数据笛卡尔+已删除的组合)
		/// </summary>
		/// <param name="caliberData">口径组合数据</param>
		/// <returns>Combinations+Cell</returns>
		public string ShowCaliberCombination(string caliberData)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(caliberData);
			//预算口径的组合设计数据
			XmlNodeList nodes = doc.DocumentElement.SelectNodes("CaliberItemData/CaliberType");
			Hashtable htCaliberColumnData = new Hashtable();
			ArrayList list = new ArrayList();
			ArchiveCollection archives = new ArchiveCollection();
			CaliberArchiveFacade caliber = new CaliberArchiveFacade(this.GetLoginData());

			foreach (XmlNode node in nodes)
			{
				string archiveKey = node.Attributes["Key"].Value;
				CaliberItemCollection items = new CaliberItemCollection();
				items.ReadXml(node);
				Archive archive = caliber.GetArchiveWithColumn(archiveKey);
				archives.Add(archive);

				// The order code, name, then optional sort matches how keyCode columns 1, 2 and 3
				// are copied into the .Code, .Name and .OrganName sink columns.
				ArrayList columnNames = new ArrayList();
				//第一列为编码列
				columnNames.Add(archive.Columns.GetColumnByType(BGEnum.ColumnType.Code).ColumnName);
				//第二列为名称列
				columnNames.Add(archive.Columns.GetColumnByType(BGEnum.ColumnType.Name).ColumnName);

				if (archive.IsSort == false && archive.HasSortArchive)
				{
					columnNames.Add(archive.Columns.GetColumnByType(BGEnum.ColumnType.Sort).ColumnName);
				}
				ArchiveColumnData caliberColumnData = caliber.GetCaliberArchiveColumnData(archiveKey, items, columnNames);
				htCaliberColumnData.Add(archiveKey, caliberColumnData);

				// A one-column table per archive, named by the archive key, with one row per
				// chosen code, feeds DkjAlgorithm.Compute.
				DataTable infoItem = new DataTable();
				infoItem.Columns.Add(archiveKey, typeof(string));
				foreach (CaliberItem item in items)
				{
					DataRow newRow = infoItem.NewRow();
					newRow[0] = item.CaliberCode;
					infoItem.Rows.Add(newRow);
				}
				list.Add(infoItem);
			}
			//取得笛卡尔乘法的数据
			DataTable dtSource = SystemFramework.Utility.DkjAlgorithm.Compute(list);

			//显示的格式变为[档案编码]　[档案名称]　[备注]
			DataTable dtSink = new DataTable();

			// dtSource is read as one column per archive key. Each key becomes Key.Code and
			// Key.Name, plus Key.OrganName when the archive is unsorted but has a sort archive, as
			// with Dept.Code, Dept.Name and Dept.OrganName.
			foreach (DataColumn dc in dtSource.Columns)
			{
				string archiveKey = dc.ColumnName;
				Archive archive = archives[archiveKey];
				DataColumn dcCode = dtSink.Columns.Add(archiveKey + ".Code", typeof(string));
				dcCode.Caption = archive.Columns.GetColumnByType(BGEnum.ColumnType.Code).ColumnName;
				dcCode.ExtendedProperties.Add("Code", "");
                DataColumn dcName = dtSink.Columns.Add(archiveKey + ".Name", typeof(string));
                dcName.Caption = archive.Columns.GetColumnByType(BGEnum.ColumnType.Name).ColumnName;
				if (archive.IsSort == false && archive.HasSortArchive)
				{
                    DataColumn dcSort = dtSink.Columns.Add(archiveKey + ".OrganName", typeof(string));
                    dcSort.Caption = archive.Columns.GetColumnByType(BGEnum.ColumnType.Sort).ColumnName;
					// The "Hide" marker makes CaliberCombinationWriter hide this column.
					dcSort.ExtendedProperties.Add("Hide", true);
				}
			}

			//添加记录
			foreach (DataRow dr in dtSource.Rows)
			{
				DataRow sinkRow = dtSink.NewRow();
				foreach (DataColumn dc in dtSource.Columns)
				{
					string value = dr[dc].ToString();
					string archiveKey = dc.ColumnName;
					Archive archive = archives[archiveKey];
					//找出此组合对应的档案值
					ArchiveColumnData columnData = (ArchiveColumnData)htCaliberColumnData[archiveKey];
					// The lookup takes the caliber code held in the cross-product cell.
					DataRow keyCode = columnData.GetDataRow(value);

					//添加编码及名称
					//要取得此值得档案值
					sinkRow[archiveKey + ".Code"] = keyCode[1].ToString();
					sinkRow[dc.ColumnName + ".Name"] = keyCode[2].ToString();
					//排序时特殊处理
					if (archive.IsSort == false && archive.HasSortArchive)
					{
						sinkRow[dc.ColumnName + ".OrganName"] = keyCode[3].ToString();
					}
				}
				dtSink.Rows.Add(sinkRow);
			}

			//已删除的组合
			StringBuilder sbCode = new StringBuilder();
			Hashtable htDelRows = new Hashtable();
			XmlNodeList delNodes = doc.DocumentElement.SelectNodes("DelCombinations/Row");
			//取出已经删除的每一行
			if (delNodes.Count > 0)
			{
				// Only the first deleted Row is checked against the archives now chosen: same
				// count and every Key present. If they differ, all stored deletions are ignored.
				XmlNodeList itemNodes = delNodes[0].SelectNodes("Item");
				//删除每行的记录要满足两个条件
				//1.取出记录的档案个数，要等于目前设置参照的档案个数
				//2.要包含目前设置参照的档案对象
				bool canUse = true;
				if (itemNodes.Count == archives.Count)
				{
					foreach (XmlNode node in itemNodes)
					{
						if (!archives.Contains(node.Attributes["Key"].Value))
						{
							canUse = false;
							break;
						}
					}
				}
				else
				{
					canUse = false;
				}
				//循环符合条件的行
				if (canUse)
				{
					foreach (XmlNode node in delNodes)
					{
						sbCode.Remove(0, sbCode.Length);
						foreach (Archive archive in archives)
						{
							// Every deleted Row needs an Item for each current archive, or
							// itemNode is null.
							XmlNode itemNode = node.SelectSingleNode("Item[@Key='" + archive.Key + "']");
							string itemValue = itemNode.Attributes["Code"].Value;
							// The key joins codes in archive order, each followed by "<": codes 01
							// and A1 give "01<A1<". Two identical deleted rows would make
							// Hashtable.Add throw.
							sbCode.Append(itemValue).Append("<");
						}
						htDelRows.Add(sbCode.ToString(), true);
					}
				}
			}

			Hashtable htChangeDelCombs = new Hashtable();
			int row = 0;
			//循环笛卡尔乘法的数据
			foreach (DataRow dr in dtSource.Rows)
			{
				// The same "<" key is built per cross-product row. It matches only if dtSource
				// columns come in the order the archives were added.
				sbCode.Remove(0, sbCode.Length);
				foreach (DataColumn dc in dtSource.Columns)
				{
					//记录下以前删除的行，并存储
					sbCode.Append(dr[dc].ToString()).Append("<");
				}
				if (htDelRows.ContainsKey(sbCode.ToString()))
				{
					// Keys are row positions as strings, matching how CaliberCombinationWriter
					// reads them, since dtSink rows were added in dtSource order.
					htChangeDelCombs.Add(row.ToString(), true);
				}
				row++;
			}

			//写成Cell格式
			XmlElement xeCell = doc.CreateElement("Cell");
			doc.DocumentElement.AppendChild(xeCell);
			// The grid text produced by the writer is stored as the new Cell element's text.
			xeCell.InnerText = new SystemFramework.Utility.CellOperation(new CaliberCombinationWriter(dtSink, htChangeDelCombs)).Operate();

			//写入Combination时,要把获取的值写成Combinations的格式,因为界面要展示此时的值
			XmlNode xeTarget = doc.DocumentElement.SelectSingleNode("Combinations");
			if (xeTarget != null)
			{
				//删除原来的节点，因为原来保存的值，以取出，显示时，以重新取得的值为准
				xeTarget.ParentNode.RemoveChild(xeTarget);
			}
			//把Combinations写入到根节点中
			doc.DocumentElement.InnerXml += GetCaliberCombinationXml(dtSource);
			return doc.InnerXml;
		}
		/// <summary>
		/// 返回组合的XML
		/// </summary>
		private string GetCaliberCombinationXml(DataTable dt)
		{
			// Builds one Row per data row and one Item (Key = column name, Code = cell text) per
			// column, with no Del attribute.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<Combinations/>");
			foreach (DataRow row in dt.Rows)
			{
				XmlElement eleRow = doc.CreateElement("Row");
				doc.DocumentElement.AppendChild(eleRow);
				foreach (DataColumn col in dt.Columns)
				{
					XmlElement eleItem = doc.CreateElement("Item");
					eleRow.AppendChild(eleItem);
					string archiveKey = col.ColumnName;
					string itemCode = row[col].ToString();
					eleItem.SetAttribute("Key", archiveKey);
					eleItem.SetAttribute("Code", itemCode);
				}
			}
			return doc.InnerXml;
		}
		/// <summary>
		/// 检查组合设置，以免误删
		/// </summary>
		public void CheckCaliberCombination(string xmlCombinations)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xmlCombinations);
			CaliberItemCollection items = null;
			//收集未删除的组合中的项目编码[项编][代码]
			XmlNodeList nodes = doc.DocumentElement.SelectNodes("Combinations/Row[@Del='false']");
			Hashtable htCode = new Hashtable();
			foreach (XmlNode node in nodes)
			{
				XmlNodeList itemNodes = node.SelectNodes("Item");
				foreach (XmlNode itemNode in itemNodes)
				{
					string key = itemNode.Attributes["Key"].Value;
					string itemCode = itemNode.Attributes["Code"].Value;
					if (htCode.ContainsKey(key))
					{
						items = (CaliberItemCollection)htCode[key];
					}
					else
					{
						items = new CaliberItemCollection();
						htCode.Add(key, items);
					}
					if (!items.Contain(itemCode))
					{
						items.Add(new CaliberItem(itemCode, ""));
					}
				}
			}
			CaliberArchiveFacade facade = new CaliberArchiveFacade(this.GetLoginData());
			//在被使用的检查
			foreach (string archiveKey in htCode.Keys)
			{
				Archive archive = facade.GetArchive(archiveKey);
				items = (CaliberItemCollection)htCode[archiveKey];
				//此处检查不递归
				CaliberItemCollection items2 = new CaliberItemCollection();
				XmlNode node = doc.DocumentElement.SelectSingleNode("CaliberItemData/CaliberType[@Key='" + archiveKey + "']");
				items2.ReadXml(node.OuterXml);
				// Every code chosen for the archive must still be in a kept row. If Dept has 01
				// and 02 but only 01 survives, the call throws "不能删除…(02)的所有组合!".
				foreach (CaliberItem item in items2)
				{
					if (!items.Contain(item.CaliberCode))
					{
						throw new AppException("不能删除" + archive.Name + "(" + item.CaliberCode + ")的所有组合!", 0);
					}
				}
			}
		}
		/// <summary>
		/// 取得口径档案表头说明
		/// </summary>
		public ArrayList GetCaliberTitleNote(ArchiveContentCollection listArchiveContent, string itemGroupName)
		{
			// One document is reused: each entry is a snapshot of OuterXml taken right after the
			// attributes or content change.
			string template = "<Title Type='' Group=''/>";
			ArrayList titleNotes = new ArrayList();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(template);
			foreach (ArchiveContent content in listArchiveContent)
			{
				Archive archive = content.Archive;
				doc.DocumentElement.Attributes["Type"].Value = "Archive." + archive.Key;
				doc.DocumentElement.Attributes["Group"].Value = itemGroupName;
				titleNotes.Add(doc.OuterXml);
				// Column data columns from index 2 on each add an entry whose child content is
				// that archive column's XML.
				for (int i = 2; i < content.ColumnData.Columns.Count; i++)
				{
					string name = content.ColumnData.Columns[i].ColumnName;
					ArchiveColumn column = archive.Columns.GetColumnByName(name);
					doc.DocumentElement.InnerXml = column.GetXml();
					titleNotes.Add(doc.OuterXml);
				}
				//清空子节点
				doc.DocumentElement.InnerXml = "";
			}
			return titleNotes;
		}

		public string GetPeriodTitleNote(ItemTarget itemTarget)
		{
			string itemGroup = itemTarget.ItemGroup;
			int periodType = Convert.ToInt32(itemTarget.PeriodType);
			XmlDocument doc = new XmlDocument();
			// Returns a single Title of Type "Period", with the period type as an integer string
			// in Value and the item group in Group.
			doc.LoadXml("<Title Type='' Value='' Group=''/>");
			doc.DocumentElement.Attributes["Type"].Value = "Period";
			doc.DocumentElement.Attributes["Value"].Value = periodType.ToString();
			doc.DocumentElement.Attributes["Group"].Value = itemGroup;
			return doc.OuterXml;
		}

		public ArrayList GetItemTargetTitleNote(ItemTargetCollection itemTargets)
		{
			ArrayList titleNotes = new ArrayList();
			// The template is reused: per target, the group name and the two Codes are
			// overwritten, and ReadOnly stays '1'.
			string template = "<ItemGroup Name=''><Item Code='' ReadOnly='1'/><Target Code=''/></ItemGroup>";
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(template);
			foreach (ItemTarget itemTarget in itemTargets)
			{
				doc.DocumentElement.Attributes["Name"].Value = itemTarget.ItemGroup;
				doc.DocumentElement.SelectSingleNode("Item/@Code").Value = itemTarget.ItemCode;
				doc.DocumentElement.SelectSingleNode("Target/@Code").Value = itemTarget.TargetCode;
				titleNotes.Add(doc.OuterXml);
			}
			return titleNotes;
		}
	}
}
