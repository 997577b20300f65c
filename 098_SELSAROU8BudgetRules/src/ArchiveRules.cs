/*
 * Maps a drawing-up organization enum value to the fixed string name used for it. The class is
 * built on a connection string passed to RulesBase.
 */
using static SELSARO.U8.Budget.Common.BGEnum;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using System.Data.SqlClient;
namespace SELSARO.U8.Budget.Rules
{
   public class ArchiveRules:RulesBase
  {
      public ArchiveRules(string connStr)
            : base(connStr)
        {

        }
        //取得编制机构类型
        public string GetDrawUpOrganization(DrawUpOrganizationEnum drawUpType)
      {
          // Only Department and EntityUnit have a name, and any other value throws AppException.
          switch (drawUpType)
          {
              case DrawUpOrganizationEnum.Department:
                  return "Department";
              case DrawUpOrganizationEnum.EntityUnit:
                  return "EntityUnit";
              default:
                  throw new AppException("编制机构类型错误");
          }
      }
      
    }
}
