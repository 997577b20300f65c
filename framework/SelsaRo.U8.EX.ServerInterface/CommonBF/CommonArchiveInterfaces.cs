using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.InvokeService;

namespace SelsaRo.U8.EX.ServerInterface.CommonBF
{
    /// <summary>An archive (customer, inventory, ...) by its code.</summary>
    public partial interface ICommonArchiveBF : IContextContainer
    {
        UFDataSet GetArchive(string code);
    }

    /// <summary>The customer archive; GetArchive2 gives it for a tree view.</summary>
    public partial interface ICustomerBF : IContextContainer
    {
        object GetArchive2(string code);
    }

    /// <summary>The rows of an enum table in a language (0 simplified, 1 traditional Chinese, 2 English).</summary>
    public partial interface IEnumDataQueryBF : IContextContainer
    {
        UFDataSet GetEnumData(int langId, string enumTable);
    }

    /// <summary>Currencies and their exchange rates.</summary>
    public partial interface IForeignCurrencyBF : IContextContainer
    {
        UFDataSet GetExchDefault(string ccode, System.DateTime ddate);
        UFDataSet GetForeignCurrency(string archivename, string code);
    }

    /// <summary>Gathering (payment) plans of customers and vendors.</summary>
    public partial interface IGatheringPlanBF : IContextContainer
    {
        UFDataSet GetGatheringPlan(string code, string ccuscode);
        UFDataSet GetGatheringPlanVen(string code, string cvencode);
    }

    /// <summary>The price management rights: QueryChangePriceAuth fails when the user may not change prices.</summary>
    public partial interface IPriceMangerBF : IContextContainer
    {
        void QueryChangePriceAuth();
    }

    /// <summary>The remote service behind CustomerBF.</summary>
    public partial interface I_CustomerBF : IU8Log
    {
        UFDataSet GetArchive(string code);
        object GetArchive2(string code);
    }

    /// <summary>The remote service behind InventoryBF.</summary>
    public partial interface I_InventoryBF : IU8Log
    {
        UFDataSet GetArchive(string code);
    }

    /// <summary>The remote service behind EnumDataqueryBF.</summary>
    public partial interface I_EnumDataqueryBF : IU8Log
    {
        UFDataSet GetEnumData(int langId, string enumTable);
    }

    /// <summary>The remote service behind ForeignCurrencyBF.</summary>
    public partial interface I_ForeignCurrencyBF : IU8Log
    {
        UFDataSet GetExchDefault(string ccode, System.DateTime ddate);
        UFDataSet GetForeignCurrency(string archivename, string code);
    }

    /// <summary>The remote service behind GatheringPlanBF.</summary>
    public partial interface I_GatheringPlanBF : IU8Log
    {
        UFDataSet GetGatheringPlan(string code, string ccuscode);
        UFDataSet GetGatheringPlanVen(string code, string cvencode);
    }

    /// <summary>The remote service behind PriceManagerBF.</summary>
    public partial interface I_PriceManagerBF : IU8Log
    {
        void QueryChangePriceAuth();
    }
}
