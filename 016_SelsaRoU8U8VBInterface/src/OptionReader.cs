using System.IO;
using System.Reflection;

namespace SelsaRo.U8.U8VBInterface {
	/// <summary>
	/// 获取单据配置文件。
	/// </summary>
	class OptionReader {
		public OptionReader() {
		}

        public static string ReadOption(string className, string name) {
            // The resource name is built as namespace + className + "_Option." + name + ".xml".
            // For example, ("VoucherCO", "A") becomes
            // "SelsaRo.U8.U8VBInterface.VoucherCO_Option.A.xml".
            string relName = "SelsaRo.U8.U8VBInterface." + className + "_Option." + name + ".xml";
            string text;
            // An unknown name makes the stream null, and then the StreamReader constructor throws.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(relName))
            using (StreamReader reader = new StreamReader(stream,System.Text.Encoding.UTF8)) {
                text = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                return text;
            }
        }

		/// <summary>
		/// MethodName is ignored and the result is the same as the two-argument overload.
		/// </summary>
		public static string ReadOption(string className, string name,string MethodName) {
		    return ReadOption(className, name);
		}
	}
}
