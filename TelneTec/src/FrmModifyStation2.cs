using ClassLibraryBase;
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;

namespace TelneTec
{
  /// <summary>
  /// Modify Station: the Add Station wizard opened on an existing station's Device.XML, at the
  /// connection page (the cloud setting page for a cloud device). The model cannot change, so the
  /// back buttons to the product pages are hidden. Finish updates the read document in place
  /// (ComposeDeviceXml reuses DeviceXmlCtrl), so the station's other items are kept.
  /// </summary>
  public class FrmModifyStation2 : FrmAddStation
  {
    /// <summary>
    /// The wizard's controls by their designer names.
    /// </summary>
    private T Find<T>(string Name) where T : Control
    {
      return this.Controls.Find(Name, true)[0] as T;
    }

    /// <summary>
    /// Fills the wizard from the file. False, with nothing filled, when the file cannot be read or
    /// parsed, has no Device element, or names a model no loaded plug-in offers.
    /// </summary>
    public bool ReadDeviceXml(string XmlFileName)
    {
      XmlControl XmlCtrl = XmlControl.ReadXmlFile(XmlFileName);
      if (XmlCtrl == null)
        return false;

      XmlNode DeviceNode = XmlCtrl.Search(null, XmlTag.Device, true);
      if (DeviceNode == null)
        return false;

      PlugInInfoType PlugInInfo = UtilityFunc.GetPlugInInfo(XmlControlBase.GetItemValue(XmlCtrl.Search(DeviceNode, XmlTag.Model, true)));
      if (PlugInInfo == null)
        return false;

      this.DeviceXmlCtrl = XmlCtrl;
      this.SelectedModel = PlugInInfo;
      this.ConnectInfo = XmlControl.PopConnectInfo(XmlCtrl);

      this.Find<MaskedTextBox>("MaskedTextBoxSN").Text = this.GetDeviceItem(XmlTag.SerialNumber);
      // The key is stored as the box's text, dashes included; the mask puts its own dashes back.
      this.Find<MaskedTextBox>("MaskedTextBoxApiKey").Text = this.ConnectInfo.CloudInfo.ApiKey.Replace("-", string.Empty);

      ComboBox ComboBoxCommPort = this.Find<ComboBox>("ComboBoxCommPort");
      ComboBoxCommPort.Items.AddRange(SerialPort.GetPortNames());
      ComboBoxCommPort.SelectedItem = this.ConnectInfo.ComPortInfo.ComPortName;
      if (this.ConnectInfo.ComPortInfo.BaudRate > 0)
        this.Find<ComboBox>("ComboBoxBaudRate").Text = this.ConnectInfo.ComPortInfo.BaudRate.ToString();

      this.Find<MaskedTextBox>("MaskedTextBoxIpAddress").Text = this.ConnectInfo.NetWorkInfo.IpAddress;
      // A serial station keeps port 0 in its file, which is below the box's minimum.
      NumericUpDown NumericUpDownIpPort = this.Find<NumericUpDown>("NumericUpDownIpPort");
      if ((this.ConnectInfo.NetWorkInfo.IpPort >= NumericUpDownIpPort.Minimum) && (this.ConnectInfo.NetWorkInfo.IpPort <= NumericUpDownIpPort.Maximum))
        NumericUpDownIpPort.Value = this.ConnectInfo.NetWorkInfo.IpPort;
      this.Find<MaskedTextBox>("MaskedTextBoxSwitchPort1").Text = this.ConnectInfo.ModemInfo.SwitchPort;

      this.Find<CheckBox>("CheckBoxCOM").Checked = (this.ConnectInfo.ConnectType == ConnectType.SerialPort);
      this.Find<CheckBox>("CheckBoxTCP").Checked = (this.ConnectInfo.ConnectType == ConnectType.TcpIp);

      // The name is filled last, so the Finish check sees the connection above. The cloud page
      // copies its name into the review page's box.
      string StationName = this.GetDeviceItem(XmlTag.StationName);
      if (PlugInInfo.IsCloudDevice)
        this.Find<TextBox>("TextBoxCloudStationName").Text = StationName;
      else
        this.Find<TextBox>("TextBoxStationName").Text = StationName;

      this.Find<Control>("VistaButtonConnectionBack").Visible = false;
      this.Find<Control>("VistaButtonCloudSettingBack").Visible = false;
      this.Find<WizardControl>("WizardCtrl").SelectedTab = this.Find<TabPage>(PlugInInfo.IsCloudDevice ? "TabPageCloudSetting" : "TabPageConnection");

      return true;
    }

    private string GetDeviceItem(XmlTag Tag)
    {
      XmlNode DeviceNode = this.DeviceXmlCtrl.Search(null, XmlTag.Device, true);
      return XmlControlBase.GetItemValue(this.DeviceXmlCtrl.Search(DeviceNode, Tag, true));
    }

    public string SerialNumber
    {
      get { return this.GetDeviceItem(XmlTag.SerialNumber); }
    }

    /// <summary>
    /// Not edited here: the instrument reports it (NewDeviceInfo).
    /// </summary>
    public string LocationID
    {
      get { return this.GetDeviceItem(XmlTag.LocationID); }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      this.Text = UtilityFunc.GetResourceString("MODSTN", "Modify Station");
    }
  }
}
