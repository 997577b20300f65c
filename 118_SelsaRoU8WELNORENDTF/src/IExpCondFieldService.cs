/*
 * Read access to export condition fields grouped by document type: all fields, one by name or
 * index, counts, and membership checks.
 */
namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 符合条件的记录导出服务访问接口
    /// </summary>
    interface IExpCondFieldService
    {
        ExportConditionField[] this[EnumDocType docType] { get; }

        /// <param name="fieldName">如果存在同名的字段，只返回索引较小的字段的信息</param>
        ExportConditionField this[EnumDocType docType, string fieldName] { get; }

        ExportConditionField this[EnumDocType docType, int index] { get; }

        int DocCount { get; }

        int FieldCount(EnumDocType docType);

        bool ContainsDoc(EnumDocType docType);

        bool ContainsField(EnumDocType docType, string fieldName);

        /// <summary>
        /// Checks a field name without naming a document type.
        /// </summary>
        bool ContainsField(string fieldName);
    }
}
