/*
 * Contract that turns a single DataRow into display text via Show.
 */
using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
    public interface ShowManager
    {
        string Show(DataRow row);
    }
}
