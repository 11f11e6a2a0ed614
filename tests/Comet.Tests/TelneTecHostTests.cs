using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryBase;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// The host side of the plug-in contract: UtilityFunc's reply parsing and TreeNodeControl storing
    /// what a plug-in calls back with in the station's Device.XML.
    /// </summary>
    public class TelneTecHostTests : IDisposable
    {
        private readonly string Folder;

        public TelneTecHostTests()
        {
            // xunit builds a new instance for each test, so every test gets its own folder and
            // Device.XML, and Dispose removes the folder with its contents.
            Folder = Path.Combine(Path.GetTempPath(), "TelneTecHostTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }

        [Fact]
        public void ParseRV_ReadsProductPartAndFirmware()
        {
            // The values are seeded with "x" so that a field the parser left untouched would show.
            string Product = "x", Part = "x", Firmware = "x";
            // Surrounding line breaks and the "RV 1" prefix are tolerated. The comma ends the
            // product, the next token is the part, and the rest, spaces included, is the firmware.
            Assert.True(UtilityFunc.ParseRV("\r\nRV 1 Widget Pro, 123-45 v1.2 b3\r\n", ref Product, ref Part, ref Firmware));
            Assert.Equal("Widget Pro", Product);
            Assert.Equal("123-45", Part);
            Assert.Equal("v1.2 b3", Firmware);

            // Without a comma the first two tokens are product and part, the rest is firmware.
            Assert.True(UtilityFunc.ParseRV("P 12 v3 r1", ref Product, ref Part, ref Firmware));
            Assert.Equal(new[] { "P", "12", "v3 r1" }, new[] { Product, Part, Firmware });
        }

        [Fact]
        public void ParseRV_RejectsRv2AndShortRepliesWithoutTouchingTheValues()
        {
            // Distinct seeds show that a rejected reply leaves every ref value as it was.
            string Product = "p", Part = "n", Firmware = "f";
            // Only reply version 1 is accepted.
            Assert.False(UtilityFunc.ParseRV("RV 2 Widget, 123-45 v1.2", ref Product, ref Part, ref Firmware));
            // A reply with no firmware after the part is rejected, with or without a comma.
            Assert.False(UtilityFunc.ParseRV("Widget, 123-45", ref Product, ref Part, ref Firmware));
            Assert.False(UtilityFunc.ParseRV("P 12", ref Product, ref Part, ref Firmware));
            Assert.Equal(new[] { "p", "n", "f" }, new[] { Product, Part, Firmware });
        }

        [Fact]
        public void IsUnlocked_AcceptsUnlockedOrOkAnywhereInAnyCase()
        {
            // The match is not limited to the first line, since the echoed command comes before
            // UNLOCKED.
            Assert.True(UtilityFunc.IsUnlocked("PW 1234\r\nUNLOCKED\r\n"));
            Assert.True(UtilityFunc.IsUnlocked("ok\r\n"));
            // LOCKED alone fails even though it is a substring of UNLOCKED.
            Assert.False(UtilityFunc.IsUnlocked("LOCKED\r\n"));
            Assert.False(UtilityFunc.IsUnlocked("Invalid Password\r\n"));
        }

        [Fact]
        public void NextTopOfHour_RoundsDownUpToFiveMinutesPastAndUpAfter()
        {
            // Up to 10:05:59 the current hour counts, from 10:06:00 on it is the next hour, and
            // 23:30 rolls over to midnight of the next day.
            Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), UtilityFunc.NextTopOfHour(new DateTime(2024, 5, 1, 10, 5, 59)));
            Assert.Equal(new DateTime(2024, 5, 1, 11, 0, 0), UtilityFunc.NextTopOfHour(new DateTime(2024, 5, 1, 10, 6, 0)));
            Assert.Equal(new DateTime(2024, 5, 2, 0, 0, 0), UtilityFunc.NextTopOfHour(new DateTime(2024, 5, 1, 23, 30, 0)));
        }

        /// <summary>
        /// A station node over a Device.XML written as the Add Station wizard leaves it.
        /// </summary>
        private TreeNodeControl CreateStation(out TreeNode Node)
        {
            XmlControl Device = new XmlControl(XmlTag.Root);
            Device.UpdateXmlElement(null, new object[] { XmlTag.Device, XmlTag.StationName }, "Lab");
            Device.UpdateXmlElement(null, new object[] { XmlTag.Device, XmlTag.SerialNumber }, "OLD1");
            Device.UpdateXmlElement(null, new object[] { XmlTag.Device, XmlTag.Firmware }, "v1.0");
            // This is a positive stored value that a non-positive LastRecUtc reply must leave in
            // place.
            Device.UpdateXmlElement(null, new object[] { XmlTag.Device, XmlTag.LastRecUtc }, 500L);
            Device.WriteToFile(UtilityFunc.GetDeviceXmlFileName(Folder));

            Node = new TreeNode("Lab (OLD1)");
            TreeNodeControl Ctrl = new TreeNodeControl(Node, TreeNodeType.Station, Device.ToString(), new Panel(), new Panel());
            // FullPath must point at Folder for ExecCallBack's saves to land where SavedValue
            // reads them.
            Ctrl.FullPath = Folder;
            Node.Tag = Ctrl;
            return Ctrl;
        }

        private string SavedValue(XmlTag Tag)
        {
            XmlControl Saved = XmlControl.ReadXmlFile(UtilityFunc.GetDeviceXmlFileName(Folder));
            // The tag is searched inside the Device element, not anywhere in the file.
            return XmlControlBase.GetItemValue(Saved.Search(Saved.Search(null, XmlTag.Device, true), Tag, true));
        }

        [Fact]
        public void ToXmlTag_AnswersTheDataAndAlarmDownloadsUnderTheirRetrieveTags()
        {
            Assert.Equal(XmlTag.RetrieveData, UtilityFunc.ToXmlTag(ClassLibraryGenericDevice.ThreadJobType.RetrieveRecords));
            Assert.Equal(XmlTag.RetrieveAlarm, UtilityFunc.ToXmlTag(ClassLibraryGenericDevice.ThreadJobType.RetrieveAlarmLog));
            Assert.Equal(XmlTag.RetrieveRBAM, UtilityFunc.ToXmlTag(ClassLibraryGenericDevice.ThreadJobType.RetrieveRbam));
        }

        [Fact]
        public void ExecCallBack_SavesNewDeviceInfoAndResponseIntoDeviceXml()
        {
            TreeNode Node;
            TreeNodeControl Ctrl = CreateStation(out Node);

            Ctrl.ExecCallBack("<Root><NewDeviceInfo><SerialNumber>A12</SerialNumber><Firmware>v2.1</Firmware></NewDeviceInfo>" +
                              "<Response><RetrieveData>Done</RetrieveData><LastRecUtc>1700000000000</LastRecUtc><TimeZoneID>UTC</TimeZoneID></Response></Root>");

            Assert.Equal("A12", SavedValue(XmlTag.SerialNumber));
            Assert.Equal("v2.1", SavedValue(XmlTag.Firmware));
            Assert.Equal("1700000000000", SavedValue(XmlTag.LastRecUtc));
            Assert.Equal("UTC", SavedValue(XmlTag.TimeZoneID));
            // With a serial number the label becomes "serial - station name", replacing the "Lab
            // (OLD1)" text set up above.
            Assert.Equal("A12 - Lab", Node.Text);
            // The station keeps the saved text for the next query to the plug-in.
            Assert.Contains("<SerialNumber>A12</SerialNumber>", Ctrl.DeviceXmlString);
        }

        [Fact]
        public void ExecCallBack_EmptyIdentityAndNonPositiveLastRecUtcKeepTheStoredValues()
        {
            TreeNode Node;
            TreeNodeControl Ctrl = CreateStation(out Node);

            Ctrl.ExecCallBack("<Root><NewDeviceInfo><SerialNumber></SerialNumber><Firmware>v3</Firmware></NewDeviceInfo>" +
                              "<Response><LastRecUtc>0</LastRecUtc></Response></Root>");

            // An empty serial number is ignored, yet the non-empty firmware in the same reply is
            // still saved.
            Assert.Equal("OLD1", SavedValue(XmlTag.SerialNumber));
            Assert.Equal("v3", SavedValue(XmlTag.Firmware));
            // A LastRecUtc of 0 is dropped and the stored 500 stays.
            Assert.Equal("500", SavedValue(XmlTag.LastRecUtc));
            // No serial number or location in the reply: the label is the station name alone.
            Assert.Equal("Lab", Node.Text);
        }

        [Fact]
        public void ExecCallBack_LastRetrieveKeepsValuesAndIsReplacedNotMerged()
        {
            TreeNode Node;
            TreeNodeControl Ctrl = CreateStation(out Node);

            Ctrl.ExecCallBack("<Root><Response><LastRetrieve><RetrieveData><Last>24</Last></RetrieveData><RetrieveAlarm><All /></RetrieveAlarm></LastRetrieve></Response></Root>");
            XmlControl Saved = XmlControl.ReadXmlFile(UtilityFunc.GetDeviceXmlFileName(Folder));
            Assert.Equal("24", XmlControlBase.GetItemValue(Saved.Search(null, new object[] { XmlTag.Device, XmlTag.LastRetrieve, XmlTag.RetrieveData, XmlTag.Last }, false)));

            // This second reply names only RetrieveSettings, and the checks below show the stored
            // LastRetrieve is replaced whole.
            Ctrl.ExecCallBack("<Root><Response><LastRetrieve><RetrieveSettings /></LastRetrieve></Response></Root>");
            Saved = XmlControl.ReadXmlFile(UtilityFunc.GetDeviceXmlFileName(Folder));
            XmlNode LastRetrieve = Saved.Search(null, new object[] { XmlTag.Device, XmlTag.LastRetrieve }, false);
            // With one child left, the RetrieveData and RetrieveAlarm entries from the first reply
            // are gone.
            Assert.Equal(1, LastRetrieve.ChildNodes.Count);
            Assert.Equal("RetrieveSettings", LastRetrieve.FirstChild.Name);
        }

        [Fact]
        public void ExecCallBack_PortStateColoursTheNodeAndTriggerBecomesACommand()
        {
            TreeNode Node;
            TreeNodeControl Ctrl = CreateStation(out Node);
            List<XmlEvent> Events = new List<XmlEvent>();
            Ctrl.OnPlugInMsg += (s, e) => Events.Add(e.Argument);

            Ctrl.ExecCallBack("<Root><Response><OpenPort>Done</OpenPort></Response></Root>");
            // An open port shows the station in red, and closing it restores the default text
            // colour.
            Assert.Equal(Color.Red, Node.ForeColor);
            Ctrl.ExecCallBack("<Root><Response><ClosePort>Done</ClosePort></Response></Root>");
            Assert.Equal(SystemColors.WindowText, Node.ForeColor);
            // Unknown trigger names are skipped; known ones are passed on as commands.
            Ctrl.ExecCallBack("<Root><Trigger><NoSuchCommand /><Retrieve /></Trigger></Root>");

            // The three events are two responses and one command, so NoSuchCommand raised no
            // event.
            Assert.Equal(3, Events.Count);
            Assert.Equal(new[] { XmlTag.Response, XmlTag.OpenPort, XmlTag.Done }, new[] { Events[0].EventType, Events[0].EventValue, Events[0].ItemValue });
            Assert.Equal(new[] { XmlTag.Response, XmlTag.ClosePort }, new[] { Events[1].EventType, Events[1].EventValue });
            Assert.Equal(new[] { XmlTag.Command, XmlTag.Retrieve }, new[] { Events[2].EventType, Events[2].EventValue });
            // The command event carries the station's node.
            Assert.Same(Node, Events[2].EventNode);
        }
    }
}
