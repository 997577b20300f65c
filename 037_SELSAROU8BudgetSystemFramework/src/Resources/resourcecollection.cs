/*
 * Collects Resource objects in the order they are added and writes them as a Resources root
 * holding one Resource element per item, with Id and Name as attributes. An empty collection gives
 * only the empty root.
 */
using System.Xml;
using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework.Resources
{
    public class ResourceCollection
    {
        ArrayList list = new ArrayList();
        public void Add(Resource re)
        {
            list.Add(re);
        }

        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Resources/>");
            foreach (Resource re in list)
            {
                XmlElement e = doc.CreateElement("Resource");
                e.SetAttribute("Id",re.Id);
                e.SetAttribute("Name", re.Name);
                doc.DocumentElement.AppendChild(e);
            }
            return doc.OuterXml;
        }
    }
}
