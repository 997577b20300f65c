// Stand-in for the UFBillComponent COM component: the voucher numbering service. InitBill names the account database
// and the voucher type; GetBillFormat gives the numbering rule of that type as the component's XML (root 单据编号 with
// 允许手工修改, 重号自动重取, 编号长度 and one 前缀 per prefix, whose 种子 the caller fills from 源表字段名);
// GetNumberWithOutMTS gives the next number for the filled-in prefixes and, when asked to save, counts it as taken.
// Rules are read from VoucherNumber (CardNumber, bAllowHandWork, bRepeatRedo, GlideLen, cPrefixField) and numbers
// kept in VoucherHistory (CardNumber, cSeed, cNumber) of the account database, through SqlClient.
using System;
using System.Data.SqlClient;
using System.Text;
using System.Xml;

namespace UFBillComponent
{
    public partial class clsBillComponentClass
    {
        private string connString;
        private string cardNumber;

        public void InitBill(string connString, ref string voucherType)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            foreach (string part in (connString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && !part.Substring(0, eq).Trim().Equals("provider", StringComparison.OrdinalIgnoreCase))
                    builder[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
            }
            this.connString = builder.ConnectionString;
            this.cardNumber = voucherType;
        }

        public string GetBillFormat()
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(
                    "SELECT bAllowHandWork, bRepeatRedo, GlideLen, cPrefixField FROM VoucherNumber WHERE CardNumber = @card", conn);
                cmd.Parameters.AddWithValue("@card", cardNumber);
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("单据编号");
                doc.AppendChild(root);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (!reader.Read())
                        throw new InvalidOperationException("no numbering rule for voucher type " + cardNumber);
                    root.SetAttribute("允许手工修改", Convert.ToBoolean(reader[0]) ? "true" : "false");
                    root.SetAttribute("重号自动重取", Convert.ToBoolean(reader[1]) ? "true" : "false");
                    root.SetAttribute("编号长度", Convert.ToString(reader[2]));
                    do
                    {
                        if (reader[3] is string && ((string)reader[3]).Length > 0)
                        {
                            XmlElement prefix = doc.CreateElement("前缀");
                            prefix.SetAttribute("源表字段名", (string)reader[3]);
                            prefix.SetAttribute("种子", "");
                            root.AppendChild(prefix);
                        }
                    } while (reader.Read());
                }
                return doc.OuterXml;
            }
        }

        /// <summary>The next number: the prefixes' seeds, then the running number, padded to 编号长度.</summary>
        public string GetNumberWithOutMTS(string format, bool saveAndValidate)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(format);
            StringBuilder seed = new StringBuilder();
            foreach (XmlNode prefix in doc.SelectNodes("/单据编号/前缀/@种子"))
                seed.Append(prefix.InnerText.Replace("-", "").Replace("/", ""));
            int length = int.Parse(doc.SelectSingleNode("/单据编号/@编号长度").InnerText);
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand(
                    "SELECT cNumber FROM VoucherHistory WITH (UPDLOCK) WHERE CardNumber = @card AND cSeed = @seed", conn, tran);
                cmd.Parameters.AddWithValue("@card", cardNumber);
                cmd.Parameters.AddWithValue("@seed", seed.ToString());
                object last = cmd.ExecuteScalar();
                int next = last == null || last == DBNull.Value ? 1 : Convert.ToInt32(last) + 1;
                if (saveAndValidate)
                {
                    cmd.CommandText = last == null
                        ? "INSERT INTO VoucherHistory (CardNumber, cSeed, cNumber) VALUES (@card, @seed, @n)"
                        : "UPDATE VoucherHistory SET cNumber = @n WHERE CardNumber = @card AND cSeed = @seed";
                    cmd.Parameters.AddWithValue("@n", next);
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
                string number = next.ToString();
                int pad = length - seed.Length;
                return seed + (pad > number.Length ? number.PadLeft(pad, '0') : number);
            }
        }
    }
}
