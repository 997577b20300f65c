using System;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>The work groups (wa_prworkgroup) or their members (wa_prworkgroupmember), and the checks of their changes.</summary>
    public class DAWGWorkGroup : DAPRBaseClass
    {
        private WGDocType _type;

        public DAWGWorkGroup(WGDocType wgType) : base(Table(wgType), "ckey")
        {
            _type = wgType;
        }

        private static string Table(WGDocType wgType)
        {
            return wgType == WGDocType.Me ? "wa_prworkgroup" : "wa_prworkgroupmember";
        }

        public WGDocType WGType
        {
            get { return _type; }
            set
            {
                _type = value;
                _tableCode = Table(value);
                ClearFields();
            }
        }

        private static string Value(object value)
        {
            return value is PRValue ? ((PRValue)value).Value : Convert.ToString(value);
        }

        private static int Count(string sql, params object[] values)
        {
            return Convert.ToInt32(DASrv.Value(sql, values));
        }

        /// <summary>Whether the row changes the code of a stored work group that has members.</summary>
        public bool CheckWorkGroupCodeIsModify(PRRowData rd)
        {
            string stored = Convert.ToString(DASrv.Value("select cwgcode from wa_prworkgroup where ckey = @p0", rd.Key));
            return stored != "" && !string.Equals(stored.Trim(), Value(rd["cwgcode"]), StringComparison.OrdinalIgnoreCase)
                && Count("select count(*) from wa_prworkgroupmember where cwgname = @p0", stored) > 0;
        }

        /// <summary>Whether the work group's assignment has records.</summary>
        public bool CheckWorkGroupIsBeUsed(PRRowData rd)
        {
            return Count("select count(*) from wa_wgassign where cwgcode = @p0", Value(rd["cwgcode"])) > 0;
        }

        public bool CheckWorkGroupCodeIsRepeat(string code)
        {
            return Count("select count(*) from wa_prworkgroup where cwgcode = @p0", code) > 0;
        }

        /// <summary>Whether the person has another membership with no leave date while this one has none either.</summary>
        public bool CheckWorkGroupMemberPsn(PRRowData rd)
        {
            return Value(rd["cleavedate"]) == ""
                && Count("select count(*) from wa_prworkgroupmember where cpsn_num = @p0 and cleavedate is null and ckey <> @p1", Value(rd["cpsn_num"]), rd.Key) > 0;
        }

        /// <summary>Whether the member has assignment records in the work group.</summary>
        public bool CheckWorkGroupMemberIsBeUsed(PRRowData rd)
        {
            return Count("select count(*) from wa_wgassign where cwgcode = @p0 and cpsn_num = @p1", Value(rd["cwgname"]), Value(rd["cpsn_num"])) > 0;
        }

        /// <summary>Whether another stored row has the person in the same work group.</summary>
        public bool CheckWorkGroupMemberRepeat(PRRowData rd)
        {
            return Count("select count(*) from wa_prworkgroupmember where cwgname = @p0 and cpsn_num = @p1 and ckey <> @p2", Value(rd["cwgname"]), Value(rd["cpsn_num"]), rd.Key) > 0;
        }

        /// <summary>The day the person entered the unit (yyyy-MM-dd), "" for none.</summary>
        public string GetPsnEnterUnitDate(string psnCode)
        {
            return ToText(DASrv.Value("select denterunitdate from hr_hi_person where cpsn_num = @p0", psnCode));
        }
    }
}
