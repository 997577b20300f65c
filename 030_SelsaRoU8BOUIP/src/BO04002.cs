/*
 * Finds the parent BOMs that use a given part and renders them as head, substitute, detail and
 * tree XML. SetConditionValue resolves the part from the inventory code and free items held on the
 * object, then calls LoadData with the bare part id. LoadData fills the shared m_bomDS with "Bom"
 * and "Compsub" tables. GetHeadXML, GetComponentSubXML and _GetNextLevelInfo read that set, so a
 * successful load must come first.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using System.Text;
using System;
using System.Data;

namespace SelsaRo.U8.BO.UIP
{
	/// <summary>
	/// 以产品为对象的 BOM 展开，类型为尾阶
	/// </summary>
	public class BO04002 : BO04000, IBO02000
	{
		#region BO方法定义

		/// <summary>
		/// 设置存货编码和存货自由项的值。（传存货编码和存货自由项，返回零部件版本和存货信息）
		/// </summary>
		/// <param name="value">传入格式为：存货编码&自由项1|自由项2|自由项3|...|自由项10</param>
		/// <returns>返回格式为零部件ID&存货编码 + " " + 存货名称&存货代号（规格型号）（头尾数据之间的&）</returns>
		public override String SetConditionValue(string value)
		{
			PartRefItem item = PartRef.Instance.GetPartRefItem(m_invCode, m_invFreeItems);
			// An invalid part clears m_bomDS and answers "-1&" with no item text.
			if (PartRef.Instance.IsInvalidRefItem(item))
			{
				m_bomDS = null;
				return "-1&";
			}
			m_partId = item.PartId;
			InventoryRefItem inv = item.Inventory;
			string sInvInfo = inv.InvCode + " " + inv.InvName + "&" + (inv.IsPropertyNull("InvStd") ? string.Empty : inv.InvStd);

			// The reply is "partId&code name&spec" when parent data loads, and "-1&" plus the same
			// item text otherwise.
			if (this.LoadData(m_partId.ToString()))
				return m_partId.ToString() + "&" + sInvInfo;
			else
				return "-1&" + sInvInfo;
		}
		#endregion

		public override bool LoadData(string value)
		{
			// value is a bare part id, not the pipe-delimited form BO04001 uses; an id below 1
			// clears m_bomDS and returns false.
			m_partId = DataConvertor.ToInt32(value);
			if (m_partId < 1)
			{
				m_bomDS = null;
			}
			else
			{
				try
				{
					// The lookup is keyed on the part as a component, with effective date, plan
					// flag and status as further inputs.
					m_bomDS = BOMExecutor.BFBom_BO02002ParentByComponentId(m_partId, m_versionEffDate, m_planFlag, m_status, this);
				}
				catch (UFArgumentException ex)
				{
					// An argument error from the lookup is rethrown as UFRunTimeException, with
					// the original kept as the inner exception.
					throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFBom_BO02002ParentByComponentId!", ex);
				}
			}
			return !(null == m_bomDS);
		}
		/// <summary>
		/// 获取该产品的基本信息XML
		/// </summary>
		/// <returns>该产品的基本信息XML</returns>
		public override string GetHeadXML()
		{
			PartRefItem partRefItem = PartRef.Instance[this.m_partId];
			InventoryRefItem inventory = partRefItem.Inventory;
			XmlDataCreator dataCreator = new XmlDataCreator();
			// An invalid part still yields head XML, built from a creator that holds no data rows.
			if (PartRef.Instance.IsValidRefItem(partRefItem))
			{
				dataCreator.NewDataRow();
				this._AppendPartProperty(dataCreator, partRefItem);
				dataCreator.AddData("editprop", string.Empty);
				dataCreator.EndDataRow();
			}
			return this._GetVoucherXML("BO02002Head", dataCreator.PushData());
		}

		/// <summary>
		/// 获取子件替代件的XML
		/// </summary>
		/// <param name="row">行号</param>
		/// <param name="orderby">排序字段</param>
		/// <returns>子件替代件的XML</returns>
		public override string GetComponentSubXML(int row, string orderby)
		{
			// row is 1-based into the "Bom" table; the substitutes come from the "Compsub" table
			// of the same loaded set, with no further lookup.
			DataRow bomRow = this.m_bomDS.Tables["Bom"].Rows[row - 1];

			StringBuilder bomInfoXml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ufinterface>");
			//展开替代件
			int tempBomId = (int)bomRow["BomId"];
			// The filter keeps only substitutes of the selected BOM, ordered by the caller's
			// orderby list.
			string filter = " BomId = " + tempBomId.ToString();
			DataView dataView = new DataView(this.m_bomDS.Tables["Compsub"],
			   filter, orderby, DataViewRowState.CurrentRows);

			XmlDataCreator creator = new XmlDataCreator();

			foreach (DataRowView iterator in dataView)
			{
				creator.NewDataRow();
				// bomRow is reused for each substitute row, so the selected Bom row is no longer
				// held once the loop starts.
				bomRow = iterator.Row;
				this._AppendPartProperty(creator, bomRow);
				//替代序号
				creator.AddData("Sequence", bomRow["Sequence"]);
				//替代系数
				creator.AddData("Factor", (bomRow.IsNull("Factor")) ? string.Empty : decimal.Round((decimal)bomRow["Factor"], 3).ToString());
				//生效日期
				creator.AddData("EffBegDate", bomRow.IsNull("EffBegDate") ? string.Empty : ((DateTime)bomRow["EffBegDate"]).ToShortDateString());
				//失效日期
				creator.AddData("EffEndDate", bomRow.IsNull("EffEndDate") ? string.Empty : ((DateTime)bomRow["EffEndDate"]).ToShortDateString());
				//替代类型
				creator.AddData("ReplaceFlag", e2d.TransStringValue2Display(EnumDisplayType.Enum_BoolType, bomRow["ReplaceFlag"].ToString()));
				//替代件自定义项
				for (int i = 22; i <= 37; i++)
				{
					// Copies columns Define22 to Define37, sixteen in all, under the keys
					// Define_22 to Define_37.
					creator.AddData("Define_" + i, bomRow["Define" + i]);
				}
				creator.EndDataRow();
			}
			bomInfoXml.Append(creator.PushData());
			bomInfoXml.Append("</ufinterface>");
			return bomInfoXml.ToString();
		}

		#region 私有、保护方法定义
		/// <summary>
		/// 取得下级物料清单的信息
		/// </summary>
		protected override void _GetNextLevelInfo()
		{
			// Builds detail rows and tree rows in parallel, one pair per "Bom" row, with OrgRowNo
			// keeping the 1-based position.
			XmlDataCreator dataXml = new XmlDataCreator();
			StringBuilder treeXml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ufinterface>");
			if (null != this.m_bomDS)
			{
				int rowCount = this.m_bomDS.Tables["Bom"].Rows.Count;
				for (int i = 1; i <= rowCount; i++)
				{
					DataRow item = this.m_bomDS.Tables["Bom"].Rows[i - 1];
					dataXml.NewDataRow();
					treeXml.Append("<Row ");
					dataXml.AddData("OrgRowNo", i);

					treeXml.Append("Label=\"" + _ReplaceXMLInvalidChar(item["InvCode"]));
					treeXml.Append(" " + _ReplaceXMLInvalidChar(item["InvName"]) + "\" ");
					treeXml.Append("ToolTip=\"" + _ReplaceXMLInvalidChar(item["InvName"]) + " ");
					this._AppendPartProperty(dataXml, item, "D");
					treeXml.Append("\" ");

					// Data holds "PartId|Version", or "PartId|IdentCode" when the version is null,
					// or "PartId|" when both are null; for example, part 57 with version 10 gives
					// Data="57|10".
					treeXml.Append("Data=\"" + item["PartId"].ToString() + Convert.ToString('|'));

					if (item.IsNull("Version"))
					{
						if (!item.IsNull("IdentCode"))
						{
							treeXml.Append(_ReplaceXMLInvalidChar(item["IdentCode"]) + "\" ");
						}
						else
						{
							treeXml.Append("\" ");
						}
					}
					else
					{
						treeXml.Append(item["Version"].ToString() + "\" ");
					}
					dataXml.AddData("Version", item.IsNull("Version") ? string.Empty : item["Version"].ToString());
					dataXml.AddData("VersionDesc", item.IsNull("VersionDesc") ? string.Empty : item["VersionDesc"].ToString());
					dataXml.AddData("VersionEffDate", item.IsNull("VersionEffDate") ? string.Empty : Convert.ToDateTime(item["VersionEffDate"].ToString()).ToShortDateString());
					// Status is shown as the display text of its EnumRoutingState value, and a
					// null status becomes an empty string.
					dataXml.AddData("Status", item.IsNull("Status") ? string.Empty : e2d.TransValue2Display(EnumDisplayType.EnumRoutingState, (EnumRoutingState)Convert.ToInt16(item["Status"])));
					dataXml.AddData("ParentScrap", item["ParentScrap"]);
					dataXml.AddData("PartId", item["PartId"]);

					this._AppendBomComponentProperty(dataXml, item);

					dataXml.AddData("NextLevelCount", item["NextLevelCount"]);
					treeXml.Append(" NextLevelCount=\"" + item["NextLevelCount"].ToString() + "\" ");

					dataXml.AddData("editprop", string.Empty);
					dataXml.EndDataRow();

					treeXml.Append(" editprop=\"\"/>");
				}

			}
			treeXml.Append("</ufinterface>");

			// Results are stored in fields, not returned; a null m_bomDS gives an empty detail and
			// a tree envelope with no rows.
			this.m_detailXML = this._GetVoucherXML("BO02002Detail", dataXml.PushData());
			this.m_treeXML = treeXml.ToString();

		}
		#endregion


	}

}
