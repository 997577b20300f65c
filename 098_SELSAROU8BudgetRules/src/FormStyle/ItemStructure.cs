/*
 * Item dimension of the sheet: its details are the group's items, each linked to the targets it
 * carries, and its detail notes take the form <Item Code="..."/>.
 */
using System.Data;
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
	/// <summary>
	/// 项目结构。
	/// </summary>
	/// <remarks>
	/// AddSumDetail使合计行知道它所对应的行数，从而才能正确地计算合计结果
	/// </remarks>
	internal class ItemStructure : Structure
	{
		private TargetStructure targetStructure;

		public ItemStructure()
		{
		}

		public TargetStructure TargetStructureIntance
		{
			set{ targetStructure = value; }
			get{ return targetStructure; }
		}

		/// <summary>
		/// When the combination row has a Target column, the matching rows are the items linked to
		/// that target instead of the base lookup; the target code must already exist in the target
		/// structure.
		/// </summary>
		protected override ArrayList GetMatchRows( DataRow dr )
		{
			if ( dr.Table.Columns.Contains( "Target" ) )
			{
				string targetCode = dr[ "Target" ].ToString();
				TargetStructure targetStructure = (TargetStructure)Container[ ItemGroup.TargetID ];
				TargetDetail targetDetail = (TargetDetail)targetStructure.Details[targetCode];
				DataTable dt = targetDetail.ItemDetails.ToDataTable( ItemGroup.ItemID );
				ArrayList list = new ArrayList();
				foreach ( DataRow row in dt.Rows )
				{
					list.Add( row );
				}
				return list;
			}
			else
			{
				return base.GetMatchRows( dr );
			}
		}


		protected override void SetNoteTemplateDoc()
		{
			docDetailNote.LoadXml( "<Item/>" );
			docDetailNote.DocumentElement.SetAttribute( "Code", "" );
		}

		protected override void SetNoteAttributeValue( string detailCode )
		{
			docDetailNote.DocumentElement.Attributes[ "Code" ].Value = detailCode;
		}

		/// <summary>
		/// TargetStructureIntance must be set before this is called. The sum detail is linked to
		/// every target but is added to a target's item list only when that target has more than
		/// one item.
		/// </summary>
		public override void AddSumDetail(string sumText)
		{
			ItemDetail detail = new ItemDetail();
			detail.Code = ConstData.SumCode;
			detail.Name = sumText;
			foreach (TargetDetail d in targetStructure.Details)
			{
				detail.TargetDetails.Add(d);
				if (d.ItemDetails.Count > 1)
				{
					d.ItemDetails.Add(detail);
				}
			}
			this.Details.Add(detail);
		}
	}
}
