/*
 * A COM-visible WinForms control that lays out a device's parameter screens. It has a header at
 * the top, a left panel with a tree and a small button strip, a splitter, and a main panel where
 * every display page is docked to fill the same space. Discard, Apply and Close buttons sit along
 * the bottom. The constructor builds the layout, sets immediate write mode, binds each button to a
 * VAR name and gives the two output pages the identifiers 1 and 2. Apply and Close both call
 * dispOutput2.PrepareApply, then validate, and write only if validation passes. Close then also
 * closes the UI, and Discard drops unsaved changes.
 */
using System;
using System.Drawing; 
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.BaseUI.Container;

namespace CYLEVIO
{
  /// <summary>
  /// Parameter GUI of the DTM.
  /// </summary>
  [Guid("3A215996-7642-43BF-AE2C-2D74DC96DFBD")]
	[ProgId("CyleVio.ParameterControl")]
	[ComVisible(true)]
  public class ParameterControl : FDTBaseContainerControl
  {
    #region DTM GUI controls
    /// <summary>
    /// Docked at the top with a height of 100; chkShowHeader shows and hides it.
    /// </summary>
    private DTMHeaderControl headerControl;
    /// <summary>
    /// Sits at x 164, right after the 164-wide left panel, and is 4 wide, so the main panel starts
    /// at x 168.
    /// </summary>
    private System.Windows.Forms.Splitter splitVertical;
    private System.Windows.Forms.Panel panelBottom;
    #endregion

    #region Additional Displays
    /// <summary>
    /// Each display page below is docked Fill at 828x380 inside pnlMain, so all of them take up the
    /// same area.
    /// </summary>
    private CYLEVIO.DisplayConfigurationMeasurement dispConfigurationMeasurement;
    private CYLEVIO.DisplayConfigurationInputData dispConfigurationInputData;
    private CYLEVIO.DisplayDiagnosis dispDiagnosis;
    private CYLEVIO.DisplayService dispService;
    private CYLEVIO.DisplayAbout dispAbout;
    private CYLEVIO.DisplayTrend dispTrend;
    /// <summary>
    /// dispOutput1 and dispOutput2 share one type and differ only by the identifier passed to
    /// InitializeDisplay in the constructor.
    /// </summary>
    private CYLEVIO.DisplayOutput dispOutput1;
    private CYLEVIO.DisplayOutput dispOutput2;
    private CYLEVIO.DisplayIdentification dispInfo;
    /// <summary>
    /// Docked Fill, so it takes whatever space is left after the header, bottom panel, left panel
    /// and splitter.
    /// </summary>
    private System.Windows.Forms.Panel pnlMain;
    private CYLEVIO.DisplayConfigurationUserInterface displayConfigurationUserInterface;
    private CYLEVIO.DisplayIdentification dispIdentification;
    private CYLEVIO.DisplayConfiguration displayConfiguration;
    private CYLEVIO.DisplayDistance displayDistance;
    #endregion

    #region Main Tree menu
    /// <summary>
    /// Holds the Fill-docked tree below a 3-pixel spacer and a 32-pixel button strip.
    /// </summary>
    private System.Windows.Forms.Panel panelLeft;
    private CYLEVIO.DTMTreeControl treeControl;
    private System.Windows.Forms.Panel panelLeftSplit;
    private System.Windows.Forms.Panel panelTreeButtons; 
    #endregion

    #region DTM GUI bottom panel buttons
    /// <summary>
    /// btDefaultValues, btDownload and btUpload are created disabled and hidden; the constructor
    /// still gives them variable names.
    /// </summary>
    private SELBERO.BaseUI.GenericControl.BaseButton btDefaultValues;
    /// <summary>
    /// Starts checked, so the header is visible at first. Its CheckedChanged handler is attached in
    /// the constructor, not in InitializeComponent.
    /// </summary>
    private SELBERO.BaseUI.GenericControl.BaseCheckBox chkShowHeader;
    private SELBERO.BaseUI.GenericControl.BaseButton btDownload;
    private SELBERO.BaseUI.GenericControl.BaseButton btUpload;
    /// <summary>
    /// The three bottom buttons are anchored top-right and placed 90 pixels apart, at x 726, 816
    /// and 906.
    /// </summary>
    private SELBERO.BaseUI.GenericControl.BaseButton btApply;
    private SELBERO.BaseUI.GenericControl.BaseButton btClose;
    private SELBERO.BaseUI.GenericControl.BaseButton btDiscard;
    #endregion

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components;
    
    /// <summary>
    /// Registers the class as a control (only needed for SDK Container/GUI)
    /// </summary>
    [ComRegisterFunction]
    static void ComRegister(Type t) 
    {
      // Hands registration to the SDK GUI container so the control can be hosted.
      FDTGuiContainerControl.ComRegisterGui(t);
    }
    
    /// <summary>
    /// Unregisters the class (only needed for SDK Container/GUI)
    /// </summary>
    [ComUnregisterFunction]
    static void ComUnregister(Type t) 
    {
      FDTGuiContainerControl.ComUnregisterGui(t);
    }
    
    /// <summary>
    /// Constructor of ParameterControl
    /// </summary>
    public ParameterControl()
    {
      // Must run first, because every later statement in the constructor uses controls that it
      // creates.
      InitializeComponent();
      
      this.BackColor = DTMCommon.Consts.CCOLOR_DEFBACKCOLOR;
      
      // Parameter edits are written at once instead of being held until Apply.
      base.DefaultWriteValueMode = enumWriteValueMode.Immediately;
      base.SetWriteMenu(VAR.MenuParameter.ToString());      
      
      // Load the Output Identifier in the Output displays
      dispOutput1.InitializeDisplay(1);
      // Output 1 and output 2 get different identifiers so each page works on its own output.
      dispOutput2.InitializeDisplay(2);
      
      // Set the parameter names of the buttons. 
      chkShowHeader.VariableName = VAR.ButtonShowHeader.ToString();
      // Each button is bound by the enum member's name, which ToString returns.
      btDefaultValues.VariableName = VAR.DtmDefaultSetting.ToString();
      btUpload.VariableName = VAR.ButtonUpload.ToString();
      btDownload.VariableName = VAR.ButtonDownload.ToString();
      btApply.VariableName = VAR.ButtonApply.ToString();
      btClose.VariableName = VAR.ButtonClose.ToString();
      btDiscard.VariableName = VAR.ButtonDiscard.ToString();
      
      // The Show Header check box has a special event handler
      this.chkShowHeader.CheckedChanged += new System.EventHandler(this.chkShowHeader_CheckedChanged);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only managed components are released on the disposing path; base.Dispose runs in both
      // cases.
      if(disposing)
      {
        if (components != null) 
        {
          components.Dispose();
        }      
      }
      base.Dispose(disposing);
    }
    
    #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
          ComponentResourceManager resources = new ComponentResourceManager(typeof(ParameterControl));
          this.headerControl = new CYLEVIO.DTMHeaderControl();
          this.dispInfo = new DisplayIdentification();
          this.dispConfigurationMeasurement = new DisplayConfigurationMeasurement();
          this.dispConfigurationInputData = new DisplayConfigurationInputData();
          this.dispDiagnosis = new DisplayDiagnosis();
          this.dispService = new DisplayService();
          this.dispTrend = new DisplayTrend();
          this.dispAbout = new DisplayAbout();
          this.dispOutput1 = new DisplayOutput();
          this.dispOutput2 = new DisplayOutput();
          this.splitVertical = new Splitter();
          this.panelBottom = new Panel();
          this.pnlMain = new Panel();
          this.displayConfiguration = new DisplayConfiguration();
          this.dispIdentification = new DisplayIdentification();
          this.displayConfigurationUserInterface = new DisplayConfigurationUserInterface();
          this.displayDistance = new DisplayDistance();
          this.panelLeft = new Panel();
          this.treeControl = new DTMTreeControl();
          this.panelLeftSplit = new Panel();
          this.panelTreeButtons = new Panel();
          this.btDefaultValues = new BaseButton();
          this.chkShowHeader = new BaseCheckBox();
          this.btDownload = new BaseButton();
          this.btUpload = new BaseButton();
          this.btApply = new BaseButton();
          this.btClose = new BaseButton();
          this.btDiscard = new BaseButton();
          this.pnlMain.SuspendLayout();
          this.panelBottom.SuspendLayout();
          this.panelLeft.SuspendLayout();
          this.panelTreeButtons.SuspendLayout();
          this.SuspendLayout();
          // 
          // headerControl
          // 
          this.headerControl.Dock = DockStyle.Top;
          this.headerControl.Location = new Point(0, 0);
          this.headerControl.Name = "headerControl";
          this.headerControl.ShowBorder = false;
          this.headerControl.Size = new Size(996, 100);
          this.headerControl.TabIndex = 0;
          this.headerControl.TabStop = false;
          // 
          // dispInfo
          // 
          this.dispInfo.AutoScroll = true;
          this.dispInfo.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispInfo.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispInfo.Dock = DockStyle.Fill;
          this.dispInfo.Location = new Point(0, 0);
          this.dispInfo.Name = "dispInfo";
          this.dispInfo.ShowLogo = false;
          this.dispInfo.Size = new Size(828, 380);
          this.dispInfo.TabIndex = 0;
          // 
          // dispConfigurationMeasurement
          // 
          this.dispConfigurationMeasurement.AutoScroll = true;
          this.dispConfigurationMeasurement.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispConfigurationMeasurement.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispConfigurationMeasurement.Dock = DockStyle.Fill;
          this.dispConfigurationMeasurement.Location = new Point(0, 0);
          this.dispConfigurationMeasurement.Name = "dispConfigurationMeasurement";
          this.dispConfigurationMeasurement.ShowLogo = false;
          this.dispConfigurationMeasurement.Size = new Size(828, 380);
          this.dispConfigurationMeasurement.TabIndex = 3;
          this.dispConfigurationMeasurement.TabStop = false;
          // 
          // dispConfigurationInputData
          // 
          this.dispConfigurationInputData.AutoScroll = true;
          this.dispConfigurationInputData.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispConfigurationInputData.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispConfigurationInputData.Dock = DockStyle.Fill;
          this.dispConfigurationInputData.Location = new Point(0, 0);
          this.dispConfigurationInputData.Name = "dispConfigurationInputData";
          this.dispConfigurationInputData.ShowLogo = false;
          this.dispConfigurationInputData.Size = new Size(828, 380);
          this.dispConfigurationInputData.TabIndex = 3;
          this.dispConfigurationInputData.TabStop = false;
          // 
          // dispDiagnosis
          // 
          this.dispDiagnosis.AutoScroll = true;
          this.dispDiagnosis.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispDiagnosis.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispDiagnosis.Dock = DockStyle.Fill;
          this.dispDiagnosis.Location = new Point(0, 0);
          this.dispDiagnosis.Name = "dispDiagnosis";
          this.dispDiagnosis.ShowLogo = false;
          this.dispDiagnosis.Size = new Size(828, 380);
          this.dispDiagnosis.TabIndex = 4;
          this.dispDiagnosis.TabStop = false;
          // 
          // dispService
          // 
          this.dispService.AutoScroll = true;
          this.dispService.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispService.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispService.Dock = DockStyle.Fill;
          this.dispService.Location = new Point(0, 0);
          this.dispService.Name = "dispService";
          this.dispService.ShowLogo = false;
          this.dispService.Size = new Size(828, 380);
          this.dispService.TabIndex = 5;
          this.dispService.TabStop = false;
          // 
          // dispTrend
          // 
          this.dispTrend.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispTrend.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispTrend.Dock = DockStyle.Fill;
          this.dispTrend.Location = new Point(0, 0);
          this.dispTrend.Name = "dispTrend";
          this.dispTrend.ShowLogo = false;
          this.dispTrend.Size = new Size(828, 380);
          this.dispTrend.TabIndex = 6;
          this.dispTrend.TabStop = false;
          // 
          // dispAbout
          // 
          this.dispAbout.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispAbout.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispAbout.Dock = DockStyle.Fill;
          this.dispAbout.Location = new Point(0, 0);
          this.dispAbout.Name = "dispAbout";
          this.dispAbout.ShowLogo = false;
          this.dispAbout.Size = new Size(828, 380);
          this.dispAbout.TabIndex = 7;
          this.dispAbout.TabStop = false;
          // 
          // dispOutput1
          // 
          this.dispOutput1.AutoScroll = true;
          this.dispOutput1.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispOutput1.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispOutput1.Dock = DockStyle.Fill;
          this.dispOutput1.Location = new Point(0, 0);
          this.dispOutput1.Name = "dispOutput1";
          this.dispOutput1.ShowLogo = false;
          this.dispOutput1.Size = new Size(828, 380);
          this.dispOutput1.TabIndex = 7;
          this.dispOutput1.TabStop = false;
          // 
          // dispOutput2
          // 
          this.dispOutput2.AutoScroll = true;
          this.dispOutput2.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispOutput2.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispOutput2.Dock = DockStyle.Fill;
          this.dispOutput2.Location = new Point(0, 0);
          this.dispOutput2.Name = "dispOutput2";
          this.dispOutput2.ShowLogo = false;
          this.dispOutput2.Size = new Size(828, 380);
          this.dispOutput2.TabIndex = 7;
          this.dispOutput2.TabStop = false;
          // 
          // splitVertical
          // 
          this.splitVertical.Location = new Point(164, 100);
          this.splitVertical.Name = "splitVertical";
          this.splitVertical.Size = new Size(4, 380);
          this.splitVertical.TabIndex = 2;
          this.splitVertical.TabStop = false;
          // 
          // panelBottom
          // 
          this.panelBottom.Controls.Add(this.btDiscard);
          this.panelBottom.Controls.Add(this.btApply);
          this.panelBottom.Controls.Add(this.btClose);
          this.panelBottom.Dock = DockStyle.Bottom;
          this.panelBottom.Location = new Point(0, 470);
          this.panelBottom.Name = "panelBottom";
          this.panelBottom.Size = new Size(996, 34);
          this.panelBottom.TabIndex = 3;
          // 
          // btClose
          // 
          this.btClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
          this.btClose.HelpContextId = null;
          this.btClose.Location = new Point(906, 5);
          this.btClose.Name = "btClose";
          this.btClose.ReadOnlyColor = Color.Empty;
          this.btClose.Size = new Size(84, 24);
          this.btClose.TabIndex = 0;
          this.btClose.Text = "#Close#";
          this.btClose.ValueColor = SystemColors.Control;
          this.btClose.Click += new System.EventHandler(this.btClose_Click);
          // 
          // btApply
          // 
          this.btApply.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
          this.btApply.HelpContextId = null;
          this.btApply.Location = new Point(816, 5);
          this.btApply.Name = "btApply";
          this.btApply.ReadOnlyColor = Color.Empty;
          this.btApply.Size = new Size(84, 24);
          this.btApply.TabIndex = 1;
          this.btApply.Text = "#Apply#";
          this.btApply.ValueColor = SystemColors.Control;
          this.btApply.Click += new System.EventHandler(this.btApply_Click);
          // 
          // btDiscard
          // 
          this.btDiscard.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
          this.btDiscard.HelpContextId = null;
          this.btDiscard.Location = new Point(726, 5);
          this.btDiscard.Name = "btDiscard";
          this.btDiscard.ReadOnlyColor = Color.Empty;
          this.btDiscard.Size = new Size(84, 24);
          this.btDiscard.TabIndex = 2;
          this.btDiscard.Text = "#Discard#";
          this.btDiscard.ValueColor = SystemColors.Control;
          this.btDiscard.Click += new System.EventHandler(this.btDiscard_Click);
          // 
          // pnlMain
          // 
          this.pnlMain.Controls.Add(this.displayConfiguration);
          this.pnlMain.Controls.Add(this.dispIdentification);
          this.pnlMain.Controls.Add(this.dispOutput1);
          this.pnlMain.Controls.Add(this.displayConfigurationUserInterface);
          this.pnlMain.Controls.Add(this.dispInfo);
          this.pnlMain.Controls.Add(this.dispConfigurationInputData);
          this.pnlMain.Controls.Add(this.dispConfigurationMeasurement);
          this.pnlMain.Controls.Add(this.dispDiagnosis);
          this.pnlMain.Controls.Add(this.dispService);
          this.pnlMain.Controls.Add(this.dispTrend);
          this.pnlMain.Controls.Add(this.dispOutput2);
          this.pnlMain.Controls.Add(this.dispAbout);
          this.pnlMain.Controls.Add(this.displayDistance);
          this.pnlMain.Dock = DockStyle.Fill;
          this.pnlMain.Location = new Point(168, 100);
          this.pnlMain.Name = "pnlMain";
          this.pnlMain.Size = new Size(828, 380);
          this.pnlMain.TabIndex = 8;
          // 
          // displayConfiguration
          // 
          this.displayConfiguration.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.displayConfiguration.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.displayConfiguration.Dock = DockStyle.Fill;
          this.displayConfiguration.Location = new Point(0, 0);
          this.displayConfiguration.Name = "displayConfiguration";
          this.displayConfiguration.ShowLogo = false;
          this.displayConfiguration.Size = new Size(828, 380);
          this.displayConfiguration.TabIndex = 10;
          // 
          // dispIdentification
          // 
          this.dispIdentification.AutoScroll = true;
          this.dispIdentification.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.dispIdentification.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.dispIdentification.Dock = DockStyle.Fill;
          this.dispIdentification.Location = new Point(0, 0);
          this.dispIdentification.Name = "dispIdentification";
          this.dispIdentification.ShowLogo = false;
          this.dispIdentification.Size = new Size(828, 380);
          this.dispIdentification.TabIndex = 9;
          // 
          // displayConfigurationUserInterface
          // 
          this.displayConfigurationUserInterface.AutoScroll = true;
          this.displayConfigurationUserInterface.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.displayConfigurationUserInterface.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.displayConfigurationUserInterface.Dock = DockStyle.Fill;
          this.displayConfigurationUserInterface.Location = new Point(0, 0);
          this.displayConfigurationUserInterface.Name = "displayConfigurationUserInterface";
          this.displayConfigurationUserInterface.ShowLogo = false;
          this.displayConfigurationUserInterface.Size = new Size(828, 380);
          this.displayConfigurationUserInterface.TabIndex = 8;
          // 
          // displayDistance
          // 
          this.displayDistance.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.displayDistance.ClipRectangle = new Rectangle(0, 0, 0, 0);
          this.displayDistance.Dock = DockStyle.Fill;
          this.displayDistance.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
          this.displayDistance.Location = new Point(0, 0);
          this.displayDistance.Name = "displayDistance";
          this.displayDistance.ShowLogo = false;
          this.displayDistance.Size = new Size(828, 380);
          this.displayDistance.TabIndex = 11;
          // 
          // panelLeft
          // 
          this.panelLeft.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.panelLeft.Controls.Add(this.treeControl);
          this.panelLeft.Controls.Add(this.panelLeftSplit);
          this.panelLeft.Controls.Add(this.panelTreeButtons);
          this.panelLeft.Dock = DockStyle.Left;
          this.panelLeft.Location = new Point(0, 100);
          this.panelLeft.Name = "panelLeft";
          this.panelLeft.Size = new Size(164, 380);
          this.panelLeft.TabIndex = 0;
          // 
          // treeControl
          // 
          this.treeControl.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.treeControl.Dock = DockStyle.Fill;
          this.treeControl.Location = new Point(0, 35);
          this.treeControl.Name = "treeControl";
          this.treeControl.ShowBorder = false;
          this.treeControl.Size = new Size(164, 345);
          this.treeControl.TabIndex = 4;
          // 
          // panelLeftSplit
          // 
          this.panelLeftSplit.Dock = DockStyle.Top;
          this.panelLeftSplit.Location = new Point(0, 32);
          this.panelLeftSplit.Name = "panelLeftSplit";
          this.panelLeftSplit.Size = new Size(164, 3);
          this.panelLeftSplit.TabIndex = 3;
          // 
          // panelTreeButtons
          // 
          this.panelTreeButtons.BorderStyle = BorderStyle.FixedSingle;
          this.panelTreeButtons.Controls.Add(this.btDownload);
          this.panelTreeButtons.Controls.Add(this.btUpload);
          this.panelTreeButtons.Controls.Add(this.btDefaultValues);
          this.panelTreeButtons.Controls.Add(this.chkShowHeader);
          this.panelTreeButtons.Dock = DockStyle.Top;
          this.panelTreeButtons.Location = new Point(0, 0);
          this.panelTreeButtons.Name = "panelTreeButtons";
          this.panelTreeButtons.Size = new Size(164, 32);
          this.panelTreeButtons.TabIndex = 2;
          // 
          // btDefaultValues
          // 
          this.btDefaultValues.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
          this.btDefaultValues.Enabled = false;
          this.btDefaultValues.HelpContextId = null;
          this.btDefaultValues.Image = ((System.Drawing.Image)(resources.GetObject("btDefaultValues.Image")));
          this.btDefaultValues.LabelUsage = enumSDKLabelUsage.ToolTipText;
          this.btDefaultValues.Location = new Point(30, 1);
          this.btDefaultValues.Name = "btDefaultValues";
          this.btDefaultValues.ReadOnlyColor = Color.Empty;
          this.btDefaultValues.Size = new Size(28, 28);
          this.btDefaultValues.TabIndex = 46;
          this.btDefaultValues.TabStop = false;
          this.btDefaultValues.ValueColor = SystemColors.Control;
          this.btDefaultValues.Visible = false;
          // 
          // chkShowHeader
          // 
          this.chkShowHeader.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
          this.chkShowHeader.Appearance = Appearance.Button;
          this.chkShowHeader.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
          this.chkShowHeader.Checked = true;
          this.chkShowHeader.CheckedBackColor = Color.Empty;
          this.chkShowHeader.CheckState = CheckState.Checked;
          this.chkShowHeader.Image = ((System.Drawing.Image)(resources.GetObject("chkShowHeader.Image")));
          this.chkShowHeader.LabelUsage = enumSDKLabelUsage.ToolTipText;
          this.chkShowHeader.Location = new Point(1, 1);
          this.chkShowHeader.Name = "chkShowHeader";
          this.chkShowHeader.Size = new Size(28, 28);
          this.chkShowHeader.TabIndex = 43;
          this.chkShowHeader.TabStop = false;
          this.chkShowHeader.UncheckedBackColor = Color.Empty;
          this.chkShowHeader.UseHandling = false;
          this.chkShowHeader.UseVisualStyleBackColor = false;
          // 
          // btDownload
          // 
          this.btDownload.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
          this.btDownload.Enabled = false;
          this.btDownload.HelpContextId = null;
          this.btDownload.Image = ((System.Drawing.Image)(resources.GetObject("btDownload.Image")));
          this.btDownload.LabelUsage = enumSDKLabelUsage.ToolTipText;
          this.btDownload.Location = new Point(92, 2);
          this.btDownload.Name = "btDownload";
          this.btDownload.ReadOnlyColor = Color.Empty;
          this.btDownload.Size = new Size(28, 28);
          this.btDownload.TabIndex = 48;
          this.btDownload.TabStop = false;
          this.btDownload.ValueColor = SystemColors.Control;
          this.btDownload.Visible = false;
          // 
          // btUpload
          // 
          this.btUpload.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
          this.btUpload.Enabled = false;
          this.btUpload.HelpContextId = null;
          this.btUpload.Image = ((System.Drawing.Image)(resources.GetObject("btUpload.Image")));
          this.btUpload.LabelUsage = enumSDKLabelUsage.ToolTipText;
          this.btUpload.Location = new Point(63, 2);
          this.btUpload.Name = "btUpload";
          this.btUpload.ReadOnlyColor = Color.Empty;
          this.btUpload.Size = new Size(28, 28);
          this.btUpload.TabIndex = 47;
          this.btUpload.TabStop = false;
          this.btUpload.ValueColor = SystemColors.Control;
          this.btUpload.Visible = false;
          // 
          // ParameterControl
          // 
          this.AutoScaleDimensions = new SizeF(96F, 96F);
          this.AutoScaleMode = AutoScaleMode.Dpi;
          this.Controls.Add(this.pnlMain);
          this.Controls.Add(this.splitVertical);
          this.Controls.Add(this.panelLeft);
          this.Controls.Add(this.headerControl);
          this.Controls.Add(this.panelBottom);
          this.Name = "ParameterControl";
          this.Size = new Size(996, 504);
          this.Controls.SetChildIndex(this.panelBottom, 0);
          this.Controls.SetChildIndex(this.headerControl, 0);
          this.Controls.SetChildIndex(this.panelLeft, 0);
          this.Controls.SetChildIndex(this.splitVertical, 0);
          this.Controls.SetChildIndex(this.pnlMain, 0);
          this.pnlMain.ResumeLayout(false);
          this.panelBottom.ResumeLayout(false);
          this.panelLeft.ResumeLayout(false);
          this.panelTreeButtons.ResumeLayout(false);
          this.ResumeLayout(false);

		}

    #endregion
    
    /// <summary>
    /// Event handler for the Apply button. 
    /// Writes all unsaved changes of the parameters and calls any validation rule for the parameters.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btApply_Click(object sender, System.EventArgs e)
    {
      // the Edited output identifier has to be transferred first to other variables
      this.dispOutput2.PrepareApply();
      // the validation has to be done first
      if( this.ValidateValues(VAR.LastValidationFailVariable.ToString()) )
      {
        // if the validation was successful, write the parameters 
        // together with any unsaved changes to the device 
        this.WriteValues();
      }
    }

    /// <summary>
    /// Event handler for the Close button.
    /// Writes all unsaved changes of the parameters and calls any validation rule for the parameters
    /// Closes GUI 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btClose_Click(object sender, System.EventArgs e)
    {
      // the Edited output identifier has to be transferred first to other variables
      this.dispOutput2.PrepareApply();
      // the validation has to be done first
      if( this.ValidateValues(VAR.LastValidationFailVariable.ToString()) )
      {
        // if the validation was successful, write the parameters 
        // together with any unsaved changes to the device 
        this.WriteValues();
        // call the standard close procedure of the GUI 
        this.CloseUI();
      }     
    }

    /// <summary>
    /// Event handler for the Discard button.
    /// It clears all unsaved changes
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btDiscard_Click(object sender, System.EventArgs e)
    {
      // clears all unsaved changes
      this.DiscardUnsavedChanges();
    }
    
    /// <summary>
    /// Event handler. Called by the show Header checkbox
    /// Show or hides the Header
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkShowHeader_CheckedChanged(object sender, System.EventArgs e)
    {
      // The header is docked, so hiding it lets the panels below move up into its 100 pixels.
      this.headerControl.Visible = this.chkShowHeader.Checked;
    }
    
    protected override void OnShowDisplay(string displayname)
    {
      // The base handling of the display switch runs before the trend refresh.
      base.OnShowDisplay(displayname);
      // Displays are matched by name string, and only the trend page is refreshed each time it is
      // shown.
      if (displayname == this.dispTrend.DisplayName)
      {
        this.dispTrend.RefreshDisplay();
      }
    }

  }
}
