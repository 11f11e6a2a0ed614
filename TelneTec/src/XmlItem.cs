using ClassLibraryBase;

namespace TelneTec
{
    /// <summary>
    /// XmlItem Class
    /// </summary>
    public class XmlItem
    {
        /// <summary>
        /// Value
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// XmlName
        /// </summary>
        public XmlTag XmlName { get; private set; }

        /// <summary>
        /// ResponseXmlCtrl
        /// </summary>
        public XmlControl ResponseXmlCtrl { get; private set; }

        /// <summary>
        /// CallBack
        /// </summary>
        public InterfaceCallBack CallBack { get; private set; }
       
        /// <summary>
        /// XmlItem 初始化, with no value.
        /// </summary>
        /// <param name="XmlName">Xml名称</param>
        public XmlItem(XmlTag XmlName)
            : this(XmlName, null)
        {
        }

        /// <summary>
        /// XmlItem 初始化.
        /// </summary>
        /// <param name="XmlName">Xml名称</param>
        /// <param name="Value">數值</param>
        public XmlItem(XmlTag XmlName, object Value)
        {
            // Both XmlItem constructors leave ResponseXmlCtrl and CallBack null unless the
            // four-argument form is used. The ExecQuery methods read only XmlName and Value.
            this.XmlName = XmlName;
            this.Value = Value;
        }

        /// <summary>
        /// XmlItem 初始化.
        /// </summary>
        /// <param name="XmlName">Xml名称</param>
        /// <param name="Value">數值</param>
        /// <param name="ResponseXmlCtrl">接受回應</param>
        /// <param name="CallBack">回呼介面</param>
        public XmlItem(XmlTag XmlName, object Value, XmlControl ResponseXmlCtrl, InterfaceCallBack CallBack)
        {
            // XmlName names the element that ExecQuery writes under the section node, and Value
            // becomes its content.
            this.XmlName = XmlName;
            this.Value = Value;
            this.ResponseXmlCtrl = ResponseXmlCtrl;
            this.CallBack = CallBack;
        }

    }

}
