/*
 * Parses an XML document whose root children each carry a Code element and an optional Name
 * element into CodeName entries, kept in document order. ReadXml empties the list first, so the
 * collection holds only the last document read. Enumeration and the Codes projection both walk
 * that list.
 */
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.SystemFramework
{
  public class CodeNameCollection
  {
    private ArrayList codeNames = new ArrayList();

    public CodeNameCollection()
    {
    }

    public void ReadXml(string xml)
    {
      codeNames.Clear();
      XmlDocument xmldoc = new XmlDocument();
      xmldoc.LoadXml(xml);
      foreach (XmlNode childNode in xmldoc.DocumentElement.ChildNodes)
      {
        CodeName codeName = new CodeName();

        // A child without a Code element makes InnerText fail here, and the entries added before
        // it stay in the list.
        codeName.Code = childNode.SelectSingleNode("Code").InnerText;
        XmlNode temp = childNode.SelectSingleNode("Name");
        if (temp != null)
          codeName.Name = temp.InnerText;

        codeNames.Add(codeName);
      }
    }

    public IEnumerator GetEnumerator()
    {
      return codeNames.GetEnumerator();
    }    

    public ArrayList Codes
    {
      get 
      {
        ArrayList codes = new ArrayList();
        foreach (CodeName codeName in this)
        {
          codes.Add(codeName.Code);
        }

        return codes;
      }
    }
  }
}
