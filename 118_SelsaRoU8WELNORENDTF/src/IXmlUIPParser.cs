/*
 * Parser loaded from an XmlDocument or XML string, pointed at a UIP object by name, and walked
 * entity by entity.
 */
using System.Xml;

namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// XmlUIPParser
    /// </summary>
    internal interface IXmlUIPParser
    {
        void Init(XmlDocument xmlData);

        void Init(string xmlData);

        void SetUIPName(string uipObjectName);

        string[] GetPropertyValues(string[] propertyNames);

        int EntityCount();

        bool MoveToFirst();

        bool MoveToPrev();

        bool MoveToNext();

        bool MoveToLast();
    }
}
