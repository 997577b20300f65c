/*
 * Loads the navigation list for a version through NavigationRules and converts it with
 * MakingServiceFacade.TurnToCell, using a fixed column export order set just before the
 * conversion. The result, or the error text, is returned as a string.
 */
namespace SELSARO.U8.Budget.Facade
{
    using System;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.Rules;
    using SELSARO.U8.Budget.SystemFramework;

    public class NavigationFacade : FacadeBase
    {
        public NavigationFacade(LoginData objLogin) : base(objLogin)
        {
        }

        public string GetNavigationList(string versionCode)
        {
            try
            {
                using (NavigationRules nav = new NavigationRules(this.GetLoginData()))
                {
                    MakingServiceFacade msf = new MakingServiceFacade(GetLoginData());
                    msf.ExportOrder = new int[] { 11, 3, 4, 0, 1, 9, 5, 6, 7, 10 };
                    return msf.TurnToCell(nav.GetNavigationList(versionCode));
                }
            }
            catch (AppException e)
            {
                // AppException messages get the "Err:" prefix, while other exceptions return their
                // bare Message.
                return ("Err:" + e.Message);
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
