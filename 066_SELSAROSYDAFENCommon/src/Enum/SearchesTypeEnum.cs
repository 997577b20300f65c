/*
 * Groups the enums and parameter structs for two kinds of search, index search and consolidated
 * search, with helpers that turn their text forms back into enum values and into display labels.
 * Each parser trims its input and compares it case-sensitively with member names. When nothing
 * matches it falls back to one fixed member, so unknown or misspelled text never fails but
 * silently picks that fallback. Null input to any parser throws, because Trim is called on it
 * first.
 */
using System;

namespace SELSARO.SYDAFEN.Common.Enum
{
	/// <summary>
	/// Used only as a container: every member is a nested type or a static method, so it has no
	/// instance state.
	/// </summary>
	public class SearchesTypeEnum
	{
		/// <summary>
		/// Parsed from text by GetAnalyTypeEnumByStringValue, where any unrecognized text becomes
		/// LoopRate.
		/// </summary>
		public enum AnalyTypeEnum
		{
			Normal = 0,
			FixRate = 1,
			LoopRate = 2,
		}

		/// <summary>
		/// Any text other than exactly 'ByFirm' parses to ByFirmSort.
		/// </summary>
		public enum FirmSpreadTypeEnum
		{
			ByFirm = 0,
			ByFirmSort = 1,
		}

		public enum SearchesParaTypeEnum
		{
			IndexSearch = 0,
			ConsolidateSearch = 1,
		}

		// 指标查询参数信息
		public struct IndexSearchesParaInfo
		{
			public IndexSearchesTypeEnum  IndexSearchesType;
			public string SearchesTypeName;
			public int SampleID;
			public string SampleName;
			public string SampleType;
			public string SearchesTableName;
			/// <summary>
			/// Because IndexSearchesParaInfo is a struct, assigning or passing it copies its
			/// fields, but these arrays are reference types, so the copies still share the same
			/// array contents.
			/// </summary>
			public string[,] BasicIndexArray;   //基础指标数组
			public string[,] ComplexIndexArray; //复杂指标数组
			public string[,] IndexArray;  //合并后的指标数组
			public string[,] FirmCodeArray;  
			public string[,] FirmSortArray;
			public string[]  SheetIDArray; 
			public FirmSpreadTypeEnum FirmSpreadType;
			public string[,] TimeArray;
			public string XAxesIsTotal;
			public string YAxesIsTotal;
			public AnalyTypeEnum AnalyType;
			/// <summary>
			/// 给傻瓜查询用的序列化字符串
			/// </summary>
			public string ComplexIndexData;
            /// <summary>
            /// 以逗号分隔的企业代码列表
            /// </summary>
            public string FirmCodeList;
            /// <summary>
            /// 以逗号分隔的企业分类ID列表
            /// </summary>
            public string FirmSortIDList;
            /// <summary>
            /// 以逗号分隔的指标ID列表
            /// </summary>
            public string IndexIDList;
		}

		/// <summary>
		/// 指标查询类别的枚数类型
		/// </summary>
		public enum IndexSearchesTypeEnum
		{
			//分类为：企业，数据为：1、时间 2、指标 
            ByFirmXTimeYIndex = 0,

			//分类为：企业，数据为：1、指标 2、同步时间
            ByFirmXIndexYTime =1,
          
            //分类为：企业分类，数据为：1、时间 2、指标
            ByFirmSortXTimeYIndex = 2,
           
            //分类为：企业分类，数据为：1、指标 2、同步时间
            ByFirmSortXIndexYTime =3,

            //分类为：时间，数据为：1、企业 2、指标
            ByTimeXFirmYIndex = 4,

            //分类为：时间，数据为：1、指标 2、企业
            ByTimeXIndexYFirm = 5,

            //分类为：时间，数据为：1、企业分类 2、指标
            ByTimeXFirmSortYIndex = 6,

            //分类为：时间，数据为：1、指标 2、企业分类
            ByTimeXIndexYFirmSort = 7,

            //分类为：指标，数据为：1、时间 2、企业
            ByIndexXTimeYFirm = 8,

            //分类为：指标，数据为：1、企业 2、时间
            ByIndexXFirmYTime = 9,

            //分类为：指标，数据为：1、时间 2、企业分类 
            ByIndexXTimeYFirmSort = 10,

            //分类为：指标，数据为：1、企业分类 2、时间
            ByIndexXFirmSortYTime =11

		}

		/// <summary>
		/// 指标查询类别
		/// </summary>
        /// <param name="type">字符串类型的查询类型</param>
        /// <returns>指标查询类别</returns>
		public static IndexSearchesTypeEnum GetIndexSearchesTypeEnumByStringValue(string type)
		{
			// Trimming lets padded text match, so ' ByTimeXFirmYIndex ' returns 4. Case is not
			// ignored, and any text matching none of the first eleven names falls through to
			// ByIndexXFirmSortYTime (11); for example 'byfirmxtimeyindex' returns 11.
			type = type.Trim();
            if (type == "ByFirmXTimeYIndex")
               return IndexSearchesTypeEnum.ByFirmXTimeYIndex;
            else
                if (type == "ByFirmXIndexYTime")
                    return IndexSearchesTypeEnum.ByFirmXIndexYTime;
                else
                    if (type == "ByFirmSortXTimeYIndex")
                        return IndexSearchesTypeEnum.ByFirmSortXTimeYIndex;
                    else
                        if (type == "ByFirmSortXIndexYTime")
                            return IndexSearchesTypeEnum.ByFirmSortXIndexYTime;
                        else
                            if (type == "ByTimeXFirmYIndex")
                                return IndexSearchesTypeEnum.ByTimeXFirmYIndex;
                            else
                                if (type == "ByTimeXIndexYFirm")
                                    return IndexSearchesTypeEnum.ByTimeXIndexYFirm;
                                else
                                    if (type == "ByTimeXFirmSortYIndex")
                                        return IndexSearchesTypeEnum.ByTimeXFirmSortYIndex;
                                    else
                                        if (type == "ByTimeXIndexYFirmSort")
                                            return IndexSearchesTypeEnum.ByTimeXIndexYFirmSort;
                                        else
                                            if (type == "ByIndexXTimeYFirm")
                                                return IndexSearchesTypeEnum.ByIndexXTimeYFirm;
                                            else
                                                if (type == "ByIndexXFirmYTime")
                                                    return IndexSearchesTypeEnum.ByIndexXFirmYTime;
                                                else
                                                    if (type == "ByIndexXTimeYFirmSort")
                                                        return IndexSearchesTypeEnum.ByIndexXTimeYFirmSort;
                                                    else 
                                                        return IndexSearchesTypeEnum.ByIndexXFirmSortYTime;
		}

		/// <summary>
		/// 分析类别
		/// </summary>
        /// <param name="type">字符串类型的分析类型</param>
		/// <returns>分析类别</returns>
		public static AnalyTypeEnum GetAnalyTypeEnumByStringValue(string type)
		{
			// Exact match after trimming: 'Normal' gives 0 and 'FixRate' gives 1; everything else,
			// including 'fixrate' in lower case, gives LoopRate.
			type = type.Trim();
			if(type == "Normal")
				return AnalyTypeEnum.Normal;
			else if (type == "FixRate")
				return AnalyTypeEnum.FixRate;
			else
				return AnalyTypeEnum.LoopRate;
		}

		/// <summary>
		/// 公司统计类别
		/// </summary>
        /// <param name="type">字符串类型的公司统计类别</param>
		/// <returns>公司统计类别</returns>
		public static FirmSpreadTypeEnum GetFirmSpreadTypeEnumByStringValue(string type)
		{
			// Only the exact trimmed text 'ByFirm' gives ByFirm; 'ByFirmSort' and any other value
			// give ByFirmSort.
			type = type.Trim();
			if(type == "ByFirm")
				return FirmSpreadTypeEnum.ByFirm;
			else
				return FirmSpreadTypeEnum.ByFirmSort;
		}

		/// <summary>
		/// 根据指标查询类型的枚举，取得该类型的名称
		/// </summary>
		public static String GetIndexSearchesTypeName(IndexSearchesTypeEnum searchesType)
		{
			// The result stays empty only for a value outside the twelve declared members, such as
			// (IndexSearchesTypeEnum)99. Each declared member falls in exactly one of the four
			// groups below, grouped by the word that follows 'By' in its name.
			string typeName = "";

            // For example ByFirmSortXIndexYTime (3) and ByFirmSortXTimeYIndex (2) share this
            // label, so the label alone cannot tell them apart.
            if (searchesType == IndexSearchesTypeEnum.ByFirmSortXIndexYTime || searchesType == IndexSearchesTypeEnum.ByFirmSortXTimeYIndex)
			{
				typeName = "集团树类别";
			}
            else
                if (searchesType == IndexSearchesTypeEnum.ByFirmXIndexYTime || searchesType ==IndexSearchesTypeEnum.ByFirmXTimeYIndex)
				{
					typeName = "公司";
				}
                else
                    if (searchesType == IndexSearchesTypeEnum.ByIndexXFirmSortYTime || searchesType == IndexSearchesTypeEnum.ByIndexXFirmYTime || searchesType ==  IndexSearchesTypeEnum.ByIndexXTimeYFirm || searchesType == IndexSearchesTypeEnum.ByIndexXTimeYFirmSort)
					{
						typeName = "指标";
					}
                    else
                        if (searchesType == IndexSearchesTypeEnum.ByTimeXFirmSortYIndex || searchesType == IndexSearchesTypeEnum.ByTimeXFirmYIndex || searchesType == IndexSearchesTypeEnum.ByTimeXIndexYFirm || searchesType == IndexSearchesTypeEnum.ByTimeXIndexYFirmSort)
						{
							typeName = "时间";
						}

            return typeName;
		}

		/// <summary>
		/// 合并查询参数信息
		/// </summary>
		public struct ConsolidateSearchesParaInfo
		{
			public ConsolidateSearchesTypeEnum  ConsolidateSearchesType;
			public AnalyTypeEnum AnalyType;
			public string SearchesTypeName;
			public int    SampleID;
			public string SampleName;
			public string SampleType;
			public string SearchesTableName;
			/// <summary>
			/// As with IndexSearchesParaInfo, copies of this struct share these arrays. TimeArray
			/// is one-dimensional here, while the index-search struct uses a two-dimensional time
			/// array.
			/// </summary>
			public string[,] SortIDArray;
			public string[,] IndexArray;
			public string FirmCode;
			public string FirmName;
			public string[] TimeArray;
			public string XAxesIsTotal;
			public string YAxesIsTotal;
			/// <summary>
			/// 给傻瓜查询用的序列化字符串
			/// </summary>
			public string FirmSortID;
			// 为傻瓜查询重构
            /// <summary>
            /// 以逗号分隔的分类id列表
            /// </summary>
            public string SortIDList;
            /// <summary>
            /// 以逗号分隔的指标ID列表
            /// </summary>
            public string IndexIDList;
		}

		/// <summary>
		/// 合并查询类别
		/// </summary>
		public enum ConsolidateSearchesTypeEnum
		{
			// 合并分类、时间变动
			BySameSortXTimeYIndex = 0,
			// 合并分类、指标变动
			BySameSortXIndexYTime = 1,
			// 时间、指标变动
			BySpanSortXSortYIndex = 2,
			// 时间、分类变动
			BySpanSortXIndexYSort = 3,
		}

		/// <summary>
		/// 由字符串类型的查询类型，得到传统合并查询类别
		/// </summary>
        /// <param name="type">字符串类型的查询类型</param>
        /// <returns>传统合并查询类别</returns>
		public static ConsolidateSearchesTypeEnum GetConsolidateSearchesTypeEnumByStringValue(string type)
		{
			// Exact match after trimming against three names; everything else, including a
			// misspelled value, becomes BySpanSortXSortYIndex (2).
			type = type.Trim();
			if(type == "BySameSortXIndexYTime")
				return ConsolidateSearchesTypeEnum.BySameSortXIndexYTime;
			else if (type == "BySameSortXTimeYIndex")
				return ConsolidateSearchesTypeEnum.BySameSortXTimeYIndex;
			else if (type == "BySpanSortXIndexYSort")
				return ConsolidateSearchesTypeEnum.BySpanSortXIndexYSort;
			else 
				return ConsolidateSearchesTypeEnum.BySpanSortXSortYIndex;
		}

		/// <summary>
		/// 根据合并查询类型的枚举，取得该类型的名称
		/// </summary>
        /// <param name="searchesType">传统合并查询类别的枚举</param>
		public static String GetConsolidateSearchesTypeName(ConsolidateSearchesTypeEnum searchesType)
		{
			// Both BySame members get one label and both BySpan members another, each ending in a
			// full-width colon; only an undeclared numeric value leaves the result empty.
			string typeName = "";
			if(searchesType == ConsolidateSearchesTypeEnum.BySameSortXIndexYTime || searchesType == ConsolidateSearchesTypeEnum.BySameSortXTimeYIndex)
			{
				typeName = "合并分类：";
			}
			else
				if ((searchesType == ConsolidateSearchesTypeEnum.BySpanSortXIndexYSort || searchesType == ConsolidateSearchesTypeEnum.BySpanSortXSortYIndex))
				{
					typeName = "时间：";
				}

			return typeName;
		}
	}
}
