/*
 * Expands the bill of materials of one part and renders the result as XML for the UI.
 * SetConditionValue resolves the part from the inventory code and free items held on the object,
 * loads its BOM through _LoadData and returns a pipe-delimited condition string plus item text.
 * LoadData parses that same layout when a tree node is expanded. GetHeadXML, GetComponentSubXML
 * and _GetNextLevelInfo all read the shared m_bomDS, so a load must run first. Purchased-only
 * parts (not Mom, not Sub, but Pur) get no BOM while purchase expansion is 0.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.BAS.BE;
using System.Text;
using System;
using System.Data;

namespace SelsaRo.U8.BO.UIP
{
	/// <summary>
	/// 以产品为基础的 BOM 展开，类型为尾阶。
	/// </summary>
	public class BO04001 : BO04000, IBO02000
	{
		/// <summary>
		/// 查询类型 0表示全面查询 1表示一层查询，默认为 1
		/// </summary>
		protected Int32 m_queryType = 1;
		/// <summary>
		/// 是否展开外购件
		/// </summary>
		protected Int32 m_purExpand;

		#region BO属性定义
		/// <summary>
		/// 查询类型
		/// </summary>
		public String QueryType
		{
			get { return m_queryType.ToString(); }

			set
			{
				// An empty string restores the default of 1 (one-level query); any other text goes
				// through DataConvertor.ToInt32.
				if (value.Length == 0)
				{
					m_queryType = 1;
				}
				else
				{
					m_queryType = DataConvertor.ToInt32(value);
				}
			}

		}

		/// <summary>
		/// 是否展开外购件
		/// </summary>
		public String PurExpand
		{
			get { return m_purExpand.ToString(); }

			set
			{
				// Empty input means 0, which keeps purchased-only parts unexpanded in
				// SetConditionValue.
				if (value.Length == 0)
				{
					m_purExpand = 0;
				}
				else
				{
					m_purExpand = DataConvertor.ToInt32(value);
				}

			}
		}
		#endregion

		/// <summary>
		/// 设置存货编码和存货自由项的值（传存货编码和存货自由项，返回零部件版本和存货信息）
		/// </summary>
		/// <param name="value">传入格式为：存货编码&自由项1|自由项2|自由项3|...|自由项10</param>
		/// <returns>返回格式为零部件ID|数量（头行数据之间的|）&存货编码 + " " + 存货名称&存货代号（规格型号）（头尾数据之间的&）</returns>
		public override String SetConditionValue(string value)
		{
			// The part comes from m_invCode and m_invFreeItems held on the object; the value
			// argument is not parsed here.
			PartRefItem item = PartRef.Instance.GetPartRefItem(m_invCode, m_invFreeItems);
			if (PartRef.Instance.IsValidRefItem(item))
			{
				m_partId = item.PartId;
			}
			else
			{
				// Clearing the id and data set makes GetHeadXML and _GetNextLevelInfo produce
				// empty output, and the reply "-1&" signals that no part was found.
				this.m_bomId = -1;
				this.m_bomDS = null;
				return "-1&";
			}
			InventoryRefItem inv = item.Inventory;
			string sInvInfo = inv.InvCode + " " + inv.InvName + "&" + (inv.IsPropertyNull("InvStd") ? string.Empty : inv.InvStd);
			// Follows the partId|version|qty|byProductFlag|flag layout that LoadData splits; for
			// example, part 12, version 1 and quantity 1 give "12|1|1|False" before the last flag
			// is added.
			string cond = Convert.ToString(this.m_partId + "|" + this.m_version + "|" + this.m_parentUseQty + "|") + "False";
			// The fifth field is 1 for a purchased-only part and 0 otherwise; LoadData skips the
			// BOM lookup when that field is 0 and the part is purchased-only.
			if (!inv.InvAttr.IsMom && !inv.InvAttr.IsSub && inv.InvAttr.IsPur)
			{
				cond = cond + '|' + "1";
			}
			else
			{
				cond = cond + '|' + "0";
			}
			// With purchase expansion off, a purchased-only part gets no BOM, but the reply keeps
			// the item text after "-1&" so the caller can still show the item.
			if (this.m_purExpand == 0 && !inv.InvAttr.IsMom && !inv.InvAttr.IsSub && inv.InvAttr.IsPur)
			{
				this.m_bomId = -1;
				this.m_bomDS = null;
				return "-1&" + sInvInfo;
			}
			// _LoadData fills m_bomDS; the reply is the same whether or not a BOM is found.
			if (!this._LoadData())
			{
				return cond + "&" + sInvInfo;
			}
			return cond + "&" + sInvInfo;
		}

		public override bool LoadData(string value)
		{
			// Field 0 is the part id, field 1 the version marker, field 2 the parent quantity and
			// field 4 the expansion flag, so at least five fields are expected once the part id is
			// valid.
			string[] args = value.Split('|');
			m_partId = DataConvertor.ToInt32(args[0]);
			// A part id below 1 returns false before any lookup and leaves m_bomDS as it was.
			if (m_partId < 1)
			{
				return false;
			}
			// One-level queries (type 1) use a parent quantity of 1; full queries pass the
			// quantity from the third field on to the BOM query.
			if (DataConvertor.ToInt16(this.m_queryType) == 1)
			{
				this.m_parentUseQty = 1M;
			}
			else
			{
				this.m_parentUseQty = DataConvertor.ToDecimal(args[2]);
			}
			PartRefItem item = PartRef.Instance[this.m_partId];
			if ((Convert.ToInt16(args[4]) == 0) && (!item.Inventory.InvAttr.IsMom && !item.Inventory.InvAttr.IsSub) && item.Inventory.InvAttr.IsPur)
			{
				this.m_bomId = -1;
			}
			else if (DataConvertor.ToDecimal(args[1]) != -1M)
			{
				// A second field other than -1 selects lookup by m_version; child rows built by
				// _GetNextLevelInfo always carry -1, so they resolve by m_versionEffDate instead.
				this.m_bomId = BOMExecutor.BFStandardBom_GetIdByParentVersionStatus(this.m_partId, this.m_version, this.m_status, this);
			}
			else
			{
				this.m_bomId = BOMExecutor.BFStandardBom_GetIdByParentDateStatus(this.m_partId, this.m_versionEffDate, this.m_status, this);
			}
			// A BOM id below 1 means no BOM, so m_bomDS stays null and the method returns false.
			if (this.m_bomId < 1)
			{
				this.m_bomDS = null;
			}
			else
			{
				this.m_bomDS = BOMExecutor.BFBom_BO02001ByBomId(this.m_bomId, this.m_partId, this.m_versionEffDate, this.m_queryType, this.m_planFlag, this.m_parentUseQty, this.m_status, this);
			}
			return (null != this.m_bomDS);
		}

		/// <summary>
		/// 获取该产品的基本信息XML
		/// </summary>
		/// <returns>该产品的基本信息XML</returns>
		public override string GetHeadXML()
		{
			PartRefItem item = PartRef.Instance[m_partId];
			if ((m_bomDS == null) || PartRef.Instance.IsInvalidRefItem(item))
			{
				return string.Empty;
			}
			// Resets the parent quantity to 1 before the head row is built, which also affects
			// later loads that read m_parentUseQty.
			this.m_parentUseQty = 1M;
			XmlDataCreator creator = new XmlDataCreator();
			creator.NewDataRow();
			this._AppendPartProperty(creator, item);
			if (this.m_bomDS != null)
			{
				// The header's BOM fields come from the first row of the "Parent" table.
				this._AppendBomParentProperty(creator, this.m_bomDS.Tables["Parent"].Rows[0]);
			}
			else
			{
				this._AppendBomParentProperty(creator, null);
			}
			creator.AddData("editprop", string.Empty);
			creator.EndDataRow();
			return this._GetVoucherXML("BO02001Head", creator.PushData());
		}

		/// <summary>
		/// 获取子件替代件的XML
		/// </summary>
		/// <param name="row">行号</param>
		/// <param name="orderby">排序字段</param>
		/// <returns>子件替代件的XML</returns>
		public override string GetComponentSubXML(int row, string orderby)
		{
			StringBuilder bomInfoXml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ufinterface>");
			if (m_bomDS != null)
			{
				// row is 1-based, so row 1 reads the first Component row.
				int componentId = (int)this.m_bomDS.Tables["Component"].Rows[row - 1]["ComponentId"];
				//展开替代件
				DataSet bomCompSubDS = BOMExecutor.BFBom_GetComponentSubstitutesByComponenetId(componentId, this);
				// If no data set is loaded or no substitutes come back, the result is the bare
				// envelope with an empty ufinterface element.
				if (bomCompSubDS != null)
				{
					int tempBomId = (int)this.m_bomDS.Tables["Component"].Rows[row - 1]["BomId"];
					// Keeps only the substitutes that belong to the selected component's BOM,
					// sorted by the caller's orderby list.
					string filter = " BomId = " + tempBomId.ToString();
					DataView dataView = new DataView(bomCompSubDS.Tables["Compsub"], filter, orderby, DataViewRowState.CurrentRows);

					DataRow row1 = null;
					XmlDataCreator creator = new XmlDataCreator();
					foreach (DataRowView iterator in dataView)
					{
						row1 = iterator.Row;
						creator.NewDataRow();
						// Factor is rounded to three places (1.23456 becomes 1.235), and a null
						// factor or null date becomes an empty string.
						this._AppendPartProperty(creator, row1);
						//替代序号
						creator.AddData("Sequence", row1["Sequence"]);
						//替代系数
						creator.AddData("Factor", (row1.IsNull("Factor")) ? string.Empty : decimal.Round((decimal)row1["Factor"], 3).ToString());
						//生效日期
						creator.AddData("EffBegDate", row1.IsNull("EffBegDate") ? string.Empty : ((DateTime)row1["EffBegDate"]).ToShortDateString());
						//失效日期
						creator.AddData("EffEndDate", row1.IsNull("EffEndDate") ? string.Empty : ((DateTime)row1["EffEndDate"]).ToShortDateString());
						//替代类型
						creator.AddData("ReplaceFlag", e2d.TransStringValue2Display(EnumDisplayType.Enum_BoolType, row1["ReplaceFlag"].ToString()));
						//替代件自定义项
						for (int i = 22; i <= 37; i++)
						{
							// Copies columns Define22 to Define37, sixteen in all, under the keys
							// Define_22 to Define_37.
							creator.AddData("Define_" + i, row1["Define" + i]);
						}
						creator.EndDataRow();
					}
					bomInfoXml.Append(creator.PushData());
				}
			}
			bomInfoXml.Append("</ufinterface>");
			return bomInfoXml.ToString();
		}

		protected override void _GetNextLevelInfo()
		{
			// Builds two outputs in step: dataXml collects detail rows for the BO02001Detail
			// schema, and treeXml gets one Row element per component for the tree.
			XmlDataCreator dataXml = new XmlDataCreator();
			StringBuilder treeXml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ufinterface>");
			if (null != this.m_bomDS)
			{
				int rowCount = m_bomDS.Tables["Component"].Rows.Count;

				for (int i = 1; i <= rowCount; i++)
				{
					DataRow item;
					item = m_bomDS.Tables["Component"].Rows[i - 1];
					dataXml.NewDataRow();
					treeXml.Append("<Row ");
					dataXml.AddData("OrgRowNo", i.ToString());

					dataXml.AddData("ComponentId", item["ComponentId"]);

					treeXml.Append("Label=\"" + _ReplaceXMLInvalidChar(item["InvCode"]));
					treeXml.Append(" " + _ReplaceXMLInvalidChar(item["InvName"]) + "\" ");
					treeXml.Append("ToolTip=\"" + _ReplaceXMLInvalidChar(item["InvName"]) + " ");
					// Writes only to dataXml, so it does not interrupt the ToolTip text being
					// assembled in treeXml.
					this._AppendPartProperty(dataXml, item, "D");
					treeXml.Append("\" ");
					// Data carries componentId|-1|qty|byProductFlag|purExpand, e.g. "57|-1|2|False|0",
					// the order LoadData reads. The tree node parses this value for the next expansion.
					treeXml.Append("Data=\"" + item["ComponentId"].ToString());
					this._AppendBomComponentProperty(dataXml, item);
					treeXml.Append(Convert.ToString('|') + "-1");
					// Without an auxiliary unit the quantity is Qty rounded to m_scale places
					// (2.34567 with scale 2 gives 2.35); otherwise AQty is used as stored.
					if (item.IsNull("AuxUnitName"))
					{
						treeXml.Append(Convert.ToString('|') + decimal.Round((decimal)item["Qty"], this.m_scale));
					}
					else
					{
						treeXml.Append(Convert.ToString('|') + (item["AQty"].ToString()));
					}
					treeXml.Append(Convert.ToString('|') + (bool)item["ByProductFlag"]);
					// Passing m_purExpand down means LoadData on a child node applies the same
					// purchased-part rule.
					treeXml.Append(Convert.ToString('|') + this.m_purExpand.ToString() + "\"");
					dataXml.AddData("NextLevelCount", item["NextLevelCount"]);
					treeXml.Append(" NextLevelCount=\"" + item["NextLevelCount"].ToString() + "\" ");

					dataXml.AddData("editprop", string.Empty);
					dataXml.EndDataRow();
					treeXml.Append(" editprop=\"\"/>");
				}

			}
			treeXml.Append("</ufinterface>");

			// Results are stored in fields, not returned; a null m_bomDS yields an empty detail
			// and a tree envelope with no rows.
			this.m_detailXML = this._GetVoucherXML("BO02001Detail", dataXml.PushData());
			this.m_treeXML = treeXml.ToString();
		}

		/// <summary>
		/// Gets the BOM info.
		/// </summary>
		protected bool _LoadData()
		{
			// Performs the same lookup as LoadData but reads fields instead of a string: m_version
			// -1 means resolve by effective date, and m_parentUseQty is passed as it stands.
			if (m_version != -1)
			{
				m_bomId = BOMExecutor.BFStandardBom_GetIdByParentVersionStatus(m_partId, m_version, m_status, this);
			}
			else
			{
				m_bomId = BOMExecutor.BFStandardBom_GetIdByParentDateStatus(m_partId, m_versionEffDate, m_status, this);
			}
			if (m_bomId < 1)
			{
				m_bomDS = null;
			}
			else
			{
				m_bomDS = BOMExecutor.BFBom_BO02001ByBomId(m_bomId, m_partId, m_versionEffDate, m_queryType, m_planFlag, m_parentUseQty, m_status, this);
			}
			return (null != m_bomDS);
		}
	}
}
