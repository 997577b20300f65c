// Stand-in for the CDO COM mail library: the configuration of a message (its "http://schemas.microsoft.com/cdo/configuration/..." fields).
namespace CDO
{
    public partial interface IConfiguration
    {
        ADODB.Fields Fields { get; }
    }
}
