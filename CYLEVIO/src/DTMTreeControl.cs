/*
 * Builds a fixed navigation tree of twelve menu rows in a C1FlexGrid and turns row selection into
 * requests to show the matching display. Each row keeps a title in the TITLE column and the menu
 * variable's name in the hidden MENU column. The constructor registers a label observer for each
 * row, and OnLabelUpdate later swaps a row's title for the label received for that name.
 * OnInitialised opens the first row's display, and treeData_RowColChange opens the display of each
 * newly selected row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DTMCommon;


namespace CYLEVIO
{
	[ComVisible(false)]
	public class DTMTreeControl : SELBERO.BaseUI.GenericControl.BaseControl
	{
		#region --- Member ---

		/// <summary>
		/// These must match the column names in treeData.ColumnInfo, since cells are addressed by
		/// these names.
		/// </summary>
		private const string CCOL_TITLE = "TITLE";
		private const string CCOL_MENU = "MENU";

		private C1.Win.C1FlexGrid.C1FlexGrid treeData;
		private System.Windows.Forms.Panel panelBottom;

		private System.ComponentModel.Container components = null;
		#endregion


		#region - Design -

		public DTMTreeControl()
		{
			InitializeComponent();

			BackColor = Consts.CCOLOR_DEFBACKCOLOR;

			// Rows.Fixed is 0, so index 0 is the first added row and iRow tracks each row's grid
			// index.
			int iRow = 0;

			// One delegate serves every label observer; OnLabelUpdate tells the rows apart by
			// variable name.
			SELBERO.BaseUI.GenericControl.BaseControl.OnLabelUpdateDelegate fLabelUpdate = new SELBERO.BaseUI.GenericControl.BaseControl.OnLabelUpdateDelegate(OnLabelUpdate);

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#Identification#";
			treeData[iRow, CCOL_MENU] = VAR.MenuIdentification.ToString();
			treeData.Rows[iRow].IsNode = true;
			// The text set in TITLE stays until a label arrives for this name.
			AddSDKLabelObserver(VAR.MenuIdentification.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#Configuration#";
			treeData[iRow, CCOL_MENU] = VAR.MenuConfiguration.ToString();
			treeData.Rows[iRow].IsNode = true;
			// The three level 2 rows that follow nest under this Configuration row; the rows after
			// them return to level 1.
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(VAR.MenuConfiguration.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#Measurement#";
			treeData[iRow, CCOL_MENU] = VAR.MenuConfigurationMeasurement.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 2;
			AddSDKLabelObserver(VAR.MenuConfigurationMeasurement.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#IOL Input Data#";
			treeData[iRow, CCOL_MENU] = VAR.MenuConfigurationIOLInputData.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 2;
			AddSDKLabelObserver(VAR.MenuConfigurationIOLInputData.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#User Interface#";
			treeData[iRow, CCOL_MENU] = VAR.MenuConfigurationUserInterface.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 2;
			AddSDKLabelObserver(VAR.MenuConfigurationUserInterface.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#Output Q1#";
			treeData[iRow, CCOL_MENU] = VAR.MenuOutputQ1.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(VAR.MenuOutputQ1.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#Output Q2#";
			treeData[iRow, CCOL_MENU] = VAR.MenuOutputQ2.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(VAR.MenuOutputQ2.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#Diagnosis#";
			treeData[iRow, CCOL_MENU] = VAR.MenuDiagnosis.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(VAR.MenuDiagnosis.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#SensorMeasurement#";
			treeData[iRow, CCOL_MENU] = VAR.MenuMeasurement.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(VAR.MenuMeasurement.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#SensorTrend#";
			treeData[iRow, CCOL_MENU] = VAR.MenuTrend.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(VAR.MenuTrend.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#SensorService#";
			treeData[iRow, CCOL_MENU] = VAR.MenuService.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(VAR.MenuService.ToString(), fLabelUpdate);
			iRow++;

			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#SensorAbout#";
			treeData[iRow, CCOL_MENU] = VAR.MenuAbout.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(VAR.MenuAbout.ToString(), fLabelUpdate);
		}

		#endregion


		#region - Methoden -

		/// <summary>
		/// Disposes the designer components before the base control releases the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion


		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTMTreeControl));
			this.panelBottom = new System.Windows.Forms.Panel();
			this.treeData = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeData)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.AutoSize = true;
			this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom.Controls.Add(this.treeData);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottom.Location = new System.Drawing.Point(0, 0);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(585, 487);
			this.panelBottom.TabIndex = 4;
			// 
			// treeData
			// 
			this.treeData.BackColor = System.Drawing.Color.Transparent;
			this.treeData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.treeData.ColumnInfo = "2,0,0,0,0,85,Columns:0{Name:\"TITLE\";AllowEditing:False;}\t1{Name:\"MENU\";Visible:F" +
				"alse;DataType:System.String;TextAlign:LeftCenter;}\t";
			this.treeData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeData.ExtendLastCol = true;
			this.treeData.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.treeData.Location = new System.Drawing.Point(0, 0);
			this.treeData.Name = "treeData";
			this.treeData.Rows.Count = 0;
			this.treeData.Rows.DefaultSize = 17;
			this.treeData.Rows.Fixed = 0;
			this.treeData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.treeData.ShowSort = false;
			this.treeData.Size = new System.Drawing.Size(583, 485);
			this.treeData.StyleInfo = resources.GetString("treeData.StyleInfo");
			this.treeData.TabIndex = 0;
			this.treeData.Tree.Column = 0;
			this.treeData.Tree.Indent = 16;
			this.treeData.Tree.NodeImageCollapsed = ((System.Drawing.Image)(resources.GetObject("treeData.Tree.NodeImageCollapsed")));
			this.treeData.Tree.NodeImageExpanded = ((System.Drawing.Image)(resources.GetObject("treeData.Tree.NodeImageExpanded")));
			this.treeData.RowColChange += new System.EventHandler(this.treeData_RowColChange);
			// 
			// DTMTreeControl
			// 
			this.Controls.Add(this.panelBottom);
			this.Name = "DTMTreeControl";
			this.Size = new System.Drawing.Size(585, 487);
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region - Events -

		protected override void OnInitialised()
		{
			// Shows the display of row 0, the Identification entry, so a view is open before the
			// user picks a row; nothing is shown without a DisplayManager or with an empty grid.
			if (DisplayManager != null && this.treeData.Rows.Count > 0)
			{
				DisplayManager.ShowDisplay((string)(this.treeData[0, CCOL_MENU]));
			}
			base.OnInitialised();
		}

		/// <summary>
		/// Linear search over the MENU cells; only the first matching row is relabelled, and a name
		/// with no row is ignored.
		/// </summary>
		private void OnLabelUpdate(string variablename, string label)
		{
			for (int i = 0; i < this.treeData.Rows.Count; i++)
			{
				if ((string)(this.treeData[i, CCOL_MENU]) == variablename)
				{
					this.treeData[i, CCOL_TITLE] = label;
					return;
				}
			}
		}

		private void treeData_RowColChange(object sender, System.EventArgs e)
		{
			// A negative RowSel, as with no selection, shows nothing.
			if (treeData.RowSel >= 0 && DisplayManager != null)
			{
				string displayName = (string)(treeData[treeData.RowSel, CCOL_MENU]);
				// Selecting the Configuration row opens the Measurement display, the first row
				// under it, in place of a display of its own name.
				if (displayName == VAR.MenuConfiguration.ToString())
				{
					displayName = VAR.MenuConfigurationMeasurement.ToString();
				}
				DisplayManager.ShowDisplay(displayName);
			}
		}
		#endregion
	}
}
