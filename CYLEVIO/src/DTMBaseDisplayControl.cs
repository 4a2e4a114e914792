using System.Drawing;

namespace CYLEVIO {
  /// <summary>
  /// Base of every display page: a page of the SDK container, shown under its menu variable name.
  /// The IBaseVariableManager members are public so that a page can re-implement InitializeControl.
  /// </summary>
  public class DTMBaseDisplayControl : SELBERO.BaseUI.GenericControl.BaseDisplayControl, SELBERO.BaseUI.IBaseVariableManager {
    public DTMBaseDisplayControl(string displayName) : base(displayName) {}
    public DTMBaseDisplayControl(string displayName, bool b) : base(displayName, b) {}

    /// <summary>Whether the page shows the device logo; every page sets it off.</summary>
    public bool ShowLogo { get; set; }
    /// <summary>The area of the page the base paint leaves to the page.</summary>
    public Rectangle ClipRectangle { get; set; }

    public void OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState status) {}
    public void InitializeControl(CWGenericSDKModule.IXPComponentManager componentManager, SELBERO.BaseUI.IBaseDisplayManager displayManager) {}
    public void Lock() {}
    public void Unlock() {}
  }

  /// <summary>
  /// The header above the pages: the DTM's device name and the tag of this instance.
  /// </summary>
  public class DTMHeaderControl : SELBERO.BaseUI.GenericControl.BaseControl {
    private readonly SELBERO.BaseUI.GenericControl.BaseLabel lblDevice = new SELBERO.BaseUI.GenericControl.BaseLabel();
    private readonly SELBERO.BaseUI.GenericControl.BaseLabel lblTag = new SELBERO.BaseUI.GenericControl.BaseLabel();

    public DTMHeaderControl() {
      BackColor = Color.White;
      lblDevice.Font = new Font("Arial", 14.25F, FontStyle.Bold);
      lblDevice.SetBounds(12, 16, 600, 28);
      lblDevice.VariableName = VAR.DtmDeviceName.ToString();
      lblDevice.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.WithoutLabel;
      lblTag.SetBounds(12, 52, 600, 20);
      lblTag.VariableName = VAR.Tag.ToString();
      lblTag.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.WithoutLabel;
      Controls.Add(lblDevice);
      Controls.Add(lblTag);
    }
  }
}
