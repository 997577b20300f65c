/*
 * Holds a level-based score as a single rank-name value behind the IScore interface.
 * LevelScoreGroupItem.ToActualScore creates one of these and sets Value to the name of the level
 * whose range contains a numeric score.
 */
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;

using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// 等级的计分方式，等级从本系统评分方式至少2级的情况下适用。
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class LevelScore : IScore
    {
        /// <summary>
        /// Starts as null, so Value stays null until a caller assigns it.
        /// </summary>
        private  SelsaRo.U8.HR.Common.DataType.StringEX _Value = null;
        public LevelScore()
        {
        }
        public ScoreLevel GetScoreLevel()
        {
            return null;
        }
        #region IScore 成员

        public SelsaRo.U8.HR.Common.DataType.StringEX Value
        {
            get
            {
               return _Value;
            }
            set
            {
                this._Value = value;
            }
        }
        #endregion

    }


}
