/*
 * Holds SQL text fragments for composing select, insert and update statements over shared column
 * groups: audit fields, Define columns, Free columns, Close and Rels fields, and a ComputationUnit
 * select. Every fragment except MetricUnit_SelectAndFrom starts with a comma. Each one is
 * therefore appended after an existing column, value or assignment and cannot open a list. The
 * three static helpers build the same kinds of select fragments for any table alias and alias
 * separator, instead of the fixed aa or part forms. Nothing here runs SQL or keeps state.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection
{
    using System.Text;

    /// <summary>
    /// The class has only constants and static methods, so callers never need an instance.
    /// </summary>
    internal class CommonSQLSegments
    {
        /// <summary>
        /// The columns are unqualified, so the FROM must contain just one table with these names,
        /// or SQL Server reports an ambiguous column.
        /// </summary>
        public const string DataCommonFields_Select = ", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts ";
        public const string DataCommonFields_Select_Prefix_aa = ", aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts ";
        /// <summary>
        /// Seven columns are listed, leaving out the Ufts that the select fragments read.
        /// InsertFields and InsertValues must keep the same count and order, because each value
        /// lands in the column at its position.
        /// </summary>
        public const string DataCommonFields_InsertFields = ", CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount ";
        public const string DataCommonFields_InsertValues = ", @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount ";
        public const string DataCommonFields_UpdateSet = ", CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount ";
        /// <summary>
        /// This gives the same eight aliases in the same order as DataCommonFields_Select, each
        /// filled with an empty string.
        /// </summary>
        public const string DataCommonFields_NullSelect = ", '' AS CreateDate, '' AS CreateTime, '' AS CreateUser, '' AS ModifyDate, '' AS ModifyTime, '' AS ModifyUser, '' AS UpdCount, '' AS Ufts ";
        /// <summary>
        /// Head Define columns run from 1 to 16.
        /// </summary>
        public const string UserDefine_Head_Select = ", Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 ";
        public const string UserDefine_Head_Select_Prefix_aa = ", aa.Define1 AS Define1, aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16 ";
        /// <summary>
        /// SplitIndex forms put an underscore into the alias, as in aa.Define3 AS Define_3.
        /// Prefix_aa forms need a table aliased aa in the query.
        /// </summary>
        public const string UserDefine_Head_Select_Prefix_aa_SplitIndex = ", aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 ";
        public const string UserDefine_Head_Select_SplitIndex = ", Define1 AS Define_1, Define2 AS Define_2, Define3 AS Define_3, Define4 AS Define_4, Define5 AS Define_5, Define6 AS Define_6, Define7 AS Define_7, Define8 AS Define_8, Define9 AS Define_9, Define10 AS Define_10, Define11 AS Define_11, Define12 AS Define_12, Define13 AS Define_13, Define14 AS Define_14, Define15 AS Define_15, Define16 AS Define_16 ";
        public const string UserDefine_Head_InsertFields = ", Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 ";
        public const string UserDefine_Head_InsertValues = ", @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 ";
        public const string UserDefine_Head_UpdateSet = ", Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 ";
        public const string CloseField_Select = ",CloseUser, CloseDate, CloseTime ";
        /// <summary>
        /// Unlike CloseField_Select, this fragment and the Rels ones end without a space, so
        /// whatever follows must start with a space or a comma.
        /// </summary>
        public const string CloseField_InsertField = ",CloseUser, CloseDate, CloseTime";
        public const string CloseField_InsertValue = ",@CloseUser, @CloseDate, @CloseTime";
        public const string CloseField_Update = ",CloseUser = @CloseUser, CloseDate = @CloseDate, CloseTime = @CloseTime";
        public const string RelsField_InsertField = ",RelsUser,RelsDate,RelsTime";
        public const string RelsField_InsertValues = ",@RelsUser,@RelsDate,@RelsTime";
        public const string RelsField_Update = ",RelsUser = @RelsUser, RelsDate = @RelsDate, RelsTime = @RelsTime";
        public const string RelsField_Select = ",RelsUser , RelsDate , RelsTime";
        /// <summary>
        /// Detail Define columns run from 22 to 37, which is 16 columns and does not overlap the
        /// head range.
        /// </summary>
        public const string UserDefine_Detail_Select = ", Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 ";
        public const string UserDefine_Detail_Select_Prefix_aa = ", aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 ";
        public const string UserDefine_Detail_Select_Prefix_aa_SplitIndex = ", aa.Define22 AS Define_22, aa.Define23 AS Define_23, aa.Define24 AS Define_24, aa.Define25 AS Define_25, aa.Define26 AS Define_26, aa.Define27 AS Define_27, aa.Define28 AS Define_28, aa.Define29 AS Define_29, aa.Define30 AS Define_30, aa.Define31 AS Define_31, aa.Define32 AS Define_32, aa.Define33 AS Define_33, aa.Define34 AS Define_34, aa.Define35 AS Define_35, aa.Define36 AS Define_36, aa.Define37 AS Define_37 ";
        public const string UserDefine_Detail_Select_SplitIndex = ", Define22 AS Define_22, Define23 AS Define_23, Define24 AS Define_24, Define25 AS Define_25, Define26 AS Define_26, Define27 AS Define_27, Define28 AS Define_28, Define29 AS Define_29, Define30 AS Define_30, Define31 AS Define_31, Define32 AS Define_32, Define33 AS Define_33, Define34 AS Define_34, Define35 AS Define_35, Define36 AS Define_36, Define37 AS Define_37 ";
        public const string UserDefine_Detail_InsertFields = ", Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 ";
        public const string UserDefine_Detail_InsertValues = ", @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 ";
        public const string UserDefine_Detail_UpdateSet = ", Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 ";
        /// <summary>
        /// The columns are qualified with the alias inv, covering InvDefine1 to InvDefine16, so the
        /// query needs a table aliased inv.
        /// </summary>
        public const string InvDefine_Select_Prefix_part_SplitIndex = ",inv.InvDefine1 As InvDefine_1,inv.InvDefine2 As InvDefine_2,inv.InvDefine3 As InvDefine_3,inv.InvDefine4 As InvDefine_4,inv.InvDefine5 As InvDefine_5,inv.InvDefine6 As InvDefine_6,inv.InvDefine7 As InvDefine_7,inv.InvDefine8 As InvDefine_8,inv.InvDefine9 As InvDefine_9,inv.InvDefine10 As InvDefine_10,inv.InvDefine11 As InvDefine_11,inv.InvDefine12 As InvDefine_12,inv.InvDefine13 As InvDefine_13,inv.InvDefine14 As InvDefine_14,inv.InvDefine15 As InvDefine_15,inv.InvDefine16 As InvDefine_16 ";
        /// <summary>
        /// The part Free columns are aliased InvFree1 to InvFree10, so they do not clash with Free1
        /// to Free10 from another table in the same result.
        /// </summary>
        public const string InvFree_Select_Prefix_part = ", part.Free1 AS InvFree1, part.Free2 AS InvFree2, part.Free3 AS InvFree3, part.Free4 AS InvFree4, part.Free5 AS InvFree5, part.Free6 AS InvFree6, part.Free7 AS InvFree7, part.Free8 AS InvFree8, part.Free9 AS InvFree9, part.Free10 AS InvFree10 ";
        public const string InvFree_Select_Prefix_part_SplitIndex = ", part.Free1 AS InvFree_1, part.Free2 AS InvFree_2, part.Free3 AS InvFree_3, part.Free4 AS InvFree_4, part.Free5 AS InvFree_5, part.Free6 AS InvFree_6, part.Free7 AS InvFree_7, part.Free8 AS InvFree_8, part.Free9 AS InvFree_9, part.Free10 AS InvFree_10 ";
        public const string InvFree_Select_Prefix_aa_SplitIndex = ", aa.Free1 AS InvFree_1, aa.Free2 AS InvFree_2, aa.Free3 AS InvFree_3, aa.Free4 AS InvFree_4, aa.Free5 AS InvFree_5, aa.Free6 AS InvFree_6, aa.Free7 AS InvFree_7, aa.Free8 AS InvFree_8, aa.Free9 AS InvFree_9, aa.Free10 AS InvFree_10 ";
        /// <summary>
        /// These three select forms keep the bare Free names and have no alias clause.
        /// </summary>
        public const string Free_Select_Prefix_aa = ", aa.Free1, aa.Free2, aa.Free3, aa.Free4, aa.Free5, aa.Free6, aa.Free7, aa.Free8, aa.Free9, aa.Free10 ";
        public const string Free_Select_Prefix_part = ", part.Free1, part.Free2, part.Free3, part.Free4, part.Free5, part.Free6, part.Free7, part.Free8, part.Free9, part.Free10 ";
        public const string Free_Select = ", Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10 ";
        public const string Free_InsertFields = ", Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10 ";
        public const string Free_InsertValues = ", @Free1, @Free2, @Free3, @Free4, @Free5, @Free6, @Free7, @Free8, @Free9, @Free10 ";
        public const string Free_UpdateSet = ",Free1 = @Free1, Free2 = @Free2, Free3 = @Free3, Free4 = @Free4, Free5 = @Free5, Free6 = @Free6, Free7 = @Free7, Free8 = @Free8, Free9 = @Free9, Free10 = @Free10 ";
        /// <summary>
        /// This is a complete SELECT DISTINCT from ComputationUnit aliased MetricUnit, stopping
        /// before any WHERE. A null iChangRate comes back as ChangeRate 1.0, and duplicate rows are
        /// dropped.
        /// </summary>
        public const string MetricUnit_SelectAndFrom = "SELECT Distinct cComunitCode AS UnitCode, cComUnitName AS UnitName, cGroupCode AS GroupCode,cBarCode AS  BarCode, bMainUnit AS MainUnit, coalesce(iChangRate,1.0) AS ChangeRate, iProportion AS Proportion,iNumber AS Number, cEnSingular AS EnSingular, cEnPlural AS EnPlural FROM ComputationUnit MetricUnit ";

        /// <summary>
        /// Builds the audit select for any alias, and prefix aa gives the same text as
        /// DataCommonFields_Select_Prefix_aa. aPrefix goes into the SQL as is. string.Concat reads
        /// a null prefix as empty, leaving columns such as .CreateDate.
        /// </summary>
        public static string DataCommonFields_AppendSelect(string aPrefix)
        {
            string[] args = new string[] { ", ", aPrefix, ".CreateDate AS CreateDate, ", aPrefix, ".CreateTime AS CreateTime, ", aPrefix, ".CreateUser AS CreateUser, ", aPrefix, ".ModifyDate AS ModifyDate, ", aPrefix, ".ModifyTime AS ModifyTime, ", aPrefix, ".ModifyUser AS ModifyUser, ", aPrefix, ".UpdCount AS UpdCount, ", aPrefix, ".Ufts AS Ufts " };
            return string.Concat(args);
        }

        public static string Free_AppendSelect(string aPrefix, string asLinkString)
        {
            // A null link string becomes empty, giving aliases Free1 to Free10, while a link of _
            // gives Free_1 to Free_10.
            asLinkString = (asLinkString == null) ? string.Empty : asLinkString;
            StringBuilder builder = new StringBuilder();
            // One column is added per pass from 1 to 10. Prefix part with link _ yields ",
            // part.Free1 AS Free_1 " first.
            for (int i = 1; i <= 10; i++)
            {
                // string.Concat over object[] writes i as its decimal text.
                object[] objArray1 = new object[] { ", ", aPrefix, ".Free", i, " AS Free", asLinkString, i, " " };
                builder.Append(string.Concat(objArray1));
            }
            return builder.ToString();
        }

        public static string UserDefine_Detail_AppendSelect(string aPrefix, string asLinkString)
        {
            asLinkString = (asLinkString == null) ? string.Empty : asLinkString;
            StringBuilder builder = new StringBuilder();
            // 0x16 to 0x25 is 22 to 37 inclusive, the same 16 Detail columns as the constants.
            // With aa and _ the output has the same columns and aliases as
            // UserDefine_Detail_Select_Prefix_aa_SplitIndex and differs only in spacing.
            for (int i = 0x16; i <= 0x25; i++)
            {
                object[] objArray1 = new object[] { ", ", aPrefix, ".Define", i, " AS Define", asLinkString, i, " " };
                builder.Append(string.Concat(objArray1));
            }
            return builder.ToString();
        }

        public static string UserDefine_Head_AppendSelect(string aPrefix, string asLinkString)
        {
            asLinkString = (asLinkString == null) ? string.Empty : asLinkString;
            StringBuilder builder = new StringBuilder();
            // 0x10 is 16, so the loop covers Define1 to Define16, matching the head constants.
            // Prefix aa with a null link gives ", aa.Define1 AS Define1 " and so on.
            for (int i = 1; i <= 0x10; i++)
            {
                object[] objArray1 = new object[] { ", ", aPrefix, ".Define", i, " AS Define", asLinkString, i, " " };
                builder.Append(string.Concat(objArray1));
            }
            return builder.ToString();
        }
    }
}
