using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ClassLibraryBase;

namespace TelneTec {
  public partial class CometAbout : Form {
    /// <summary>
    /// WM_NCLBUTTONDOWN sent with HT_CAPTION makes Windows treat a press as a click on the caption
    /// bar, which starts a window drag.
    /// </summary>
    public const int WM_NCLBUTTONDOWN = 0xA1;
    public const int HT_CAPTION = 0x2;
    public const int HT_CLIENT = 0x1;

    [DllImport("user32.dll")]
    public static extern int SendMessage (IntPtr hWnd, int Msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture ();

    /// <summary>
    /// Assigned only in CometAbout_Load and stays null until then.
    /// </summary>
    MQTTSend.DORTEVIK_MQTT mqttSend;

    public const int WM_NCHITTEST = 0x84;

    /// <summary>
    /// Set this before showing the form to hide the registration inputs on load; ButtonSubmit_Click
    /// sets it to true after sending.
    /// </summary>
    public bool Registered { get; set; } = false;
    /// <summary>
    /// English fallbacks, replaced in GlobalizeText when a resource exists for their key.
    /// </summary>
    private string StrVersion = "Version";
    private string StrFillOutAllRequiredFields = "Please Fill Out All Required Fields!";
    private string StrNotice = "Notice";
    public CometAbout () {
      InitializeComponent ();
    }

    private void SendCompanyInfo () {
      mqttSend.send_topology_mqtt ();
    }
    #region Localize

    /// <summary>
    /// Each lookup passes the current text as the default, so a missing key keeps the English text.
    /// StrVersion must be localized here before CometAbout_Load builds the version label.
    /// </summary>
    private void GlobalizeText () {
      StrVersion = UtilityFunc.GetResourceString ("VER", StrVersion);
      StrFillOutAllRequiredFields = UtilityFunc.GetResourceString ("FilReqFld", StrFillOutAllRequiredFields);
      StrNotice = UtilityFunc.GetResourceString ("Notice", StrNotice);

      // The " yyyy" format adds a space and the current four-digit year after the localized
      // prefix.
      LabelCopyright.Text = UtilityFunc.GetResourceString ("CPRT", "Copyright ©") + DateTime.Now.ToString (" yyyy");

      ButtonWebSite.Text = UtilityFunc.GetResourceString ("WBST", ButtonWebSite.Text);
      ButtonOpenSettings.Text = UtilityFunc.GetResourceString ("OSF", ButtonOpenSettings.Text);
      ButtonLogFolder.Text = UtilityFunc.GetResourceString ("OLF", ButtonLogFolder.Text);

      ButtonSubmit.Text = UtilityFunc.GetResourceString ("SBMT", ButtonSubmit.Text);

      LabelPhoneNumber.Text = UtilityFunc.GetResourceString ("PHNO", LabelPhoneNumber.Text);
      LabelEmailAddress.Text = UtilityFunc.GetResourceString ("EMAIL", LabelEmailAddress.Text);
      LabelCompanyName.Text = UtilityFunc.GetResourceString ("CMPNAM", LabelCompanyName.Text);
      LabelRegisterComet.Text = UtilityFunc.GetResourceString ("REGCMT", LabelRegisterComet.Text);

      // Only the lead-in text is localized; " Comet!" is always appended.
      LabelThankYou.Text = UtilityFunc.GetResourceString ("THXREG", LabelThankYou.Text) + " Comet!";

      buttonService.Text = UtilityFunc.GetResourceString ("CTSRV", buttonService.Text);
      buttonSales.Text = UtilityFunc.GetResourceString ("CTSAL", buttonSales.Text);
    }
    #endregion
    private void CometAbout_Load (object sender, EventArgs e) {
      GlobalizeText ();
      LabelVersion.Text = StrVersion + " " + AccessoryLibrary.MainProgramVersion;
      mqttSend = new MQTTSend.DORTEVIK_MQTT ();
      if (Registered) {
        // LabelThankYou fills the same outer panel behind the inner one, so hiding the inner panel
        // shows the thank-you text.
        PanelRegisterInner.Visible = false;
        PanelSpacer1.Visible = false;
      }
      SendCompanyInfo ();
    }

    private void CometAbout_FormClosing (object sender, FormClosingEventArgs e) {
      mqttSend.do_disconnect ();
    }

    /// <summary>
    /// Releasing mouse capture first lets the synthetic caption click take over the drag.
    /// </summary>
    private void PictureBoxTitle_MouseDown (object sender, MouseEventArgs e) {
      if (e.Button == MouseButtons.Left) {
        ReleaseCapture ();
        SendMessage (Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
      }
    }

    private void ButtonClose_MouseEnter (object sender, EventArgs e) {
    }

    private void ButtonClose_MouseLeave (object sender, EventArgs e) {
    }

    private void ButtonClose_Click (object sender, EventArgs e) {
      Close ();
    }

    private void ButtonWebSite_Click (object sender, EventArgs e) {
      Process.Start ("http://www.vendor.example");
    }

    private void ButtonLogFolder_Click (object sender, EventArgs e) {
      Process.Start (DirectoryFunc.DefaultDiagnosticFolder);
    }

    private void ButtonOpenSettings_Click (object sender, EventArgs e) {
      Process.Start (DirectoryFunc.GetProjectUserIniFolder ("System", true));
    }

    private void ButtonSubmit_Click (object sender, EventArgs e) {
      // All three fields must be non-empty; text made only of spaces still passes this check.
      if (!string.IsNullOrEmpty (TextBoxCompanyName.Text) && !string.IsNullOrEmpty (TextBoxCompanyEmail.Text) && !string.IsNullOrEmpty (TextBoxCompanyPhone.Text)) {
        mqttSend.send_customer_info_mqtt (TextBoxCompanyEmail.Text, TextBoxCompanyName.Text, TextBoxCompanyPhone.Text);

        Registered = true;
        PanelRegisterInner.Visible = false;
        PanelSpacer1.Visible = false;
      }
      else {
        _ = MessageBox.Show (StrFillOutAllRequiredFields, StrNotice, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void buttonService_Click (object sender, EventArgs e) {
      Process.Start ("http://www.vendor.example/support/");
    }

    private void buttonSales_Click (object sender, EventArgs e) {
      Process.Start ("http://www.vendor.example/contact/");
    }
  }
}
