/*
 * Handles page-to-page navigation in the add-station wizard. After a product is chosen, the wizard
 * goes to cloud settings or to the connection page, then to serial or TCP/IP settings, and finally
 * to a review page. Each forward step stores the page it leaves in PreviousTabPage. The COM and
 * TCP check boxes act as an exclusive pair.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using ClassLibraryBase;

namespace TelneTec
{
	public partial class FrmAddStation : System.Windows.Forms.Form
	{
		private void GoNext(Object sender,System.EventArgs e)
		{
			// Nothing happens until a product is chosen. WizardCtrl_SelectedIndexChanged clears
			// ProductSelected whenever the page at index 1 is shown, so going back there requires
			// choosing a product again.
			if (ProductSelected)
			{
				PreviousTabPage = WizardCtrl.SelectedTab;
				switch(SelectedProduct)
				{
					case CategoryTag.Cloud:
						WizardCtrl.SelectedTab=TabPageCloudSetting;
						break;
					default:
						WizardCtrl.SelectedTab=TabPageConnection;
						break;
				}
			}
		}
		private void GoTabPageReview(Object sender,System.EventArgs e)
		{
		    // When serial is chosen but no port is selected, the wizard stays on the current page
		    // and PreviousTabPage is left unchanged.
		    if (CheckBoxCOM.Checked==true && ComboBoxCommPort.SelectedIndex<0) {return;}
			PreviousTabPage = WizardCtrl.SelectedTab;
			TextBoxProduct.Text= Model;
			if (CheckBoxCOM.Checked==true)
			{TextBoxConnectionType.Text = StrSerialConnection;}
			else
			{TextBoxConnectionType.Text = StrTcpIpConnection;}
			WizardCtrl.SelectedTab = TabPageReview;
		}

		private void GoTabPageConnection(Object sender,System.EventArgs e)
		{
			WizardCtrl.SelectedTab = TabPageConnection;
		}
		private void GoTabPageSelectProductType(Object sender,System.EventArgs e)
		{
			WizardCtrl.SelectedTab = TabPageSelectProductType;
		}
		private void CheckBoxCOM_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBoxCOM.Checked==true)
			{
				CheckBoxCOM.ImageIndex = 1;
				CheckBoxTCP.ImageIndex = 0;
				// Clearing TCP runs its handler's else branch, which sets the same image indices
				// again (COM 1, TCP 0).
				CheckBoxTCP.Checked=false;
			}
			else
			{
				CheckBoxCOM.ImageIndex = 0;
				CheckBoxTCP.ImageIndex = 1;
			}
		}

		private void CheckBoxTCP_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBoxTCP.Checked==true)
			{
				CheckBoxCOM.ImageIndex = 0;
				CheckBoxTCP.ImageIndex = 1;
				CheckBoxCOM.Checked=false;
			}
			else
			{
				CheckBoxCOM.ImageIndex = 1;
				CheckBoxTCP.ImageIndex = 0;
			}
		}

		private void VistaButtonConnectionNext_Click(object sender, System.EventArgs e)
		{
			PreviousTabPage = WizardCtrl.SelectedTab;
			if (CheckBoxCOM.Checked==true)
			{
			    // Spaces and hyphens are removed so that, for example, "GT-324" and "Model 804"
			    // still match.
			    string strmodel = Model.Replace(" ", "").Replace("-", "");
			    if (strmodel.Contains("Model804") || strmodel.Contains("Model831") || strmodel.Contains("GT324"))
			    {
			        int index = this.ComboBoxBaudRate.Items.IndexOf("38400");
			        // The baud rate is preset only if "38400" is in the list; otherwise the
			        // current choice is kept.
			        if ((index >= 0)) { this.ComboBoxBaudRate.SelectedIndex = index; }
			    }
				WizardCtrl.SelectedTab=TabPageSerialPortSetting;
			}
			else
				WizardCtrl.SelectedTab=TabPageTcpIpSetting;
		}

		private void TextBoxCloudStationName_TextChanged(object sender, System.EventArgs e)
		{
			// The cloud name is copied to the station name, and Finish is enabled only while that
			// name is non-empty.
			TextBoxStationName.Text = TextBoxCloudStationName.Text;
			if (!string.IsNullOrEmpty(TextBoxCloudStationName.Text))
			{VistaButtonCloudSettingFinish.Enabled=true;}
			else
			{VistaButtonCloudSettingFinish.Enabled=false;}
		}

		private void WizardCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (WizardCtrl.SelectedIndex==1) {ProductSelected=false;}
		}
	    protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
