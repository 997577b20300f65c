// The form tree user control's contract (class of SELSARO.U8.Budget.Web.Common, missing from the repo;
// written from the control that implements it, part 041's form tree): the forms of a tree of genres, by
// form type, authorization or organ, and the forms shown and selected.
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Web.Common
{
	public abstract class FormTree : UserControlBase
	{
		public abstract FormCollection ShowedForms { get; }

		public abstract FormCollection SelectedForms { get; set; }

		public abstract bool IsPictureNeeded { get; set; }

		public abstract bool IsShowBorder { get; set; }

		public abstract void ShowForms(bool bAuthNeeded, bool bCheckBoxNeeded, params BGEnum.FormType[] formTypes);

		public abstract void ShowForms(bool bAuthNeeded, bool bCheckBoxNeeded, string organCode, params BGEnum.FormType[] formTypes);

		public abstract void ShowFormsNotContainList(bool bAuthNeeded, bool bCheckBoxNeeded, params BGEnum.FormType[] formTypes);

		public abstract void ShowFormsForAuths(bool bAuthNeeded, bool bCheckBoxNeeded, params BGEnum.FormType[] formTypes);
	}
}
