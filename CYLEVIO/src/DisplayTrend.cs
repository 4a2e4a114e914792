/*
 * Shows a live trend chart of the device values DIST, Q1, Q2 and SIGNAL in an ActiveX trend
 * control, fed by SDK value observers. InitializeControl registers one read observer per variable
 * and keeps its id. OnUpdate moves each callback onto the UI thread, where DoOnUpdate dispatches
 * on that id: it toggles curves, sets the sampling interval and distance scale, or passes a trend
 * data string to AddDataToTrend. The save and open buttons write and read the same "yyyy/MM/dd
 * HH:mm:ss.fff: NAME=value" line format. m_DataFromFile makes the next live sample clear a loaded
 * file first.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using DTMCommon;
using System.Runtime.InteropServices;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using AxTRVIEWERLib;
using TRVIEWERLib;
using SDKTYPELIBLib;
using CWGenericSDKModule;

namespace CYLEVIO
{
	#region DisplayTrend
	[ComVisible(false)]
	public class DisplayTrend : DTMBaseDisplayControl, IBaseVariableManager, IXPObserverCallback
	{
		/// <summary>
		/// Chart curve slots used per value; the curve-name switch in AddDataToTrend maps DIST, Q1,
		/// Q2 and SIGNAL to these same enA to enD slots.
		/// </summary>
		private const enumCurveNumbers CCURVE_DIST = enumCurveNumbers.enA;
		private const enumCurveNumbers CCURVE_Q1 = enumCurveNumbers.enB;
		private const enumCurveNumbers CCURVE_Q2 = enumCurveNumbers.enC;
		private const enumCurveNumbers CCURVE_SIGNAL = enumCurveNumbers.enD;

		/// <summary>
		/// Y scales; UpdateYAxis only knows captions for these four, and RefreshDisplay and the
		/// distance observer rescale only CYAXIS_DISTANCE.
		/// </summary>
		private const enumDataScaleNumbers CYAXIS_DISTANCE = enumDataScaleNumbers.enB;
		private const enumDataScaleNumbers CYAXIS_OUTPUTQ1 = enumDataScaleNumbers.enC;
		private const enumDataScaleNumbers CYAXIS_SIGNAL = enumDataScaleNumbers.enD;
		private const enumDataScaleNumbers CYAXIS_OUTPUTQ2 = enumDataScaleNumbers.enE;

		/// <summary>
		/// Number of curve slots walked by UpdateYAxis, ClearTrend and the save merge, by casting 0
		/// to 10 or by the explicit enA to enK table in btSave_Click.
		/// </summary>
		private const int CANZCURVES = 11;

		private System.ComponentModel.IContainer components;
		private AxTRVIEWERLib.AxTrend trendData;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Panel pnlTopLeft;
		private SELBERO.BaseUI.GenericControl.BaseButton btSave;
		private SELBERO.BaseUI.GenericControl.BaseButton btOpen;
		private System.Windows.Forms.ImageList imgButtonsOpenSave;
		private SELBERO.BaseUI.GenericControl.BaseComboBox cmbMeasureCycle;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCMeasureCycle;
		private SELBERO.BaseUI.GenericControl.BaseCheckBox chkTrendQ1;
		private SELBERO.BaseUI.GenericControl.BaseCheckBox chkTrendQ2;
		private SELBERO.BaseUI.GenericControl.BaseCheckBox chkTrendSIGNAL;
		private SELBERO.BaseUI.GenericControl.BaseCheckBox chkFollowMode;
		private SELBERO.BaseUI.GenericControl.BaseCheckBox chkTrendDIST;

		#region Construction
		/// <summary>
		/// Binds each checkbox, the label and the combo box to its SDK variable by name. InitChart
		/// must run after InitializeComponent because it reads the axis captions from the loaded
		/// trend control state.
		/// </summary>
		public DisplayTrend()
			: base(VAR.MenuTrend.ToString())
		{
			// Builds the child controls; trendData gets its axes, captions and curve setup from
			// the OcxState resource, which InitChart later reads.
			InitializeComponent();

			BackColor = Consts.CCOLOR_DEFBACKCOLOR;
			chkTrendDIST.VariableName = VAR.TrendDIST.ToString();
			chkTrendDIST.WriteValueMode = enumWriteValueMode.Default;
			chkTrendQ1.VariableName = VAR.TrendQ1.ToString();
			chkTrendQ1.WriteValueMode = enumWriteValueMode.Default;
			chkTrendQ2.VariableName = VAR.TrendQ2.ToString();
			chkTrendQ2.WriteValueMode = enumWriteValueMode.Default;
			chkTrendSIGNAL.VariableName = VAR.TrendSIGNAL.ToString();
			chkTrendSIGNAL.WriteValueMode = enumWriteValueMode.Default;
			chkFollowMode.VariableName = VAR.TrendFollowMode.ToString();
			chkFollowMode.WriteValueMode = enumWriteValueMode.Default;
			lblCMeasureCycle.VariableName = VAR.TrendCycleTime.ToString();
			cmbMeasureCycle.VariableName = VAR.TrendCycleTime.ToString();
			cmbMeasureCycle.ShowEnumItems = enumSDKShowEnumItems.siKeyName;
			cmbMeasureCycle.WriteValueMode = enumWriteValueMode.Default;

			InitChart();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayTrend));
			this.trendData = new AxTRVIEWERLib.AxTrend();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.chkTrendSIGNAL = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
			this.chkTrendQ2 = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
			this.chkTrendQ1 = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
			this.pnlTopLeft = new System.Windows.Forms.Panel();
			this.btSave = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.imgButtonsOpenSave = new System.Windows.Forms.ImageList(this.components);
			this.chkFollowMode = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
			this.btOpen = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.chkTrendDIST = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
			this.lblCMeasureCycle = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.cmbMeasureCycle = new SELBERO.BaseUI.GenericControl.BaseComboBox();
			((System.ComponentModel.ISupportInitialize)(this.trendData)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.pnlTopLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// trendData
			// 
			this.trendData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trendData.Enabled = true;
			this.trendData.Location = new System.Drawing.Point(0, 23);
			this.trendData.Name = "trendData";
			this.trendData.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("trendData.OcxState")));
			this.trendData.Size = new System.Drawing.Size(652, 369);
			this.trendData.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.chkTrendSIGNAL);
			this.pnlButtons.Controls.Add(this.chkTrendQ2);
			this.pnlButtons.Controls.Add(this.chkTrendQ1);
			this.pnlButtons.Controls.Add(this.pnlTopLeft);
			this.pnlButtons.Controls.Add(this.chkTrendDIST);
			this.pnlButtons.Controls.Add(this.lblCMeasureCycle);
			this.pnlButtons.Controls.Add(this.cmbMeasureCycle);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlButtons.Location = new System.Drawing.Point(0, 0);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(652, 23);
			this.pnlButtons.TabIndex = 1;
			// 
			// chkTrendSIGNAL
			// 
			this.chkTrendSIGNAL.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkTrendSIGNAL.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
			this.chkTrendSIGNAL.CheckedBackColor = System.Drawing.Color.Empty;
			this.chkTrendSIGNAL.Image = ((System.Drawing.Image)(resources.GetObject("chkTrendSIGNAL.Image")));
			this.chkTrendSIGNAL.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTrendSIGNAL.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.chkTrendSIGNAL.Location = new System.Drawing.Point(155, 0);
			this.chkTrendSIGNAL.Name = "chkTrendSIGNAL";
			this.chkTrendSIGNAL.Size = new System.Drawing.Size(70, 20);
			this.chkTrendSIGNAL.TabIndex = 152;
			this.chkTrendSIGNAL.Text = "SIGNAL";
			this.chkTrendSIGNAL.UncheckedBackColor = System.Drawing.Color.Empty;
			this.chkTrendSIGNAL.UseVisualStyleBackColor = false;
			// 
			// chkTrendQ2
			// 
			this.chkTrendQ2.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkTrendQ2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
			this.chkTrendQ2.CheckedBackColor = System.Drawing.Color.Empty;
			this.chkTrendQ2.Image = ((System.Drawing.Image)(resources.GetObject("chkTrendQ2.Image")));
			this.chkTrendQ2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTrendQ2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.chkTrendQ2.Location = new System.Drawing.Point(105, 0);
			this.chkTrendQ2.Name = "chkTrendQ2";
			this.chkTrendQ2.Size = new System.Drawing.Size(50, 20);
			this.chkTrendQ2.TabIndex = 151;
			this.chkTrendQ2.Text = "Q2";
			this.chkTrendQ2.UncheckedBackColor = System.Drawing.Color.Empty;
			this.chkTrendQ2.UseVisualStyleBackColor = false;
			// 
			// chkTrendQ1
			// 
			this.chkTrendQ1.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkTrendQ1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
			this.chkTrendQ1.CheckedBackColor = System.Drawing.Color.Empty;
			this.chkTrendQ1.Image = ((System.Drawing.Image)(resources.GetObject("chkTrendQ1.Image")));
			this.chkTrendQ1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTrendQ1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.chkTrendQ1.Location = new System.Drawing.Point(55, 0);
			this.chkTrendQ1.Name = "chkTrendQ1";
			this.chkTrendQ1.Size = new System.Drawing.Size(50, 20);
			this.chkTrendQ1.TabIndex = 150;
			this.chkTrendQ1.Text = "Q1";
			this.chkTrendQ1.UncheckedBackColor = System.Drawing.Color.Empty;
			this.chkTrendQ1.UseVisualStyleBackColor = false;
			// 
			// pnlTopLeft
			// 
			this.pnlTopLeft.Controls.Add(this.btSave);
			this.pnlTopLeft.Controls.Add(this.chkFollowMode);
			this.pnlTopLeft.Controls.Add(this.btOpen);
			this.pnlTopLeft.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlTopLeft.Location = new System.Drawing.Point(612, 0);
			this.pnlTopLeft.Name = "pnlTopLeft";
			this.pnlTopLeft.Size = new System.Drawing.Size(40, 23);
			this.pnlTopLeft.TabIndex = 8;
			// 
			// btSave
			// 
			this.btSave.BackColor = System.Drawing.SystemColors.Control;
			this.btSave.Enabled = false;
			this.btSave.Handling = SELBERO.BaseUI.enumHandling.hlWrite;
			this.btSave.HelpContextId = null;
			this.btSave.ImageIndex = 1;
			this.btSave.ImageList = this.imgButtonsOpenSave;
			this.btSave.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.btSave.Location = new System.Drawing.Point(20, 0);
			this.btSave.Name = "btSave";
			this.btSave.ReadOnlyColor = System.Drawing.Color.Empty;
			this.btSave.Size = new System.Drawing.Size(20, 20);
			this.btSave.TabIndex = 0;
			this.btSave.UseVisualStyleBackColor = false;
			this.btSave.ValueColor = System.Drawing.Color.Empty;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// imgButtonsOpenSave
			// 
			this.imgButtonsOpenSave.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtonsOpenSave.ImageStream")));
			this.imgButtonsOpenSave.TransparentColor = System.Drawing.Color.White;
			this.imgButtonsOpenSave.Images.SetKeyName(0, "");
			this.imgButtonsOpenSave.Images.SetKeyName(1, "");
			this.imgButtonsOpenSave.Images.SetKeyName(2, "");
			this.imgButtonsOpenSave.Images.SetKeyName(3, "");
			// 
			// chkFollowMode
			// 
			this.chkFollowMode.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkFollowMode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
			this.chkFollowMode.CheckedBackColor = System.Drawing.Color.Empty;
			this.chkFollowMode.ImageIndex = 2;
			this.chkFollowMode.ImageList = this.imgButtonsOpenSave;
			this.chkFollowMode.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.chkFollowMode.Location = new System.Drawing.Point(0, 0);
			this.chkFollowMode.Name = "chkFollowMode";
			this.chkFollowMode.Size = new System.Drawing.Size(20, 20);
			this.chkFollowMode.TabIndex = 3;
			this.chkFollowMode.UncheckedBackColor = System.Drawing.Color.Empty;
			this.chkFollowMode.UseVisualStyleBackColor = false;
			this.chkFollowMode.CheckedChanged += new System.EventHandler(this.chkFollowMode_CheckedChanged);
			// 
			// btOpen
			// 
			this.btOpen.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
			this.btOpen.Enabled = false;
			this.btOpen.HelpContextId = null;
			this.btOpen.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btOpen.ImageIndex = 0;
			this.btOpen.ImageList = this.imgButtonsOpenSave;
			this.btOpen.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.btOpen.Location = new System.Drawing.Point(20, 0);
			this.btOpen.Name = "btOpen";
			this.btOpen.ReadOnlyColor = System.Drawing.Color.Empty;
			this.btOpen.Size = new System.Drawing.Size(20, 20);
			this.btOpen.TabIndex = 1;
			this.btOpen.UseHandling = false;
			this.btOpen.UseVisualStyleBackColor = false;
			this.btOpen.ValueColor = System.Drawing.Color.Empty;
			this.btOpen.Visible = false;
			this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
			// 
			// chkTrendDIST
			// 
			this.chkTrendDIST.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkTrendDIST.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
			this.chkTrendDIST.CheckedBackColor = System.Drawing.Color.Empty;
			this.chkTrendDIST.Image = ((System.Drawing.Image)(resources.GetObject("chkTrendDIST.Image")));
			this.chkTrendDIST.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTrendDIST.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.chkTrendDIST.Location = new System.Drawing.Point(0, 0);
			this.chkTrendDIST.Name = "chkTrendDIST";
			this.chkTrendDIST.Size = new System.Drawing.Size(55, 20);
			this.chkTrendDIST.TabIndex = 0;
			this.chkTrendDIST.Text = "DIST";
			this.chkTrendDIST.UncheckedBackColor = System.Drawing.Color.Empty;
			this.chkTrendDIST.UseVisualStyleBackColor = false;
			// 
			// lblCMeasureCycle
			// 
			this.lblCMeasureCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCMeasureCycle.BackColor = System.Drawing.Color.Transparent;
			this.lblCMeasureCycle.Location = new System.Drawing.Point(412, 0);
			this.lblCMeasureCycle.Name = "lblCMeasureCycle";
			this.lblCMeasureCycle.Size = new System.Drawing.Size(96, 20);
			this.lblCMeasureCycle.TabIndex = 148;
			this.lblCMeasureCycle.Text = "#MeasureCycle#";
			this.lblCMeasureCycle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCMeasureCycle.UseMnemonic = false;
			this.lblCMeasureCycle.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
			// 
			// cmbMeasureCycle
			// 
			this.cmbMeasureCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbMeasureCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMeasureCycle.ItemHeight = 13;
			this.cmbMeasureCycle.Location = new System.Drawing.Point(512, 0);
			this.cmbMeasureCycle.Name = "cmbMeasureCycle";
			this.cmbMeasureCycle.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.cmbMeasureCycle.Size = new System.Drawing.Size(100, 21);
			this.cmbMeasureCycle.TabIndex = 149;
			this.cmbMeasureCycle.TabStop = false;
			// 
			// DisplayTrend
			// 
			this.Controls.Add(this.trendData);
			this.Controls.Add(this.pnlButtons);
			this.Name = "DisplayTrend";
			this.Size = new System.Drawing.Size(652, 392);
			((System.ComponentModel.ISupportInitialize)(this.trendData)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.pnlTopLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region RefreshDisplay
		/// <summary>
		/// Re-applies the distance scale last received from the observer. The maximum is set to
		/// 1000 and refreshed, then set to m_Distance/1000 and refreshed. For example, m_Distance
		/// 6000 ends with a maximum of 6. Afterwards m_Distance is -1, so further calls do nothing
		/// until a new positive distance arrives.
		/// </summary>
		public void RefreshDisplay()
		{
			if (m_Distance > 0)
			{
				// LockUpdate brackets each pair of range writes so the control redraws only once,
				// at the Refresh that follows.
				trendData.LockUpdate = true;
				trendData.set_YScRangeMax(CYAXIS_DISTANCE, 1000);
				trendData.set_YScActualRangeMax(CYAXIS_DISTANCE, 1000);	// Makes sure range is reset even if value is identical
				trendData.LockUpdate = false;
				this.Refresh();
				trendData.LockUpdate = true;
				trendData.set_YScRangeMax(CYAXIS_DISTANCE, (double)m_Distance / 1000);
				trendData.set_YScActualRangeMax(CYAXIS_DISTANCE, (double)m_Distance / 1000);	// Makes sure range is reset even if value is identical
				trendData.LockUpdate = false;
				this.Refresh();
			}
			m_Distance = -1;
		}
		#endregion

		#region IBaseVariableManager Members
		/// <summary>
		/// Each observer gets a fresh id from GetNextId, is registered under that id as a string,
		/// and the id is stored in a field so DoOnUpdate can tell which variable a callback belongs
		/// to. This must run before any callback can be matched.
		/// </summary>
		void IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;

			m_TrendDISTId = SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_TrendDISTId.ToString(),
				new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ, VAR.TrendDIST.ToString(),
				this, m_TrendDISTId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
			m_TrendQ1Id = SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_TrendQ1Id.ToString(),
				new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ, VAR.TrendQ1.ToString(),
				this, m_TrendQ1Id, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
			m_TrendQ2Id = SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_TrendQ2Id.ToString(),
				new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ, VAR.TrendQ2.ToString(),
				this, m_TrendQ2Id, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
			m_TrendSIGNALId = SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_TrendSIGNALId.ToString(),
				new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ, VAR.TrendSIGNAL.ToString(),
				this, m_TrendSIGNALId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
			m_TrendDataId = SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_TrendDataId.ToString(),
				new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ, VAR.TrendData.ToString(),
				this, m_TrendDataId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
			m_TrendTimeId = SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_TrendTimeId.ToString(),
				new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ, VAR.TrendCycleTime.ToString(),
				this, m_TrendTimeId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
			m_MeasurementDistanceId = SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_MeasurementDistanceId.ToString(),
				new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ, VAR.DeviceMeasurementDistance.ToString(),
				this, m_MeasurementDistanceId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
		}
		#endregion

		#region Events
		/// <summary>
		/// Same signature as DoOnUpdate, so BeginInvoke can queue the call with its three boxed
		/// arguments.
		/// </summary>
		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
		/// <summary>
		/// Only the VALUE attribute is handled. For the visibility flags, newValue is unboxed as
		/// byte, so a boxed value of any other type throws InvalidCastException. Any nonzero value
		/// shows the curve, then the matching scale caption is rebuilt.
		/// </summary>
		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch (enObserver)
			{
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
				{
					if (iVariable == m_TrendDISTId)
					{
						trendData.set_CurveVisible(CCURVE_DIST, ((byte)newValue) != 0 ? true : false);
						UpdateYAxis(trendData.get_CurveRelatedScale(CCURVE_DIST));
						// Only exactly 1 resets the throttle; other nonzero values show the curve
						// without resetting it.
						if ((byte)newValue == 1)
						{	// DIST enabled? -> Clear trend immediately
							m_LastUpdate = System.DateTime.MinValue;
						}
					}
					else if (iVariable == m_TrendQ1Id)
					{
						trendData.set_CurveVisible(CCURVE_Q1, ((byte)newValue) != 0 ? true : false);
						UpdateYAxis(trendData.get_CurveRelatedScale(CCURVE_Q1));
						if ((byte)newValue == 1)
						{	// Q1 enabled? -> Clear trend immediately
							m_LastUpdate = System.DateTime.MinValue;
						}
					}
					else if (iVariable == m_TrendQ2Id)
					{
						trendData.set_CurveVisible(CCURVE_Q2, ((byte)newValue) != 0 ? true : false);
						UpdateYAxis(trendData.get_CurveRelatedScale(CCURVE_Q2));
						if ((byte)newValue == 1)
						{	// Q2 enabled? -> Clear trend immediately
							m_LastUpdate = System.DateTime.MinValue;
						}
					}
					else if (iVariable == m_TrendSIGNALId)
					{
						trendData.set_CurveVisible(CCURVE_SIGNAL, ((byte)newValue) != 0 ? true : false);
						UpdateYAxis(trendData.get_CurveRelatedScale(CCURVE_SIGNAL));
						if ((byte)newValue == 1)
						{	// SIGNAL enabled? -> Clear trend immediately
							m_LastUpdate = System.DateTime.MinValue;
						}
					}
					else if (iVariable == m_TrendTimeId)
					{
						// Used as filter for smaller value changes only
						switch ((int)newValue)
						{
							// Maps the cycle index to the minimum gap in milliseconds between
							// accepted live samples. Index 2 gives 1000, so a sample less than 1 s
							// after the last accepted one is dropped. Unknown indexes give 0,
							// which disables throttling.
							case 0:
								m_TimeIntervall = 250;
								break;
							case 1:
								m_TimeIntervall = 500;
								break;
							case 2:
								m_TimeIntervall = 1000;
								break;
							case 3:
								m_TimeIntervall = 10000;
								break;
							case 4:
								m_TimeIntervall = 20000;
								break;
							case 5:
								m_TimeIntervall = 60000;
								break;
							case 6:
								m_TimeIntervall = 600000;
								break;
							case 7:
								m_TimeIntervall = 1800000;
								break;
							case 8:
								m_TimeIntervall = 3600000;
								break;
							default:
								m_TimeIntervall = 0;
								break;
						}
						// Measurement cycle has changed
						m_LastUpdate = System.DateTime.MinValue;
					}
					else if (iVariable == m_MeasurementDistanceId)
					{
						// Zero or negative distances are ignored. A positive value is kept for
						// RefreshDisplay and scaled down by 1000 for the axis, so 4500 gives a
						// maximum of 4.5, matching the /1000 applied to live DIST samples.
						int nDistance = (int)newValue;
						if (nDistance > 0)
						{
							m_Distance = nDistance;
							trendData.LockUpdate = true;
							trendData.set_YScRangeMax(CYAXIS_DISTANCE, (double)nDistance/1000);
							trendData.set_YScActualRangeMax(CYAXIS_DISTANCE, (double)nDistance/1000);	// Makes sure range is reset even if value is identical
							trendData.LockUpdate = false;
							this.Refresh();
						}
					}
					else if (iVariable == m_TrendDataId)
					{
						// The first live string after a file load wipes the file data, so live and
						// loaded points never mix. A repeat of the previous string is ignored, so
						// an unchanged value adds no duplicate point.
						string sData = (string)newValue;

						if (m_DataFromFile)
						{
							m_DataFromFile = false;
							ClearTrend();
						}

						if (sData != m_LastTrendData)
							{					// Only if new data is actually different from old data
							m_LastTrendData = sData;
							AddDataToTrend(sData, false);
						}
					}
					break;
				}
			}
		}
		/// <summary>
		/// SDK callbacks can come in off the UI thread. BeginInvoke queues DoOnUpdate on the
		/// control's thread without waiting, and callbacks after disposal are dropped.
		/// </summary>
		void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Process only if dialog is open
			if (!IsDisposed)
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] {iVariable, enObserver, newValue});
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}
		#endregion

		#region Implementation

		#region Comm
		private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;

		/// <summary>
		/// Observer ids assigned in InitializeControl and compared in DoOnUpdate.
		/// </summary>
		private int m_TrendDISTId;
		private int m_TrendQ1Id;
		private int m_TrendQ2Id;
		private int m_TrendSIGNALId;

		private int m_TrendTimeId;

		private	int m_MeasurementDistanceId;

		/// <summary>
		/// Last positive measurement distance. It starts at 0 and is set to -1 by RefreshDisplay;
		/// RefreshDisplay acts only while it is above 0.
		/// </summary>
		private int m_Distance;

		private int m_TrendDataId;

		/// <summary>
		/// Set by btOpen_Click before loading a file, and cleared, together with the chart, by the
		/// next live trend string.
		/// </summary>
		private bool m_DataFromFile;
		/// <summary>
		/// Minimum milliseconds between accepted live samples. It stays 0, accepting every sample,
		/// until the cycle time observer first reports.
		/// </summary>
		private int m_TimeIntervall;
		#endregion

		#region Trend Data
		/// <summary>
		/// Last raw trend string, used to skip repeats; ClearTrend does not reset it.
		/// </summary>
		private string m_LastTrendData = "";
		/// <summary>
		/// Timestamp of the last accepted live sample, shared by all curves. MinValue makes the
		/// next sample pass the interval check, since its gap is huge.
		/// </summary>
		private DateTime m_LastUpdate = System.DateTime.MinValue;
		/// <summary>
		/// Base captions read once in InitChart. UpdateYAxis appends curve names to these, not to
		/// the current caption, so names never pile up across calls.
		/// </summary>
		private string m_YAxisDistCaption = "";
		private string m_YAxisQ1Caption = "";
		private string m_YAxisQ2Caption = "";
		private string m_YAxisSignalCaption = "";
		#endregion

		#region Chart

		/// <summary>
		/// Saves the base captions before anything changes them, sets the Q1 curve and scale
		/// colors, and starts with an empty chart.
		/// </summary>
		private void InitChart()
			{
			m_YAxisDistCaption = trendData.get_YScText(CYAXIS_DISTANCE);
			m_YAxisQ1Caption = trendData.get_YScText(CYAXIS_OUTPUTQ1);
			m_YAxisQ2Caption = trendData.get_YScText(CYAXIS_OUTPUTQ2);
			m_YAxisSignalCaption = trendData.get_YScText(CYAXIS_SIGNAL);

			trendData.set_CurveColor(CCURVE_Q1, 0x00800080);	// BGR format
			trendData.set_YScForeColor(CYAXIS_OUTPUTQ1, 0x00FF0080);	// BGR format
			trendData.set_YScForeColor(CYAXIS_OUTPUTQ2, 0x00FF0080);	// BGR format
			trendData.set_YScForeColor(CYAXIS_SIGNAL, 0x00558BED);	// BGR format

			ClearTrend();
			}
			
		/// <summary>
		/// Rebuilds a scale caption from its base caption and the titles of all visible curves on
		/// that scale. A base caption C with visible curves titled A and B gives "C (A, B)"; with
		/// none visible it stays "C". Scales other than the four constants start from an empty
		/// string.
		/// </summary>
		private void UpdateYAxis(enumDataScaleNumbers axis)
			{
			string sText = "";

			switch (axis)
				{
				case CYAXIS_DISTANCE:
					{
					sText = m_YAxisDistCaption;
					break;
					}
				case CYAXIS_OUTPUTQ1:
					{
					sText = m_YAxisQ1Caption;
					break;
					}
				case CYAXIS_OUTPUTQ2:
					{
					sText = m_YAxisQ2Caption;
					break;
					}
				case CYAXIS_SIGNAL:
					{
					sText = m_YAxisSignalCaption;
					break;
					}
				}

			bool bFirst = true;			
			for (int inext = 0; inext < CANZCURVES; inext++)
				{
				if (trendData.get_CurveVisible((enumCurveNumbers)inext) && trendData.get_CurveRelatedScale((enumCurveNumbers)inext) == axis)
					{
					if (bFirst)
						{
						sText = sText + " (";
						bFirst = false;
						}
					else
						{
						sText = sText + ", ";
						}

					sText = sText + trendData.get_CurveText((enumCurveNumbers)inext);
					}
				}

			if (!bFirst)
				{
				sText = sText + ")";
				}

			trendData.set_YScText(axis, sText);
			}

		/// <summary>
		/// Parses one "yyyy/MM/dd HH:mm:ss.fff: NAME=value" line and adds the point to its curve.
		/// NextString takes data by ref and is called once per separator in order, so after the "="
		/// step only the value text is left. Returns the chart time of the added point, or 0 when
		/// the line is rejected; btOpen_Click relies on that 0.
		/// </summary>
		private double AddDataToTrend(string data, bool fromfile)
			{
			double retval = 0;
			DateTime dtdt = System.DateTime.Now;
			string syear;
			string smonth;
			string sday;
			string shour;
			string smin;
			string ssec;
			string smsec;
			string sEnable = "";

			string sCurve;
			float fval = 0;
			enumCurveNumbers enCurveKey = enumCurveNumbers.enA;

			syear = CToolFunctions.NextString(ref data, "/");
			smonth = CToolFunctions.NextString(ref data, "/");
			sday = CToolFunctions.NextString(ref data, " ");
			shour = CToolFunctions.NextString(ref data, ":");
			smin = CToolFunctions.NextString(ref data, ":");
			ssec = CToolFunctions.NextString(ref data, ".");
			smsec = CToolFunctions.NextString(ref data, ":");

			sCurve = CToolFunctions.NextString(ref data, "=");

			// Curve names are matched without regard to case.
			sCurve = sCurve.ToUpper();
			if (sCurve != "")
				{
				try
					{
					dtdt = new System.DateTime(System.Convert.ToInt32(syear), System.Convert.ToInt32(smonth), System.Convert.ToInt32(sday),
						System.Convert.ToInt32(shour), System.Convert.ToInt32(smin), System.Convert.ToInt32(ssec), System.Convert.ToInt32(smsec));
					}
				catch
					{// conversion failed
					sCurve = "";
					}
				}

			// Only live data is throttled; file lines keep all their points. With a 1000 ms
			// interval and the last accepted sample at 12:00:00.000, one at 12:00:00.400 is
			// dropped and one at 12:00:01.000 is accepted. A sample with exactly the last accepted
			// timestamp skips this check, so several curves reported with one timestamp all get
			// through.
			if (!fromfile && (m_LastUpdate != dtdt))
				{
				// Check whether update time interval has already been exceeded
				if ((dtdt - m_LastUpdate).TotalMilliseconds < m_TimeIntervall)
					{// Overwrite
					sCurve = "";
					}
				else
					{// Update timestamp
					m_LastUpdate = dtdt;
					}
				}

			if (sCurve != "")
				{
				switch (sCurve)
					{
					case "DIST":
						{
						enCurveKey = enumCurveNumbers.enA;
						break;
						}
					case "Q1":
						{
						enCurveKey = enumCurveNumbers.enB;
						break;
						}
					case "Q2":
						{
						enCurveKey = enumCurveNumbers.enC;
						break;
						}
					case "SIGNAL":
						{
						enCurveKey = enumCurveNumbers.enD;
						break;
						}
					default:
						{// unknown curve
						sCurve = "";
						break;
						}
					}
				}

			if (sCurve != "")
				{
				try
					{
					// Any failure to parse the value drops the line instead of adding a wrong
					// point.
					fval = CToolFunctions.ToUltraFloat(data);
					}
				catch
					{// conversion failed
					sCurve = "";
					}
				}

			if (sCurve != "")
				{// Add new trend value
				int nOverwriteLast = 0;
				double dval = 0;
				double time = trendData.MakeTimeValue((short)dtdt.Year, (short)dtdt.Month, (short)dtdt.Day,
					(short)dtdt.Hour, (short)dtdt.Minute, (short)dtdt.Second, (short)dtdt.Millisecond);

				dval = fval;
				// Live DIST values are divided by 1000 to fit the distance scale. File values are
				// not, because btSave_Click writes values already stored in the chart: live 2500
				// is stored as 2.5, saved as "DIST=2.5" and reloaded as 2.5.
				if (!fromfile && (enCurveKey == enumCurveNumbers.enA))
					{
					dval = dval / 1000;
					}

				// One X and one Y value per call; time and dval are passed by ref as the control's
				// signature needs.
				trendData.AddXData(enCurveKey, ref time, 1);
				    
				trendData.AddYData(enCurveKey, ref dval, ref nOverwriteLast, true, 1);
				retval = time;
				}

			return retval;
			}

		/// <summary>
		/// Deletes the points of all curve slots and resets the visible time window to now through
		/// two minutes later. It does not reset m_LastUpdate or m_LastTrendData; callers that need
		/// that do it themselves.
		/// </summary>
		private void ClearTrend()
			{
			DateTime now = System.DateTime.Now;
			for (int inext = 0; inext < CANZCURVES; inext++)
				{
				trendData.DeleteData((enumCurveNumbers)inext);
				}

				// Disable auto scroll mode
				trendData.XScActualRangeMin = trendData.MakeTimeValue((short)now.Year, (short)now.Month, (short)now.Day,
					(short)now.Hour, (short)now.Minute, (short)now.Second, (short)now.Millisecond);
				now = now.AddMinutes(2);
				trendData.XScActualRangeMax = trendData.MakeTimeValue((short)now.Year, (short)now.Month, (short)now.Day,
					(short)now.Hour, (short)now.Minute, (short)now.Second, (short)now.Millisecond);
			}

		#endregion

		#region Communication
		/// <summary>
		/// On disconnect the chart is emptied and the throttle reset, so the first sample after
		/// reconnecting is drawn at once. btOpen is enabled only while not disconnected.
		/// </summary>
		void IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState newstate)
			{
			bool bReadOnly = (newstate == enumSDKConnectionState.csDisconnected) ? true : false;

			if (newstate == enumSDKConnectionState.csDisconnected)
				{// Clear all trend data
				m_LastUpdate = System.DateTime.MinValue;
				ClearTrend();
				}
			btOpen.Enabled = !bReadOnly;
			}
		/// <summary>
		/// Writes every point of every curve slot to a .utrend file in time order, one line per
		/// point, in the format AddDataToTrend reads back.
		/// </summary>
		private void btSave_Click(object sender, System.EventArgs e)
			{
			System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

			saveFileDialog1.Filter = "Ultra Trend Files (*.utrend)|*.utrend";
			saveFileDialog1.FilterIndex = 1;
			saveFileDialog1.DefaultExt = "utrend";
			saveFileDialog1.OverwritePrompt = true;
			saveFileDialog1.ValidateNames = true;
			saveFileDialog1.RestoreDirectory = true;

			if(saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
				System.IO.Stream fileStream = saveFileDialog1.OpenFile();
				Cursor.Current = Cursors.WaitCursor;

				if (fileStream.CanWrite)
					{
					System.IO.StreamWriter writer = new System.IO.StreamWriter(fileStream);
						{// Loop all curves and store all data
						int inext = 0;
						// idxpos is the count of points already written per curve and maxidx the
						// point count per curve; together they drive the merge below.
						int[] idxpos = new int[CANZCURVES];
						int[] maxidx = new int[CANZCURVES];
						double time = 0;
						double curvetime = 0;
						double dval = 0;
						int nOverwriteLast = 0;
						int earliest = -1;
						System.DateTime dtdt = System.DateTime.Now;
						bool bdone = false;
						enumCurveNumbers[] curves = new enumCurveNumbers[CANZCURVES];
						short year = 0;
						short month = 0;
						short day = 0;
						short hour = 0;
						short min = 0;
						short sec = 0;
						short msec = 0;
						string svar = "";
						string sval = "";

						for (inext = 0; inext < CANZCURVES; inext++)
							{// Create index array for miltiple data subsets
							switch (inext)
								{
								case 0:
									{
									curves[inext] = enumCurveNumbers.enA;
									break;
									}
								case 1:
									{
									curves[inext] = enumCurveNumbers.enB;
									break;
									}
								case 2:
									{
									curves[inext] = enumCurveNumbers.enC;
									break;
									}
								case 3:
									{
									curves[inext] = enumCurveNumbers.enD;
									break;
									}
								case 4:
									{
									curves[inext] = enumCurveNumbers.enE;
									break;
									}
								case 5:
									{
									curves[inext] = enumCurveNumbers.enF;
									break;
									}
								case 6:
									{
									curves[inext] = enumCurveNumbers.enG;
									break;
									}
								case 7:
									{
									curves[inext] = enumCurveNumbers.enH;
									break;
									}
								case 8:
									{
									curves[inext] = enumCurveNumbers.enI;
									break;
									}
								case 9:
									{
									curves[inext] = enumCurveNumbers.enJ;
									break;
									}
								case 10:
									{
									curves[inext] = enumCurveNumbers.enK;
									break;
									}
								}
							idxpos[inext] = 0;
							maxidx[inext] = trendData.GetDataXCount(curves[inext]);
							}

						bdone = false;
						// A k-way merge: on each pass, the curve whose next unwritten point has
						// the earliest time is written and its index advanced, until every curve
						// is used up.
						while (!bdone)
							{// Merge all curves by adding data with a given time step
							bdone = true;
							for (inext = 0; inext < CANZCURVES; inext++)
								{// Were there entries left in any curve?
								if (idxpos[inext] < maxidx[inext])
									{
									bdone = false;
									break;
									}
								}

							if (bdone)
								{
								break;
								}

							time = 0;
							earliest = -1;
							for (inext = 0; inext < CANZCURVES; inext++)
								{// Were there entries left in any curve?
								if (idxpos[inext] < maxidx[inext])
									{// Order data by a given time step
									// The control's data indexes start at 1, hence idxpos + 1.
									trendData.GetXData(curves[inext], idxpos[inext] + 1, ref curvetime, 1);

									// time 0 means no candidate has been found yet on this pass.
									if ((time == 0) || (curvetime < time))
										{
										earliest = inext;
										time = curvetime;
										}
									}
								}

							// Error condition!
							if (earliest < 0)
								{
								break;
								}

							// Next data row
							trendData.GetYData(curves[earliest], idxpos[earliest] + 1, ref dval, ref nOverwriteLast, false, 1);
							idxpos[earliest]++;

							// Add entries to stream
							switch (curves[earliest])
								{
								case enumCurveNumbers.enA:
									{
									svar = "DIST";
									// Invariant culture keeps '.' as the decimal separator
									// whatever the local settings, so the line stays readable by
									// the parser.
									sval = dval.ToString(System.Globalization.CultureInfo.InvariantCulture);
									break;
									}
								case enumCurveNumbers.enB:
									{
									svar = "Q1";
									// Q1 and Q2 are stored as 0 or 1 only.
									sval = (dval != 0) ? "1" : "0";
									break;
									}
								case enumCurveNumbers.enC:
									{
									svar = "Q2";
									sval = (dval != 0) ? "1" : "0";
									break;
									}
								case enumCurveNumbers.enD:
									{
									svar = "SIGNAL";
									sval = dval.ToString(System.Globalization.CultureInfo.InvariantCulture);
									break;
									}
								}

							// Splits the chart time value back into its date and time parts, the
							// reverse of MakeTimeValue in AddDataToTrend.
							trendData.SplitTimeValue(time, ref year, ref month, ref day, ref hour, ref min, ref sec, ref msec);
							writer.WriteLine(year.ToString("0000") + "/"
								+ month.ToString("00") + "/"
								+ day.ToString("00") + " "
								+ hour.ToString("00") + ":"
								+ min.ToString("00") + ":"
								+ sec.ToString("00") + "."
								+ msec.ToString("000") + ": "
								+ svar + "=" + sval);
							}
						writer.Close();
						}
					}
				fileStream.Close();

				Cursor.Current = Cursors.Default;
				}
			}

		/// <summary>
		/// Replaces the chart with the points of a .utrend file. Lines are passed to AddDataToTrend
		/// with fromfile set, so they are neither throttled nor rescaled, then the visible range is
		/// set to the span of the accepted lines.
		/// </summary>
		private void btOpen_Click(object sender, System.EventArgs e)
			{
			System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

			openFileDialog1.Filter = "Ultra Trend Files (*.utrend)|*.utrend";
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.DefaultExt = "utrend";
			openFileDialog1.CheckFileExists = true;
			openFileDialog1.CheckPathExists = true;
			openFileDialog1.RestoreDirectory = true;

			if(openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
				double time = 0;
				double timemin = 0;
				double timemax = 0;

				System.IO.Stream fileStream = openFileDialog1.OpenFile();
				Cursor.Current = Cursors.WaitCursor;

				if (fileStream.CanRead)
					{
					System.IO.StreamReader reader = new System.IO.StreamReader(fileStream);
					string sline = "";

					// Set before ClearTrend so the next live trend string clears these file points
					// again.
					m_DataFromFile = true;
					ClearTrend();
					while ((sline = reader.ReadLine()) != null)
						{// Read each line by line
						time = AddDataToTrend(sline, true);
						// timemin takes the first nonzero time and timemax the last, which gives
						// the full span when the file is in time order, as btSave_Click writes it.
						if (time != 0)
							{
							if (timemin == 0)
								{
								timemin = time;
								}
							timemax = time;
							}
						}

					reader.Close();
					}
				fileStream.Close();

				if ((timemin != 0) && (timemax != 0))
					{// Enable auto scroll mode
					trendData.XScActualRangeMin = timemin;
					trendData.XScActualRangeMax = timemax;
					}
				Cursor.Current = Cursors.Default;
				}
			}
		#endregion

		/// <summary>
		/// Image 3 is shown when follow mode is on and image 2 when it is off, and the chart's
		/// FollowMode is kept in step with the checkbox.
		/// </summary>
		private void chkFollowMode_CheckedChanged(object sender, System.EventArgs e)
			{
			chkFollowMode.ImageIndex = (chkFollowMode.Checked) ? 3 : 2;
			trendData.FollowMode = chkFollowMode.Checked;
			}
		#endregion
		}
	#endregion
}
