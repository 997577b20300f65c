/*
 * Target column axis using the base row matching; its cell notes are TargetColumn elements whose
 * Code attribute is set per detail.
 */
namespace SELSARO.U8.Budget.Rules.FormStyle
{
	public class TargetColumnStructure:SELSARO.U8.Budget.Rules.FormStyle.Structure
	{
		public TargetColumnStructure()
		{
		}
		
		protected override void SetNoteTemplateDoc() 
		{
			this.docDetailNote.LoadXml("<TargetColumn/>");
			this.docDetailNote.DocumentElement.SetAttribute("Code","");
		}

		protected override void SetNoteAttributeValue(string detailCode) 
		{
			this.docDetailNote.DocumentElement.Attributes["Code"].Value = detailCode;
		}
	}
}
