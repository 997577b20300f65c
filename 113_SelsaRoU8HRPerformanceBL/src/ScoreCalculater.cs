/*
 * Empty COM-visible business class derived from BaseBL; its public parameterless constructor lets
 * COM clients create it.
 */
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataType;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
namespace SelsaRo.U8.HR.Performance.BL
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ScoreCalculater : BaseBL
    {
        public ScoreCalculater()
        { }
    }
}
