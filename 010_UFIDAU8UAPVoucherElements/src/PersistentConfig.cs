/*
 * Holds the save and conversion settings for one voucher card as attributes of a root element. It
 * can write itself to a file or read a file's text. The properties are plain accessors over
 * private fields, and their XmlAttribute names match the file, so XmlSerializer maps each field to
 * one attribute of root. SerializeObject writes the current values. ReadObject only returns the
 * raw file text and does not build an object from it. Equals compares only a subset of the fields.
 */
using System;
using System.Xml.Serialization;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.Voucher.Elements.Comm;

namespace UFIDA.U8.UAP.Voucher.Elements
{
    /// <summary>
    /// 配置文件的具体内容 调用者： pubconf.xml Created on 2005
    /// </summary>
    [Serializable]
    [XmlRoot( ElementName="root",IsNullable=false, Namespace="")]
    public class PersistentConfig
    { 
        private string cardNum;
        private EnumSaveType saveType;
        private bool bornBill;
        private string convertRuleID;
        private string uniqueFields;
        private string functionCode;
        private EnumFunctionType functionType;
        private string deleteKeyValue;
        private string protectField;                                          
        
        public PersistentConfig(){
            // BornBill starts false. String fields start null and enum fields start at 0 until set
            // or deserialized.
            this.bornBill = false; 
        }

        [XmlAttribute(AttributeName = "cardNum")]
         public string CardNum
        {
            get { return cardNum; }
            set { cardNum = value; }
        }
        [XmlAttribute(AttributeName = "SaveType")]
         public EnumSaveType SaveType
        {
            get { return saveType; }
            set { saveType = value; }
        }
        [XmlAttribute(AttributeName = "BornBill")]
         public bool BornBill
        {
            get { return bornBill; }
            set { bornBill = value; }
        }

        [XmlAttribute(AttributeName = "ConvertRuleID")]
        public string ConvertRuleID
        {
            get { return convertRuleID; }
            set { convertRuleID = value; }
        }

        [XmlAttribute(AttributeName = "UniqueFields")]
        public string UniqueFields
        {
            get { return uniqueFields; }
            set { uniqueFields = value; }
        }
        [XmlAttribute(AttributeName = "FunctionCode")]
         public string FunctionCode
        {
            get { return functionCode; }
            set { functionCode = value; }
        }
        [XmlAttribute(AttributeName = "FunctionType")]
         public EnumFunctionType FunctionType
        {
            get { return functionType; }
            set { functionType = value; }
        }
        [XmlAttribute(AttributeName = "DeleteKeyValue")]
         public string DeleteKeyValue
        {
            get { return deleteKeyValue; }
            set { deleteKeyValue = value; }
        }
        [XmlAttribute(AttributeName = "ProtectField")]
         public string ProtectField
        {
            get { return protectField; }
            set { protectField = value; }
        }
    
        /// <summary>
        /// 序列化 将对象序列化 到 filename
        /// </summary>
        /// <param name="filename">序列化对象的文件全名(带路径)</param>
        public void SerializeObject(string filename)
        {
            //把类型序列化为XML文件，首先构造序列化工具object
            System.Xml.Serialization.XmlSerializer serializer = new
            System.Xml.Serialization.XmlSerializer(typeof(PersistentConfig));
            //创建一个文件流对象给textwriter,删除原来的对象

            using (System.IO.TextWriter w = new System.IO.StreamWriter(filename))
            {
                //调用这个对象来把对象序列化为XML文件
                serializer.Serialize(w, this);
            }
        }


        /// <summary>
        /// 读取文件内容
        /// </summary>
        /// <param name="filename">要读取的文件全名(带路径)</param>
        /// <returns>文件内容</returns>
        public string ReadObject(string filename)
        {
            // Opens the file read-only and returns its whole contents; a missing file raises
            // FileNotFoundException from File.OpenRead.
            using (System.IO.TextReader rxml = new System.IO.StreamReader(System.IO.File.OpenRead(filename)))
            {
                return rxml.ReadToEnd();
            }
        }
        public override bool Equals(object obj)
        {
            PersistentConfig target = obj as PersistentConfig;
            bool result = target!=null;
            if (!result) return false;
            // Only card number, BornBill, convert rule, function code and function type are
            // compared. Two configs that differ only in SaveType, UniqueFields, DeleteKeyValue or
            // ProtectField are therefore equal. String comparison is ordinal and case-sensitive,
            // and two nulls count as equal.
            result = (target.cardNum == cardNum)
                && (target.bornBill == bornBill)
                && (target.convertRuleID == convertRuleID)
                && (target.functionCode == functionCode)
                && (target.functionType == functionType);
            if (result) return true;
            return false;
        }

        public override int GetHashCode()
        {
            // Returns the identity-based hash from object, not one built from the fields that
            // Equals compares.
            return base.GetHashCode();
        }
     }

}
