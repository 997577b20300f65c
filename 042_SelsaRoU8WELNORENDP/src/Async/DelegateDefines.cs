/*
 * Callback signatures for loading data by an int, by a string, or by a condition object.
 */
namespace SelsaRo.U8.WELNOREN.DP.Async
{
   public delegate void RefLoadDataByIntHandler(int idOrCode);

   public delegate void RefLoadDataByStringHandler(string idOrCode);

   public delegate void RefLoadDataHandler(object condition);
}
