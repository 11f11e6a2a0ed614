using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ClassLibraryBase
{
    /// <summary>
    /// An XML document addressed by element names. Names and values may be any object (usually
    /// enum values); an element is named by the name's text and holds the value's text. A null
    /// node stands for the root element.
    /// </summary>
    public class XmlControlBase : XmlDocument
    {
        protected XmlControlBase()
        {
        }

        /// <summary>
        /// A document holding only the root element named RootName.
        /// </summary>
        public XmlControlBase(object RootName)
        {
            AppendChild(CreateElement(RootName.ToString()));
        }

        public override string ToString()
        {
            return OuterXml;
        }

        public void WriteToFile(string FileName)
        {
            Save(FileName);
        }

        #region Search
        /// <summary>
        /// The first element named Name below Node (the root element when null): among its
        /// children, or at any depth when Recursive, in document order. Null when there is none.
        /// </summary>
        public XmlNode Search(XmlNode Node, object Name, bool Recursive)
        {
            XmlNode Parent = Node ?? DocumentElement;
            if (Parent == null)
                return null;

            string ElementName = Name.ToString();
            for (XmlNode Child = Parent.FirstChild; Child != null; Child = Child.NextSibling)
            {
                if (Child.NodeType != XmlNodeType.Element)
                    continue;
                if (Child.Name == ElementName)
                    return Child;
                if (Recursive)
                {
                    XmlNode Found = Search(Child, Name, true);
                    if (Found != null)
                        return Found;
                }
            }
            return null;
        }

        /// <summary>
        /// Follows a path of names down from Node, each step searched as in Search(Node, Name,
        /// Recursive).
        /// </summary>
        public XmlNode Search(XmlNode Node, object[] NameList, bool Recursive)
        {
            XmlNode Found = Node ?? DocumentElement;
            foreach (object Name in NameList)
            {
                Found = Search(Found, Name, Recursive);
                if (Found == null)
                    return null;
            }
            return Found;
        }
        #endregion

        #region Update / Remove
        /// <summary>
        /// The child element named Name of Node (the root element when null), added when missing.
        /// A non-null Value replaces its content with the value's text; a null Value leaves the
        /// content as it is.
        /// </summary>
        public XmlNode UpdateXmlElement(XmlNode Node, object Name, object Value)
        {
            XmlNode Parent = Node ?? DocumentElement;
            string ElementName = Name.ToString();

            XmlNode Element = null;
            for (XmlNode Child = Parent.FirstChild; Child != null; Child = Child.NextSibling)
            {
                if (Child.NodeType == XmlNodeType.Element && Child.Name == ElementName)
                {
                    Element = Child;
                    break;
                }
            }
            if (Element == null)
            {
                Element = Parent.AppendChild(CreateElement(ElementName));
            }

            if (Value != null)
            {
                Element.InnerText = ValueToString(Value);
            }
            return Element;
        }

        /// <summary>
        /// Walks (and adds where missing) the path of names, then sets Value on the last element.
        /// </summary>
        public XmlNode UpdateXmlElement(XmlNode Node, object[] NameList, object Value)
        {
            return UpdateXmlElement(Node, new List<object>(NameList), Value);
        }

        public XmlNode UpdateXmlElement(XmlNode Node, List<object> NameList, object Value)
        {
            XmlNode Element = Node ?? DocumentElement;
            for (int i = 0; i < NameList.Count; i++)
            {
                Element = UpdateXmlElement(Element, NameList[i], (i == NameList.Count - 1) ? Value : null);
            }
            return Element;
        }

        /// <summary>
        /// Node/Name1/Name2 = Value, e.g. Response/OpenPort = Done.
        /// </summary>
        public XmlNode UpdateXmlElement(XmlNode Node, object Name1, object Name2, object Value)
        {
            return UpdateXmlElement(Node, new List<object> { Name1, Name2 }, Value);
        }

        /// <summary>
        /// Removes every element named Name directly under the root element.
        /// </summary>
        public void RemoveXmlElement(object Name)
        {
            XmlNode Root = DocumentElement;
            if (Root == null)
                return;

            XmlNode Element;
            while ((Element = Search(Root, Name, false)) != null)
            {
                Root.RemoveChild(Element);
            }
        }

        private static string ValueToString(object Value)
        {
            IFormattable Formattable = Value as IFormattable;
            if (Formattable != null)
                return Formattable.ToString(null, CultureInfo.InvariantCulture);
            return Value.ToString();
        }
        #endregion

        #region GetItemValue
        /// <summary>
        /// The text of the node: its own text, without that of child elements. Empty for a null
        /// node.
        /// </summary>
        public static string GetItemValue(XmlNode Node)
        {
            if (Node == null)
                return string.Empty;

            if (Node.NodeType == XmlNodeType.Element && Node.SelectSingleNode("*") != null)
            {
                StringBuilder Text = new StringBuilder();
                for (XmlNode Child = Node.FirstChild; Child != null; Child = Child.NextSibling)
                {
                    if (Child.NodeType == XmlNodeType.Text || Child.NodeType == XmlNodeType.CDATA)
                        Text.Append(Child.Value);
                }
                return Text.ToString();
            }
            return Node.InnerText;
        }

        /// <summary>
        /// The node's text, or DefaultValue when the node is missing or empty.
        /// </summary>
        public static string GetItemValue(XmlNode Node, string DefaultValue)
        {
            string Value = GetItemValue(Node);
            return string.IsNullOrEmpty(Value) ? DefaultValue : Value;
        }

        public static bool GetItemValue(XmlNode Node, bool DefaultValue)
        {
            bool Value;
            return bool.TryParse(GetItemValue(Node).Trim(), out Value) ? Value : DefaultValue;
        }

        public static int GetItemValue(XmlNode Node, int DefaultValue)
        {
            int Value;
            return int.TryParse(GetItemValue(Node), NumberStyles.Integer, CultureInfo.InvariantCulture, out Value) ? Value : DefaultValue;
        }

        public static long GetItemValue(XmlNode Node, long DefaultValue)
        {
            long Value;
            return long.TryParse(GetItemValue(Node), NumberStyles.Integer, CultureInfo.InvariantCulture, out Value) ? Value : DefaultValue;
        }
        #endregion

        /// <summary>
        /// The XML text indented for reading; the text unchanged when it is not XML.
        /// </summary>
        public static string FormatXmlLinq(string XmlString)
        {
            try
            {
                return XDocument.Parse(XmlString).ToString();
            }
            catch (XmlException)
            {
                return XmlString;
            }
        }
    }
}
