/*
 * Shows a panel that holds only a bold heading label, which the constructor binds to the
 * configuration menu's variable name. The designer method creates and places the label, the
 * constructor sets the background colour and that binding, and Dispose releases components when
 * disposing is true.
 */
using System.Xml.Serialization;
using DTMCommon;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CYLEVIO
{
    [ComVisible(false)]
    public class DisplayConfiguration : DTMBaseDisplayControl
    {
        private BaseLabel lblMenuConfiguration;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public DisplayConfiguration()
            : base(VAR.MenuConfiguration.ToString())
        {
            // Has to run before the binding below, since lblMenuConfiguration is only created
            // inside InitializeComponent.
            InitializeComponent();
            
            this.BackColor = Consts.CCOLOR_DEFBACKCOLOR;

            lblMenuConfiguration.VariableName = VAR.MenuConfiguration.ToString();

            ShowLogo = false;
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is never assigned in this class, so the null check is what lets
                // disposal go on to the base call without throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMenuConfiguration = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.SuspendLayout();
            // 
            // lblMenuConfiguration
            //
            this.lblMenuConfiguration.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblMenuConfiguration.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuConfiguration.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblMenuConfiguration.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblMenuConfiguration.Location = new System.Drawing.Point(8, 6);
            this.lblMenuConfiguration.Name = "lblMenuConfiguration";
            this.lblMenuConfiguration.Size = new System.Drawing.Size(252, 28);
            this.lblMenuConfiguration.TabIndex = 83;
            this.lblMenuConfiguration.Text = "#DtmInformatio#";
            this.lblMenuConfiguration.UseValidity = true;
            this.lblMenuConfiguration.VariableName = "";

            // 
            // DisplayConfiguration
            // 
            this.Controls.Add(this.lblMenuConfiguration);
            this.Name = "DisplayConfiguration";
            this.Size = new System.Drawing.Size(514, 314);

            this.ResumeLayout(false);
        }
        #endregion
    }
}
