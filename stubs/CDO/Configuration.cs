// Stand-in for the CDO COM mail library: a message configuration, its fields held in a one-row ADODB recordset.
namespace CDO
{
    using ADODB;

    public partial class Configuration : IConfiguration
    {
        internal const string Schema = "http://schemas.microsoft.com/cdo/configuration/";

        private static readonly string[] Names =
        {
            "sendusing", "smtpserver", "smtpserverport", "smtpauthenticate", "sendusername", "sendpassword", "smtpusessl", "smtpconnectiontimeout"
        };

        private readonly Recordset settings = new Recordset();

        public Configuration()
        {
            // Only these eight fields exist in this stub, while CDO's own configuration has many
            // more.
            foreach (string name in Names)
                settings.Fields.Append(Schema + name, DataTypeEnum.adVariant, 0, FieldAttributeEnum.adFldUpdatable, null);
            settings.Open(null, null, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, -1);
            settings.AddNew(Schema + Names[0], null);
        }

        public Fields Fields
        {
            get { return settings.Fields; }
        }

        internal string Get(string name)
        {
            object value = settings.Fields[Schema + name].Value;
            return value == null || value is System.DBNull ? "" : value.ToString();
        }
    }
}
