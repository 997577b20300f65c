/*
 * Turns an XML filter element into an export filter with a doc type and a list of conditions. The
 * one-argument overload derives the doc type from the element name and passes it to the
 * two-argument overload. Each child "field" element is looked up in DefaultExpCondFieldService by
 * doc type and its name attribute. A match becomes a condition whose DBName and FieldType come
 * from the service and whose operation, value and logic come from the element's attributes.
 */
using System.Xml;
using SelsaRo.U8.WELNOREN.DTF.Common;

namespace SelsaRo.U8.WELNOREN.DTF
{
    internal struct strExportDocFielter
    {
       public string Name;
       public EnumDocType DocType;
       public strExportConditon[] FilterCondition;

       public static strExportDocFielter CreateExportFielter(XmlNode filterXml)
       {
        EnumDocType docType = UtilityClass.ConvertDocTypeEnumType(filterXml.Name);
        return CreateExportFielter(docType, filterXml);       
       }

       public static strExportDocFielter CreateExportFielter(EnumDocType docType,XmlNode filterXml)
       {
           strExportDocFielter expfilter=new strExportDocFielter();

           expfilter.Name = filterXml.Name;
           expfilter.DocType = docType;
           XmlNodeList xfieldList = filterXml.SelectNodes("./field");
           // The array is sized for every field node, but index only advances for matched fields,
           // so skipped fields leave nulls at the end; for example, with three fields and an
           // unknown middle one, the result is [first, third, null].
           expfilter.FilterCondition = new strExportConditon[xfieldList.Count];

           int index = 0;
           ExportConditionField ec_field = null;
           strExportConditon ec = null;
           foreach (XmlNode xConditonItem in xfieldList)
           {
               ec_field = DefaultExpCondFieldService.Instance[expfilter.DocType, ((XmlNode)xConditonItem.Attributes["name"]).Value];
               if (ec_field == null)
               {
                   //如果找不到相应条件，则忽略本条件
                   continue;
               }
               ec = new strExportConditon(((XmlNode)xConditonItem.Attributes["name"]).Value);
               ec.DBName = ec_field.DBName;
               ec.FieldType = ec_field.FieldType;
               // operation, value and logic must be present, since a missing attribute makes
               // .Value throw on null.
               ec.Operation = ((XmlNode)xConditonItem.Attributes["operation"]).Value;
               ec.FilterValue = ((XmlNode)xConditonItem.Attributes["value"]).Value;
               ec.LogicRelation = ((XmlNode)xConditonItem.Attributes["logic"]).Value;
               expfilter.FilterCondition[index++] = ec;
           }
           return expfilter;
       }
    }


}
