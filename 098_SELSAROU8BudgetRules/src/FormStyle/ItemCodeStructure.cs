/*
 * Supplies the item-code axis of a form style: given a row from another axis, it returns the
 * item-code rows that belong under it. A row with an Item column yields one ItemCode row built
 * from that item's detail. A row with a Target column yields every item code listed under that
 * target's detail. Any other row falls back to the base matching. Each detail's cell note is an
 * ItemCode element whose Code attribute is rewritten per detail.
 */
using System;
using System.Collections;
using System.Data;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
	/// <summary>
	/// 作用目的,用于触发该节点,从而执行指标节点的行为添加过程.
	/// </summary>
	internal class ItemCodeStructure:Structure
	{
		private TargetStructure targetStructure = null;

		/// 设置外部内存中的目标结构体
		public TargetStructure TargetStructureIntance
		{
			get
			{
				return targetStructure;
			}//End Get
			set
			{
				targetStructure = value;
			}//End Set
		}

		public ItemCodeStructure()
		{
			
		}
		protected override System.Collections.ArrayList GetMatchRows(System.Data.DataRow dr) 
		{
			if (dr.Table.Columns.Contains("Item")) 
			{
				string itemCode = dr["Item"].ToString();
				// The item is found by its code in the container's Item axis; the one-row table
				// only gives the returned row an ItemCode column, like the rows of the Target
				// branch.
				ItemDetail item = (ItemDetail) this.Container["Item"].Details[itemCode];
				DataTable dt = new DataTable();
				dt.Columns.Add("ItemCode",typeof(System.String));
				DataRow newdr = dt.NewRow();
				newdr["ItemCode"] = item.Code;
				dt.Rows.Add(newdr);
				ArrayList arr = new ArrayList();
				arr.Add(newdr);
				return arr;
			}
			else if (dr.Table.Columns.Contains("Target"))
			{
				string targetCode = dr["Target"].ToString();
				TargetStructure target = (TargetStructure) this.Container["Target"];
				TargetDetail targetDetail = (TargetDetail)target.Details[targetCode];
				// The rows come from the item list of the target detail, built with the same
				// ItemCode name the Item branch uses.
				DataTable dt = targetDetail.ItemDetails.ToDataTable("ItemCode");
				ArrayList arr = new ArrayList();
				foreach (DataRow dr1 in dt.Rows) 
				{
					arr.Add(dr1);
				}
			
				return arr;
			}
			else
			{
				return base.GetMatchRows(dr);
			}
		}

		protected override void SetNoteTemplateDoc() 
		{
			// The template starts with an empty Code attribute; SetNoteAttributeValue only
			// overwrites that attribute, so it needs this template loaded first.
			this.docDetailNote.LoadXml("<ItemCode/>");
			this.docDetailNote.DocumentElement.SetAttribute("Code","");
		}

		/// 设置Note中属性值
		/// 由ItemCodeStructure负责业务
		protected override void SetNoteAttributeValue(string detailCode) 
		{
			this.docDetailNote.DocumentElement.Attributes["Code"].Value = detailCode;
		}
	}
}
