using System.Data.SqlClient;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>
    /// The general lists of a metadata database: table UAP_GeneralList (MetaID, Name, MetaXml; UAP_GeneralList.sql).
    /// </summary>
    public class UFGeneralListMetaManager
    {
        private readonly string _metaDBConnStr;

        public UFGeneralListMetaManager(string metaDBConnStr)
        {
            _metaDBConnStr = metaDBConnStr;
        }

        /// <summary>The list of an ID; null when there is none.</summary>
        public UFGeneralListMeta GetGeneralList(string listID)
        {
            string xml;
            using (SqlConnection conn = new SqlConnection(_metaDBConnStr))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SELECT MetaXml FROM UAP_GeneralList WHERE MetaID=@MetaID", conn);
                cmd.Parameters.AddWithValue("@MetaID", listID);
                xml = cmd.ExecuteScalar() as string;
            }
            return xml == null ? null : UFGeneralListMeta.Parse(xml);
        }
    }
}
