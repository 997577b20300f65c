/*
 * Turns a list of string codes into a parenthesised, comma-separated list, and throws on an empty
 * list.
 */
using System;
using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework
{
  /// <summary>
  /// 错误信息处理
  /// </summary>
  public class ErrorMessageHandler
  {
    public ErrorMessageHandler()
    {
    }

    public static string ToString(ArrayList codes)
    {
      if (codes.Count == 0)
        throw new ApplicationException("element is needed!");

      string s = "(";
      foreach (string code in codes)
      {
        s += code + ",";
      }
      // Drops the trailing comma, so codes A and B give "(A,B," and then "(A,B)".
      s = s.Remove(s.Length - 1, 1);
      s += ")";

      return s;
    }
  }
}
