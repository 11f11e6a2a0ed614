/*
 * Each XmlMonitorItem holds one XML message with its source, its direction and the local time at
 * which it was built, and renders a fixed-width label for listing. XmlMonitor keeps one shared
 * XmlMonitorWindow, created by its static initializer, and switches its visibility.
 */
using System;


namespace TelneTec
{
    public class XmlMonitorItem
    {
        public enum XmlDirectionType
        {
            PlugIn, Return, CallBack, RetrFunc, Host
        }

        public XmlDirectionType Direction
        {
            get;

            private set;
        }

        public string XmlString
        {
            get;

            private set;
        }


        public DateTime XmlTime
        {
            get;

            private set;
        }

        public string From
        {
            get;

            private set;
        }

        public XmlMonitorItem(string From, XmlDirectionType Direction, string XmlString)
        {
            this.XmlTime = DateTime.Now;
            this.Direction = Direction;

            this.From = From;

            // The stored text is the result of XmlControl.FormatXmlLinq, not the raw argument.
            this.XmlString = XmlControl.FormatXmlLinq(XmlString);
        }

        /// <summary>
        /// The width is the length of "CallBack" (8) plus 20, so 28. ToString pads the "From
        /// --&gt;&gt; Direction" text to 28 so the timestamps line up. PadRight leaves a longer
        /// label unchanged.
        /// </summary>
        static int LabelLength = ( XmlDirectionType.CallBack.ToString()).Length + 20;

        public override string ToString()
        {
            return  (From + " -->> " + Direction.ToString()).PadRight(LabelLength) +XmlTime.ToString(UtilityFunc.DateTimeFormatCSV);
        }
    }


    /// <summary>
    /// Xml Monitor for debug, not available any more
    /// </summary>
    public class XmlMonitor
    {

        static XmlMonitorWindow XmlMonitorWindow = new XmlMonitorWindow();

        public static void Push(string From, XmlMonitorItem.XmlDirectionType Direction, string XmlString)
        {
        }

        public static void ToggleXmlMonitorWindow()
        {
            // If the window is visible, it is hidden. Otherwise it is shown and brought in front
            // of other windows.
            if (XmlMonitorWindow.Visible)
            {
                XmlMonitorWindow.Hide();
            }
            else
            {
                XmlMonitorWindow.Show();
                XmlMonitorWindow.BringToFront();
            }
        }
    }
}
