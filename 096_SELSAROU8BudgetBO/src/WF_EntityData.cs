/*
 * Holds the identifying fields and workflow state of one entity record and converts them to and
 * from a small XML fragment. GetXml puts PKID and State directly under the root and puts the
 * Version, Form, Organ, Regulate and Remark values inside an EntityData child. ReadXml finds each
 * value by searching the whole document for an element of that name, so it accepts that layout or
 * any other that contains the elements somewhere. A static helper turns a short operation code
 * into AuthEnum.
 */
namespace SELSARO.U8.Budget.BO
{
    using System;
    using SELSARO.U8.Budget.SystemFramework;
    using System.Xml;

    /// <summary>
    /// 实体记录信息
    /// </summary>
    [Serializable]
    public class WF_EntityData
    {

        #region 状态定义
        /// <summary>
        /// Its numeric values 0 to 2 line up with the short State property. State is not typed as
        /// this enum, though, and nothing here limits it to these values.
        /// </summary>
        public enum StateEnum
        {
            /// <summary>
            /// 填结
            /// </summary>
            Cancel = 0,
            /// <summary>
            /// 已填
            /// </summary>
            Submit = 1,
            /// <summary>
            /// 退回
            /// </summary>
            NotPass = 2
        }

        public enum AuthEnum
        {
            /// <summary>
            /// 保存
            /// </summary>
            Save = 0,
            /// <summary>
            /// 填报
            /// </summary>
            Submit = 1,
            /// <summary>
            /// 填报取消
            /// </summary>
            SubmitCancel = 2
        }
        #endregion

        #region BudgetData.xml文件中的标识定义
        /// <summary>
        /// These constants name the elements in GetXml, while ReadXml searches with literal names
        /// of the same text. Renaming a constant alone stops ReadXml from finding what GetXml
        /// wrote.
        /// </summary>
        public const string Key_Version = "Version";
        public const string Key_Organ = "Organ";
        public const string Key_Form = "Form";
        public const string Key_Regulate = "Regulate";
        #endregion

        #region 属性定义

        private string mVersion;

        private string mForm;

        private string mOrgan;

        private string mRegulate;

        private string mPKID;

        private string mActivityID;

        private string mTaskID;

        private short mState;

        private string mRemark;
        #endregion

        #region 属性
        public string Version
        {
            get { return this.mVersion; }
            set { this.mVersion = value; }
        }

        public string Form
        {
            get { return this.mForm; }
            set { this.mForm = value; }
        }

        public string Organ
        {
            get { return this.mOrgan; }
            set { this.mOrgan = value; }
        }

        public string Regulate
        {
            get { return this.mRegulate; }
            set { this.mRegulate = value; }
        }

        public string ActivityID
        {
            get { return this.mActivityID; }
            set { this.mActivityID = value; }
        }

        public string PKID
        {
            get { return this.mPKID; }
            set { this.mPKID = value; }
        }

        public string TaskID
        {
            get { return this.mTaskID; }
            set { this.mTaskID = value; }
        }

        public short State
        {
            get { return this.mState; }
            set { this.mState = value; }
        }

        public string Remark
        {
            get { return this.mRemark; }
            set { this.mRemark = value; }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 从某个xml字符串中读取记录信息，xml字符串必须是以""标记起来。
        /// </summary>
        /// <param name="strXml">Xml文档</param>
        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXml);

            // Each "//" path below returns the first matching element anywhere in document order.
            // A missing element makes the search return null and the InnerText access throw, and
            // properties set before it stay changed. ActivityID and TaskID are not read.
            XmlElement root = xmlDoc.DocumentElement;
            //获取版本
            this.Version = root.SelectSingleNode("//Version").InnerText;
            //获取表
            this.Form = Convert.ToString(root.SelectSingleNode("//Form").InnerText);
            //获取组织机构
            this.Organ = Convert.ToString(root.SelectSingleNode("//Organ").InnerText);
            this.Regulate = Convert.ToString(root.SelectSingleNode("//Regulate").InnerText); 
			this.Remark = Convert.ToString(root.SelectSingleNode("//Remark").InnerText);
            // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
            // outside -32768 to 32767.
            this.State = Convert.ToInt16(root.SelectSingleNode("//State").InnerText);
            this.PKID = Convert.ToString(root.SelectSingleNode("//PKID").InnerText);


        }
        /// <summary>
        /// 获取记录信息的xml片段
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<root/>");
            XmlElement root = xmlDoc.DocumentElement;

            // PKID is assigned directly, without a ToString call.
            XmlNode xe = xmlDoc.CreateElement("PKID");
            xe.InnerText = this.PKID;
            root.AppendChild(xe);
            xe = null;


            XmlNode tmpNode = xmlDoc.CreateElement("EntityData");
            root.AppendChild(tmpNode);

            //预算版本

            xe = xmlDoc.CreateElement(BO.WF_EntityData.Key_Version);
            // Version, Form and Organ use ToString and must be non-null. Regulate and Remark go
            // through Convert.ToString, which turns null into an empty string.
            xe.InnerText = this.Version.ToString();
            tmpNode.AppendChild(xe);
            xe = null;

            //预算表
            xe = xmlDoc.CreateElement(BO.WF_EntityData.Key_Form);
            xe.InnerText = this.Form.ToString();
            tmpNode.AppendChild(xe);
            xe = null;

            //机构
            xe = xmlDoc.CreateElement(BO.WF_EntityData.Key_Organ);
            xe.InnerText = this.Organ.ToString();
            tmpNode.AppendChild(xe);
            xe = null;

            xe = xmlDoc.CreateElement(BO.WF_EntityData.Key_Regulate);
            xe.InnerText = Convert.ToString(this.Regulate);
            tmpNode.AppendChild(xe);
            xe = null;

            xe = xmlDoc.CreateElement("Remark");
            xe.InnerText = Convert.ToString(this.Remark);
            tmpNode.AppendChild(xe);
            xe = null;

            // State sits under the root next to PKID, not inside EntityData. ReadXml finds it
            // either way because it searches the whole document.
            xe = xmlDoc.CreateElement("State");
            xe.InnerText = this.State.ToString();
            root.AppendChild(xe);
            xe = null;

            // Returns the whole document as text. It has no XML declaration, because none was
            // loaded.
            return xmlDoc.OuterXml;
        }

        #endregion
        #region 方法
        /// <summary>
        /// 用来将short类型的操作类型转换成AuthEnum类型，AuthEnum在BO层的实体中定义
        /// </summary>
        /// <param name="iAuth"></param>
        /// <returns></returns>
        public static WF_EntityData.AuthEnum ToAuthEnum(short iAuth)
        {
            // Each case returns the enum member whose numeric value equals the input, so 1 gives
            // Submit. Any other value, such as 3, throws AppException with the message key
            // "System.Err.NoEnum" rather than producing an undefined enum value.
            switch (iAuth)
            {
                case 0:
                    return WF_EntityData.AuthEnum.Save;
                case 1:
                    return WF_EntityData.AuthEnum.Submit;
                case 2:
                    return WF_EntityData.AuthEnum.SubmitCancel;
                default:
                    throw new SELSARO.U8.Budget.SystemFramework.AppException("System.Err.NoEnum");
            }
        }
        #endregion
    }
}
