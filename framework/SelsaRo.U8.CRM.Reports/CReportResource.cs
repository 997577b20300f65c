namespace SelsaRo.U8.CRM.Reports
{
    /// <summary>The texts of reports (titles, captions) from the resource service.</summary>
    public class CReportResource
    {
        private CReportResource()
        {
        }

        public static string GetResource(string key)
        {
            return SelsaRo.U8.CRM.Common.ResourceBroker.GetResource(key, null, "");
        }
    }
}
