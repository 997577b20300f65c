/*
 * Clears group-sourced or custom-sourced setup data within one transaction. Each public entry
 * point passes a source to DeleteFormsBySource. That method deletes every matching form through
 * the rules class for its form type. For the group source only, it also converts group versions,
 * genres, item types, items, targets and hypotheses into custom ones. All the rules and access
 * objects share this.Transaction, so the whole clear commits or rolls back together.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access; 


namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// BgSystemClearRules 清理系统相关的数据。
	/// </summary>
	public class BgSystemClearRules:RulesBase
	{

		public BgSystemClearRules(LoginData objLogin,TransactionWrapper tran):base(objLogin,tran)
		{ 
		}

        /// <summary>
        /// Picks the rules class that can delete a form of the given type. The three link types
        /// share FormRules, BFW and BFT share AnalysisFormRules, and Query uses QueryformRules; any
        /// other type yields null.
        /// </summary>
        private FormCommonRules CreateFormCommonRules(BGEnum.FormType type)
        {
            FormCommonRules rules = null;
            
            switch (type)
            {
                case BGEnum.FormType.PeriodLink:
                case BGEnum.FormType.HistoryLink:
                case BGEnum.FormType.RealtimeLink:
                    rules = new FormRules(this.GetLoginData(), this.Transaction);
                    break;
                case BGEnum.FormType.BFW:
                case BGEnum.FormType.BFT:
                    rules = new AnalysisFormRules(this.GetLoginData(), this.Transaction);
                    break;
                case BGEnum.FormType.Query:
                    rules = new QueryformRules(this.GetLoginData(), this.Transaction);
                    break;
            }
            return rules;
        }
        private void DeleteFormsBySource(BGEnum.SourceEnum source)
        {
            // Open and Begin must come before the work, and Close runs in finally even after a
            // rollback, so the transaction is released on every path.
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                FormAccess formAccess = new FormAccess(GetLoginData(), this.Transaction);
                FormCollection forms = formAccess.GetForms();
                foreach (Form form in forms)
                {
                    // Forms whose code is blank or only whitespace are skipped.
                    if (form.Source == source && !form.Code.Trim().Equals(string.Empty))
                    {
                        FormCommonRules rules = CreateFormCommonRules(form.Type);
                        rules.Delete(form.Code);
                    }
                }

                // Group setup objects are turned into custom ones rather than deleted.
                if (source == BGEnum.SourceEnum.Group)
                {
                    VersionAccess versionAccess = new VersionAccess(this.GetLoginData(), this.Transaction);
                    versionAccess.ConvertGroupVersionsToCustom();

                    GenreAccess genreAccess = new GenreAccess(this.GetLoginData(), this.Transaction);
                    genreAccess.ConvertGroupGenresToCustom();

                    ItemTypeAccess itemTypeAccess = new ItemTypeAccess(this.GetLoginData(), this.Transaction);
                    itemTypeAccess.ConvertGroupItemTypesToCustom();

                    ItemAccess itemAccess = new ItemAccess(this.GetLoginData(), this.Transaction);
                    itemAccess.ConvertGroupItemsToCustom();

                    TargetAccess targetAccess = new TargetAccess(this.GetLoginData(), this.Transaction);
                    targetAccess.ConvertGroupTargetsToCustom();

                    HypothesisAccess hypothesisAccess = new HypothesisAccess(this.GetLoginData(), this.Transaction);
                    hypothesisAccess.ConvertGroupHypothesisesToCustom();
                }

                this.Transaction.Commit();
            }
            catch (Exception ex)
            {
                // Any failure undoes the deletions and conversions already made, and the exception
                // is then rethrown to the caller.
                this.Transaction.RollBack();
                throw ex;
            }
            finally
            {
                this.Transaction.Close();
            }
        }

        public void ClearGroupSystem()
        {
            DeleteFormsBySource(BGEnum.SourceEnum.Group);
        }

        public void ClearCustomSystem()
        {
            DeleteFormsBySource(BGEnum.SourceEnum.Custom);
        }
	}
}
