using System.Drawing;

namespace CYLEVIO {
  public class DTMBaseDisplayControl : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager { public DTMBaseDisplayControl(string n){} public DTMBaseDisplayControl(string n, bool b){} protected virtual void OnInitialised(){} public bool ShowLogo{get;set;} public Rectangle ClipRectangle{get;set;}
   public string DisplayName{get{return null;}} protected void SetDisplayName(string n){} protected CWGenericSDKModule.IXPComponentManager ComponentManager{get{return null;}}
   public void OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState s){} public void InitializeControl(CWGenericSDKModule.IXPComponentManager c, SELBERO.BaseUI.IBaseDisplayManager d){} public void Lock(){} public void Unlock(){} }
  public class DTMHeaderControl : System.Windows.Forms.UserControl { public bool ShowBorder{get;set;} }
}
