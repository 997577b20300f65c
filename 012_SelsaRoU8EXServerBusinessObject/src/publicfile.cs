/*
 * Defines two plain data holders with no logic of their own. InnerDataItem carries an operation
 * name, a trial subject, a deduction subject, two flags and a CmdType. OverFlowCheckItem carries
 * one row of a batch overspend check, held as strings, plus a strict-or-warning flag. Each class
 * is filled through one of several overloaded constructors, and each constructor assigns only some
 * fields, so fields a caller did not pass keep their declared or default values. Every property
 * reads and writes its backing field directly, so values can be changed after construction without
 * validation.
 */
namespace SelsaRo.U8.EX.Server.BusinessObject
{
	#region InnerDataItem Class

    /// <summary>
    /// 内部传值
    /// </summary>
    public class InnerDataItem
    {
        /// <summary>
        /// Starts as string.Empty, but every constructor overwrites it with the caller's argument,
        /// which may itself be null.
        /// </summary>
        private string _coperation = string.Empty;
        private int _isubject = 0;
        /// <summary>
        /// Stays false unless one of the two overloads that take brush is used.
        /// </summary>
        private bool _brush = false; 
        private int _idetractsubject = 0;
        /// <summary>
        /// Only the overload with the bool placed after cmdtype sets this; every other overload
        /// leaves it false.
        /// </summary>
        private bool _brise = false; 
        /// <summary>
        /// Has no initializer, but all five constructors assign it, so it always holds the caller's
        /// value.
        /// </summary>
        private CmdType _cmdtype;


        /// <summary>
        /// 内部传值
        /// </summary>
        /// <param name="coperation">引入的操作名</param>
        /// <param name="isubject">该操作的试算科目</param>
        /// <param name="idetractsubject">该操作的减项</param>
        public InnerDataItem(string coperation, int isubject, int idetractsubject, CmdType cmdtype)
        {
            // The third argument's type picks the overload. For example, (op, 5, 3, t) binds here
            // and sets the deduction subject to 3 with both flags false, while (op, 5, true, t)
            // binds to the next overload and sets bRush instead.
            _coperation = coperation;
            _isubject = isubject;
            _idetractsubject = idetractsubject;
            _cmdtype = cmdtype;
        }
        /// <summary>
        /// 内部传值
        /// </summary>
        /// <param name="coperation">引入的操作名</param>
        /// <param name="isubject">该操作的试算科目</param>
        /// <param name="brush">超支控制是否严格控制</param>
        public InnerDataItem(string coperation, int isubject, bool brush, CmdType cmdtype)
        {
            // The deduction subject stays 0 here, because this overload has no int parameter for
            // it.
            _coperation = coperation;
            _isubject = isubject;
            _brush = brush;
            _cmdtype = cmdtype;
        }
        /// <summary>
        /// 内部传值
        /// </summary>
        /// <param name="coperation">引入的操作名</param>
        /// <param name="isubject">该操作的试算科目</param>
        /// <param name="brush">超支控制是否严格控制</param>
        /// <param name="idetractsubject">该操作的减项</param>
        public InnerDataItem(string coperation, int isubject, bool brush, int idetractsubject, CmdType cmdtype)
        {
            // This is the only overload that sets both the strict-control flag and the deduction
            // subject together.
            _coperation = coperation;
            _isubject = isubject;
            _brush = brush;
            _idetractsubject = idetractsubject;
            _cmdtype = cmdtype;
        }
        /// <summary>
        /// 内部传值
        /// </summary>
        /// <param name="coperation">引入的操作名</param>
        /// <param name="isubject">该操作的试算科目</param>
        /// <param name="cmdtype">操作</param>
        /// <param name="brise">共享是否被占用</param>
        public InnerDataItem(string coperation, int isubject, CmdType cmdtype, bool brise)
        {
            // The bool comes after cmdtype here, unlike the brush overloads, so argument order
            // alone decides whether a flag lands in bRise or bRush.
            _coperation = coperation;
            _isubject = isubject;
            _brise = brise;
            _cmdtype = cmdtype;
        }
        public InnerDataItem(string coperation, int isubject, CmdType cmdtype)
        {
            // This is the shortest form: the deduction subject stays 0 and both flags stay false.
            _coperation = coperation;
            _isubject = isubject;
            _cmdtype = cmdtype;
        }

        /// <summary>
        /// 引入的操作名
        /// </summary>
        public string cOperation
        {
            get { return _coperation; }
            set { _coperation = value; }
        }
        /// <summary>
        /// 该操作的试算科目
        /// </summary>
        public int iSubject
        {
            get { return _isubject; }
            set { _isubject = value; }
        }
        /// <summary>
        /// 超支控制是否严格控制
        /// </summary>
        public bool bRush
        {
            get { return _brush; }
            set { _brush = value; }
        }
        /// <summary>
        /// 该操作的减项
        /// </summary>
        public int iDetractSubject
        {
            get { return _idetractsubject; }
            set { _idetractsubject = value; }
        }
        /// <summary>
        /// 操作描述
        /// </summary>
        public CmdType cmdType
        {
            get { return _cmdtype; }
            set { _cmdtype = value; }
        }
        /// <summary>
        /// 共享是否被占用
        /// </summary>
        public bool bRise
        {
            get { return _brise; }
            set { _brise = value; }
        }

    }

	#endregion

    #region OverFlowCheckItem类

    /// <summary>
    /// 超支检查项
    /// </summary>
    class OverFlowCheckItem
    {
        /// <summary>
        /// None of these string fields has an initializer, so any that the chosen constructor does
        /// not assign stays null rather than empty.
        /// </summary>
        private string _objectid;
        private string _equotionleft;
        private string _equotionright;
        private string _reduceitem;
        private string _reduceitemnum;
        private string _resid;//前端打印返回ID
        /// <summary>
        /// Initialized to false, but all three constructors assign it, so it always reflects the
        /// caller's choice.
        /// </summary>
        private bool _boverflow = false;   //是否超支控制
        private string _igrouptype;//由于成本 采购 出库3个类型的操作都是同一类型
        private string _equotionleftnum;//汇总数量
        private string _equotionrightnum;//汇总数量

        /// <summary>
        /// 批量超支检查
        /// </summary>
        /// <param name="objectid">出库单子表id</param>
        /// <param name="boverflow">true为强控false为预警</param>
        internal OverFlowCheckItem(string objectid, string equotionleft, string equotionright, bool boverflow, string resid, string igrouptype, string equotionleftnum, string equotionrightnum)
        {
            // Sets everything except the deduction item and its quantity, which stay null.
            _objectid = objectid;
            _equotionleft = equotionleft;
            _equotionright = equotionright;
            _boverflow = boverflow;
            _resid = resid;
            _igrouptype = igrouptype;
            _equotionleftnum = equotionleftnum;
            _equotionrightnum = equotionrightnum;
        }
        /// <summary>
        /// 批量超支检查
        /// </summary>
        /// <param name="objectid">出库单子表id</param>
        /// <param name="boverflow">true为强控false为预警</param>
        internal OverFlowCheckItem(string objectid, string equotionleft, string equotionright, string reduceitem, bool boverflow, string resid, string igrouptype, string equotionleftnum, string equotionrightnum, string reduceitemnum)
        {
            // Fills every field; this is the only constructor that sets the deduction item and its
            // summary quantity.
            _objectid = objectid;
            _equotionleft = equotionleft;
            _equotionright = equotionright;
            _reduceitem = reduceitem;
            _boverflow = boverflow;
            _resid = resid;
            _igrouptype = igrouptype;
            _equotionleftnum = equotionleftnum;
            _equotionrightnum = equotionrightnum;
            _reduceitemnum = reduceitemnum;
        }
        /// <summary>
        /// 批量超支检查
        /// </summary>
        /// <param name="objectid">出库单子表id</param>
        /// <param name="boverflow">true为强控false为预警</param>
        internal OverFlowCheckItem(string objectid, string equotionleft, string equotionright, bool boverflow, string resid)
        {
            // Only the five core values are set. The group type, both summary quantities and the
            // deduction fields stay null, so code that reads IGroupType or the Num properties
            // after this constructor must handle null.
            _objectid = objectid;
            _equotionleft = equotionleft;
            _equotionright = equotionright;
            _boverflow = boverflow;
            _resid = resid;
        }

        #region 属性
        /// <summary>
        /// OBJECTID
        /// </summary>
        public string ObjectID
        {
            get { return _objectid; }
            set { _objectid = value; }
        }
        /// <summary>
        /// EquotionLeft 前端传前台打印值
        /// </summary>
        public string EqutionLeft
        {
            // The property names use the spelling Eqution while the fields use equotion; callers
            // must use the property spelling.
            get { return _equotionleft; }
            set { _equotionleft = value; }
        }
        /// <summary>
        /// EquotionRight  前端传真实的需要过滤条件
        /// </summary>
        public string EqutionRight
        {
            get { return _equotionright; }
            set { _equotionright = value; }
        }
        /// <summary>
        /// 减项
        /// </summary>
        public string ReduceItem
        {
            get { return _reduceitem; }
            set { _reduceitem = value; }
        }
        /// <summary>
        /// 用来区分业务类型5812-出库  5815-成本  5816-采购
        /// </summary>
        public string IGroupType
        {
            // The group type is held as a string, so any check against a group code is a string
            // comparison.
            get { return _igrouptype; }
            set { _igrouptype = value; }
        }
        /// <summary>
        /// EquotionLeft 前端传前台汇总数量
        /// </summary>
        public string EqutionLeftNum
        {
            // This is null when the object was built with the five-argument constructor.
            get { return _equotionleftnum; }
            set { _equotionleftnum = value; }
        }
        /// <summary>
        /// EquotionRight 前端传前台汇总数量
        /// </summary>
        public string EqutionRightNum
        {
            get { return _equotionrightnum; }
            set { _equotionrightnum = value; }
        }
        /// <summary>
        /// 减项汇总数量
        /// </summary>
        public string ReduceItemNum
        {
            // Only the ten-argument constructor fills this; otherwise it stays null until it is
            // set through this property.
            get { return _reduceitemnum; }
            set { _reduceitemnum = value; }
        }
        /// <summary>
        /// 是否超支控制true是	false预警
        /// </summary>
        public bool bOverFlow
        {
            get { return _boverflow; }
            set { _boverflow = value; }
        }
        /// <summary>
        /// ResID
        /// </summary>
        public string ResID
        {
            // Every constructor assigns this, so it holds whatever value the caller passed.
            get { return _resid; }
            set { _resid = value; }
        }
        #endregion
    }

    #endregion

}
