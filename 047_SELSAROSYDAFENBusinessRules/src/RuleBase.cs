/*
 * Holds the connection string that derived rule classes pass to their data access objects.
 */
namespace SELSARO.SYDAFEN.BusinessRules
{
  public class RuleBase
  {

    private string AccConnStr;

    public RuleBase(string AccConnStr)
    {
      this.AccConnStr = AccConnStr;
    }

    public string GetAccConnStr()
    {
      return AccConnStr;
    }
  }
}
