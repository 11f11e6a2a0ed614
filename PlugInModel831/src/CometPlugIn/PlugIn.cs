/*
 * Windows Forms plug-in control for this device family, hidden from the designer toolbox; it owns
 * a components container that its Dispose override releases before the base control disposes.
 */
using System.ComponentModel ;

using PlugInModel831 ;

namespace CometPlugIn
{
  [ToolboxItem ( false )]
  public class PlugIn : PlugInModel831.PlugInDevice
  {
    private IContainer components ;

    public PlugIn ( )
    {
      InitializeComponent ( ) ;
    }


    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose ( ) ;
      }

      base.Dispose ( disposing ) ;
    }


    private void InitializeComponent ( )
    {
      components = new System.ComponentModel.Container() ;
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
    }
  }
}
