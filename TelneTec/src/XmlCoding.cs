using System;
using System.Text;
using System.Windows.Forms;

namespace TelneTec
{
#if !PocketPC
    /// <summary>
    /// Encoding operation of xml string by converting some specific charactars
    /// </summary>
    public sealed class XmlCoding
    {
        /// <summary>
        /// <para>0x0d--cr.U+000D:CARRIAGE RETURN</para>
        /// <para>0x1b--ESC.U+001B ESCAPE</para>
        /// <para>0x22--"   .U+0022 :QUOTATION MARK</para>
        /// <para>0x26--&amp; .U+0026:AMPERSAND</para>
        /// <para>0x27--'   .U+0027 :APOSTROPHE</para>
        /// <para>0x3c--&lt; .U+003C :LESS-THAN SIGN</para>
        /// <para>0x3e--&gt; .U+003E :GREATER-THAN SIGN</para>
        /// </summary>
        private static byte[] ByteList = new byte[] { 0x0d, 0x1b, 0x22, 0x26, 0x27, 0x3c, 0x3e };

        /// <summary>
        /// character list count
        /// </summary>
        private static int Count
        {
            get
            {
                return ByteList.Length;
            }
        }

        /// <summary>
        /// Converted string list
        /// </summary>
        private static string[] _HtmlList = null;

        /// <summary>
        /// Converted string list
        /// </summary>
        private static string[] HtmlList
        {
            get
            {
                if (_HtmlList == null) Init();
                return _HtmlList;
            }
        }

        /// <summary>
        /// Charactor list
        /// </summary>
        private static char[] _CharList = null;

        /// <summary>
        /// Charactor list
        /// </summary>
        private static char[] CharList
        {
            get
            {
                if (_CharList == null) Init();
                return _CharList;
            }
        }

        /// <summary>
        /// Character list by string
        /// </summary>
        private static string[] _StringList = null;

        /// <summary>
        /// Character list by string
        /// </summary>
        private static string[] StringList
        {
            get
            {
                if (_StringList == null) Init();
                return _StringList;
            }
        }

        /// <summary>
        /// Convert character to &#1x??? format
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private static string GetHtmlString(Char Value)
        {
            return string.Format("&#x{0,2:X2};", (byte)Value);
        }

        /// <summary>
        /// Convert byte to &#1x??? format
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private static string GetHtmlString(byte Value)
        {
            return string.Format("&#x{0,2:X2};", Value);
        }

        /// <summary>
        /// Initialize the settings table
        /// </summary>
        private static void Init()
        {
            _HtmlList = new string[ByteList.Length];
            _CharList = new char[ByteList.Length];
            _StringList = new string[ByteList.Length];

            for (int i = 0; i < ByteList.Length; i++)
            {
                HtmlList[i] = GetHtmlString(ByteList[i]);
                CharList[i] = (char)ByteList[i];
                StringList[i] = CharList[i].ToString();
            }
        }

        /// <summary>
        /// Encoding xml character
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private static string Encode(char Data)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Data == CharList[i])
                {
                    return HtmlList[i];
                }
            }
            return Data.ToString();
        }

        /// <summary>
        /// Encoding xml string
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static string Encode(string Data)
        {
            string result = string.Empty;

            for (int i = 0; i < Data.Length; i++)
            {
                result += Encode(Data[i]);
            }
            return result;
        }

        /// <summary>
        /// Decoding xml string
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static string Decode(string Data)
        {
            for (int i = 0; i < Count; i++)
            {
                Data = Data.Replace(HtmlList[i], StringList[i]);
            }
            return Data;
        }

        public static TreeNode XmlStringToTreeNode(string XmlString)
        {
            TreeNode Node = null;

            return Node;
        }

        public static string TreeNodeToXmlString(TreeNode Node)
        {
            string _XmlString = string.Empty;

            return _XmlString;
        }
    }

#endif
}
