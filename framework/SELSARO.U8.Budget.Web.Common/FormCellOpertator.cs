// Writes the forms a form reference offers into a Cell grid (class of SELSARO.U8.Budget.Web.Budget, missing
// from the repo; written from its caller, the reference control): a hidden key column, the code, the name
// and the genre of each form (summary styles carry the SynForm form type as their genre).
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Web.Budget
{
	public class FormCellOpertator : CellOperator
	{
		private readonly ArrayList mForms;

		public FormCellOpertator(ArrayList forms)
		{
			mForms = forms;
		}

		protected override void DO(CELL50LibU.CellClass cell)
		{
			cell.SetCols(4, 0);
			cell.SetRows(mForms.Count + 1, 0);
			cell.S(1, 0, 0, "编码");
			cell.S(2, 0, 0, "名称");
			cell.S(3, 0, 0, "类型");
			for (int i = 0; i < mForms.Count; i++)
			{
				Form form = (Form)mForms[i];
				cell.S(0, i + 1, 0, form.Code);
				cell.S(1, i + 1, 0, form.Code);
				cell.S(2, i + 1, 0, form.Name);
				cell.S(3, i + 1, 0, form.GenreCode);
			}
			cell.SetColHidden(0, 0);
		}
	}
}
