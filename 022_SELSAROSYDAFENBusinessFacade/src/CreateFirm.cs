/*
 * Builds a tree of company rows in one FirmData set and saves them with a single CompanyAccess
 * call. InsertFirm stores the depth, the child count per parent and the row cap in fields, adds a
 * root row coded "0000", then starts the recursive CreateFirmData, which reads those fields. Each
 * child's code is its parent's code plus a step that SubFirmCodeDiff picks by level, so the fields
 * must be set before the recursion starts.
 */
namespace SELSARO.SYDAFEN.BusinessFacade
{
	using System.Data;
    using System.Resources;
	using SELSARO.SYDAFEN.Common.Resources;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.DataAccess;
    using SELSARO.SYDAFEN.BusinessRules;
	/// <summary>
	/// CreateFirm 的摘要说明。
	/// </summary>
    public class CreateFirm : SystemBase
    {
        /// <summary>
        /// Depth limit: CreateFirmData returns once currentLevel reaches it, so a value of 1 leaves
        /// only the root row.
        /// </summary>
        private int totalLevel;
        private int quantity;
        /// <summary>
        /// Row cap that includes the "0000" root row, because it is compared with the table's full
        /// row count.
        /// </summary>
        private int totalQuantity;
        private SYDAFEN.Common.Data.FirmData firmData = new FirmData();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AccConnStr"></param>
        public CreateFirm(string AccConnStr) : base(AccConnStr)
        { }

        public void InsertFirm(int totalLevel,int quantity,int totalQuantity)
        {
            // Clearing first keeps rows from an earlier call out of this insert.
            firmData.Clear();
            this.totalLevel = totalLevel;
            this.quantity = quantity;
            this.totalQuantity = totalQuantity;
            DataTable dt = firmData.Tables["Company"];
            string firmCode = "0000";
            DataRow row = dt.NewRow();
            row["cComCode"] = firmCode;
            row["cComAbbName"] = firmCode+"简称";
            row["cComName"] = firmCode+"全称";
            dt.Rows.Add(row);
            // Example with totalLevel 3, quantity 2 and a large cap: the rows are 0000, 1000,
            // 1100, 1200, 2000, 2100 and 2200.
            CreateFirmData(0,1);
            using(CompanyAccess ca = new CompanyAccess(this.GetAccConnStr()))
            {
                ca.InsertCompany(firmData);
            }
        }


        private void CreateFirmData(int firmCode,int currentLevel)
        {
            // Stops the recursion at the configured depth.
            if (currentLevel >= totalLevel) return;
            DataRow	row;
            DataTable dt = firmData.Tables["Company"];
            for(int i=1;i<=quantity ;i++)
            {
                // The cap is checked before each child, so the tree can stop part way through a
                // level.
                if (dt.Rows.Count >= totalQuantity)
                    return;
                // firmCode grows across the loop, so siblings step 1000, 2000 and so on from the
                // parent's code, and each one becomes the base for its own children.
                firmCode +=  SubFirmCodeDiff(currentLevel);
                row = dt.NewRow();
                row["cComCode"] = firmCode.ToString();
                row["cComAbbName"] = firmCode.ToString()+"简称";
                row["cComName"] = firmCode.ToString()+"全称";
                dt.Rows.Add(row);
                CreateFirmData(firmCode,currentLevel+1);

            }
        }

        /// <summary>
        /// Gives the code step for a level: 1000, 100, 10 or 1 for levels 1 to 4, and 0 for any
        /// other level.
        /// </summary>
        public static int SubFirmCodeDiff(int level)
        {
            int subFirmCodeDiff = 0;
            switch (level)
            {
                case 1:
                    subFirmCodeDiff = 1000;
                    break;
                case 2:
                    subFirmCodeDiff = 100;
                    break;
                case 3:
                    subFirmCodeDiff = 10;
                    break;
                case 4:
                    subFirmCodeDiff = 1;
                    break;
            }

            return subFirmCodeDiff;
        }
    }
}
