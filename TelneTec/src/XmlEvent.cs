using ClassLibraryBase;
using System.Windows.Forms;

namespace TelneTec
{
    /// <summary>
    /// XmlEvent Class
    /// </summary>
    public class XmlEvent
    {
        /// <summary>
        /// EventType
        /// </summary>
        public XmlTag EventType { get; private set; }

        /// <summary>
        /// EventValue
        /// </summary>
        public XmlTag EventValue { get; private set; }

        /// <summary>
        /// ItemValue
        /// </summary>
        public XmlTag ItemValue { get; private set; }

        /// <summary>
        /// EventNode
        /// </summary>
        public TreeNode EventNode { get; private set; }

        /// <summary>
        /// XmlEvent 初始化.
        /// </summary>
        /// <param name="EventType">事件类型</param>
        /// <param name="EventValue">類型數值</param>
        /// <param name="ItemValue">項目數值</param>
        /// <param name="EventNode">Node</param>
        public XmlEvent(XmlTag EventType, XmlTag EventValue, XmlTag ItemValue, TreeNode EventNode)
        { 
            // Event values are fixed at construction. Subscribers identify the message by
            // EventType together with EventValue, and ItemValue is XmlTag.None unless a reply
            // carries a sub-state such as OpenPort's Processing, Done or Failed.
            this.EventType = EventType;
            this.EventValue = EventValue;
            this.ItemValue = ItemValue;
            // EventNode is the node that raised the event, which may be a data folder rather than
            // the station node itself.
            this.EventNode = EventNode;
        }

    }

}
