/*
 * Converts the firm registration audit status enum into either its stored code text or a Chinese
 * display name. Both lookups are plain switches. A value outside the three named members, which a
 * cast can produce, falls to the same fallback text in each.
 */
using System;

namespace SELSARO.SYDAFEN.Common.Enum
{
    public class FirmOrFirmRegEnum
    {
        public FirmOrFirmRegEnum()
        {
        }

        //状态含义：0:未审批；1:审批未通过；2:通过审批（审批通过）
        public enum FirmRegStatus
        {
            NotAudit = 0,
            NotPassAudit = 1,
            PassAudit = 2
        }

        //获得状态字符
        public static string GetFirmRegStatusValue(FirmRegStatus firmRegState)
        {
            string value;
            // The code strings match the enum's underlying values, so NotPassAudit yields "1" and
            // PassAudit yields "2".
            switch (firmRegState)
            {
                case FirmRegStatus.NotAudit: value = "0";
                    break;
                case FirmRegStatus.NotPassAudit: value = "1";
                    break;
                case FirmRegStatus.PassAudit: value = "2";
                    break;
                // The fallback is returned as ordinary text rather than thrown, so callers must
                // compare against it to detect an unknown status.
                default: value = "无此状态";
                    break;
            }
            return value;
        }

        //获得状态名称
        public static string GetFirmRegStatusName(FirmRegStatus firmRegState)
        {
            string value;
            switch (firmRegState)
            {
                case FirmRegStatus.NotAudit: value = "未审批";
                    break;
                case FirmRegStatus.NotPassAudit: value = "审批未通过";
                    break;
                case FirmRegStatus.PassAudit: value = "通过审批";
                    break;
                default: value = "无此状态";
                    break;
            }
            return value;
        }
    }
}
