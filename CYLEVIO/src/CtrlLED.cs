/*
 * Draws a round or rectangular LED whose color and flashing follow a bit-coded integer SDK
 * variable. InitializeControl registers a CWSingleObserver for the variable's value and validity.
 * Updates can arrive on any thread; OnUpdate hands them to DoOnUpdate on the UI thread. DoOnUpdate
 * decodes the color, flash and fast bits into the shared color fields and starts or stops a timer,
 * whose ticks switch between the chosen color and gray. OnPaint calls DrawLED unless the current
 * state is configured as transparent, in which case the parent's area is repainted under the LED
 * instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using SELBERO.BaseUI;
using CWGenericSDKModule;
using CWGenericBase;
using SDKTYPELIBLib;
using DTMCommon;

namespace CYLEVIO
{
	/// <summary>
	/// CtrlLED shows a LED.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CtrlLED : System.Windows.Forms.UserControl, IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
		private System.ComponentModel.Container components = null;

		#region Attributes
		/// <summary>
		/// Colors that DrawLED paints. m_Color goes to the gradient center and the solid fill;
		/// m_CenterColor goes to the gradient rim. The flash timer overwrites both with gray during
		/// off phases.
		/// </summary>
		private Color m_Color				  = Color.FromArgb(200, 200, 200);
		private Color m_CenterColor           = Color.FromArgb(160, 160, 160);
		/// <summary>
		/// Last colors chosen by DoOnUpdate. At each lit flash phase the timer copies them back
		/// into m_Color and m_CenterColor.
		/// </summary>
		private Color m_CurrentColor          = Color.FromArgb(200, 200, 200);
		private Color m_CurrentCenterColor    = Color.FromArgb(160, 160, 160);
		/// <summary>
		/// True while the LED shows its gray look, which covers the off color, the invalid state
		/// and the off phase of a flash. Together with GrayTransparent it makes OnPaint skip
		/// drawing.
		/// </summary>
		private bool  m_ColorGray             = true;
		/// <summary>
		/// Created on the first flashing update and reused for later ones; Dispose releases it.
		/// </summary>
		private System.Windows.Forms.Timer	m_Timer = null;
		/// <summary>
		/// Flash state set by DoOnUpdate. m_FlashMode 0 means slow (400 ms ticks) and 1 means fast
		/// (200 ms ticks). m_FlashCount is the tick phase and is reset to 0 on every change.
		/// </summary>
		private bool	m_FlashFlag		  = false;
		private int		m_FlashMode		  = 0;
		private int		m_FlashCount	  = 0;
		private IXPComponentManager m_ComponentManager;
		private IBaseDisplayManager m_DisplayManager;

		/// <summary>
		/// Last raw value. A VALUE update equal to it is ignored and causes no repaint.
		/// </summary>
		private int			m_Value			  = 0;
		private string		m_SDKVariable	  = "";
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESS_READ;
		/// <summary>
		/// Key under which the observer is registered with the component manager; it stays 0 when
		/// no variable name is set.
		/// </summary>
		private int			m_SDKVariableId	  = 0;
		/// <summary>
		/// Starts true, so the LED counts as valid until a validity update says otherwise.
		/// </summary>
		private bool		m_Valid			  = true;
		#endregion

		#region Properties
		private bool m_DrawBorder       = true;
		private bool m_GradientFill     = true;
		/// <summary>
		/// When false, every validity update leaves m_Valid true.
		/// </summary>
		private bool m_UseValidity      = true;
		private bool m_GrayTransparent    = false;
		private bool m_NotValidTransparent = false;
		private bool m_Rectangular		= false;
		/// <summary>
		/// Compared with enumColor.LCS_FIXCOLOR_OFF. Any other value replaces a non-zero m_Value
		/// when color and flash bits are decoded; a zero m_Value is still decoded as itself.
		/// </summary>
		private int  m_FixColor			= 0;
		#endregion

		#region Construction
		public CtrlLED()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// SupportsTransparentBackColor must be enabled before the Transparent back colour is
			// assigned below, or Control rejects that colour. The control erases its own background
			// with that colour (what lies behind it), so whatever it does not draw shows the parent;
			// left unerased (Opaque), it kept black corners and the last LED image under Mono.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Opaque, false);
			SetStyle(ControlStyles.UserPaint, true);

			// InitializeComponent assigns SystemColors.Control first; this later assignment wins,
			// so the control starts transparent.
			base.BackColor = System.Drawing.Color.Transparent;
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// Only explicit disposal releases the designer container and the flash timer; the
			// timer reference is cleared with it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				if (m_Timer != null)
				{
					m_Timer.Dispose();
					m_Timer = null;
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "CtrlLED1";
		}
		#endregion

		#region DrawLED
		/// <summary>
		///  Draw LED element
		/// </summary>
		private void DrawLED (System.Drawing.Graphics graphic)
		{
			// Round LEDs fit a circle into the smaller side. For 50 x 40: s = 40, e = (int)37.6 =
			// 37 and f = (int)1.2 = 1, which gives a 36 x 36 ellipse at (1,1) with a small margin
			// on each side.
			int w = Width;
			int h = Height;
			
			Rectangle		rRect;
			int			e = 0;		// elipse part
			int			s = 0; 		// start position of the elipse
			int			f = 0; 		// distance between left corner of elipse and left border of control
			if (m_Rectangular)
			{
				// One pixel less than the client size, so the 1-pixel border on the right and
				// bottom edges stays inside the control.
				rRect = new Rectangle (0, 0, w - 1, h - 1);				// outer area
			}
			else
			{
				if (w > h)
				{
					s = h;				// height is smaller than width
				}
				else
				{
					s = w;				// width is smaller than height
				}

				e = (int)(0.94 * s);
				f = (int)(0.03 * s);
				rRect = new Rectangle (0, 0, e - 1, e - 1);				// outer area
				rRect.Offset (f, f);
			}

			// A disabled LED is filled with BackColor. That is Transparent unless changed, so by
			// default only the border shows.
			if (Enabled)
			{
				if (m_GradientFill)
				{
					GraphicsPath	graphicsPath = new GraphicsPath ();
					PathGradientBrush pathGradientBrush = null;
					if (m_Rectangular) 
					{
						graphicsPath.AddRectangle (rRect);
					}
					else
					{
						graphicsPath.AddEllipse (rRect);
					}
					pathGradientBrush = new PathGradientBrush (graphicsPath);
					// The rim gets m_CenterColor and the center gets m_Color, so the LED looks
					// brightest in the middle.
					pathGradientBrush.SurroundColors = new Color[]{m_CenterColor};
					pathGradientBrush.CenterColor = m_Color;
					if (m_Rectangular)
					{
						// The center comes from the client size by integer division; 31 x 20 gives
						// (15, 10).
						pathGradientBrush.CenterPoint = new PointF (w / 2, h / 2);
					}
					else
					{
						// Matches the circle's center: with e = 37 and f = 1 this is 1 + 18 = 19
						// on both axes.
						pathGradientBrush.CenterPoint = new PointF (f + e / 2, f + e / 2);
					}
					// Makes the change from center color to rim color follow a bell-shaped curve
					// rather than a linear one.
					pathGradientBrush.SetSigmaBellShape (1.0f, 1.0f);
					graphic.FillPath (pathGradientBrush, graphicsPath);

					pathGradientBrush.Dispose ();
					pathGradientBrush = null;
					graphicsPath.Dispose ();
					graphicsPath = null;
				}
				else
				{
					Brush backgroundBrush = new SolidBrush (m_Color);
					if (m_Rectangular)
					{
						graphic.FillRectangle (backgroundBrush, rRect);
					}
					else
					{
						graphic.FillEllipse (backgroundBrush, rRect);
					}
					backgroundBrush.Dispose ();
					backgroundBrush = null;
				}
			}
			else
			{
				Brush backgroundBrush = new SolidBrush (this.BackColor);
				if (m_Rectangular)
				{
					graphic.FillRectangle (backgroundBrush, rRect);
				}
				else
				{
					graphic.FillEllipse (backgroundBrush, rRect);
				}
				backgroundBrush.Dispose ();
				backgroundBrush = null;
			}

			// The black border is drawn whether the LED is enabled or not, on the same rectangle
			// as the fill.
			if (m_DrawBorder)
			{
				Pen borderPen = new Pen (Color.Black);
				if (m_Rectangular)
				{
					graphic.DrawRectangle (borderPen, rRect);
				}
				else
				{
					graphic.DrawEllipse (borderPen, rRect);
				}
				borderPen.Dispose ();
				borderPen = null;
			}
		}
		#endregion

		#region CreateParams
		protected override CreateParams CreateParams 
		{
			get 
			{
				CreateParams cp = base.CreateParams;
				// WS_EX_TRANSPARENT lets siblings and the parent paint first, so an LED that skips
				// drawing leaves the parent visible. That is why the parent's area must be
				// invalidated whenever the LED turns transparent.
				cp.ExStyle |= 0x00000020;//WS_EX_TRANSPARENT 
				return cp;
			}
		}
		#endregion

		#region OnPaint
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			if (!(m_ColorGray && m_GrayTransparent))
			{
				if (m_Valid || !m_NotValidTransparent)
				{
					DrawLED(e.Graphics);
				}
			}
			// base.OnPaint runs even when drawing was skipped, so Paint handlers fire in every
			// state.
			base.OnPaint (e);
		}
		#endregion

		#region OnUpdate
		#region Delegated from CWSingleObserver -> IXPObserverCallback
		void IBaseVariableManager.OnConnectionStatusChange (enumSDKConnectionState iStatus)
		{
		}

		void IBaseVariableManager.InitializeControl (CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
		{
			// Only the first call registers, so VariableName and AccessType must be set before it.
			// With an empty VariableName nothing is observed and the LED keeps its initial gray.
			if (m_ComponentManager == null)
			{
				m_ComponentManager = componentmanager;
				m_DisplayManager = displaymanager;
				if (m_SDKVariable != "") 
				{
					m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId ();
					// The observer reports both value and validity back through
					// IXPObserverCallback.OnUpdate under this id.
					m_ComponentManager.AddComponent (m_SDKVariableId.ToString(), 
						new CWGenericSDKModule.CWSingleObserver (m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, 
							enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE, enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALIDITY));
				}
			}
		}

		void IBaseVariableManager.Lock ()
		{
		}

		void IBaseVariableManager.Unlock ()
		{
		}

		/// <summary>
		/// Delegate implementation.
		/// </summary>
		private delegate void DoOnUpdateDelegate (int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

		/// <summary>
		/// Update object as value, validity changes.
		/// </summary>
		private void DoOnUpdate (int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// bChanged gates the whole decode and repaint. iRealValue holds the bits actually
			// decoded, which can come from FixColor instead of the value.
			bool bChanged = false;
			int		iRealValue = 0;

			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
					// Convert.ToInt32 turns null into 0 and throws on input it cannot convert.
					if (m_Value != Convert.ToInt32 (newValue))
					{
						m_Value = Convert.ToInt32 (newValue);
						// Example: with FixColor set and a value of 5, the FixColor bits decide
						// color and flashing. A value of 0 is decoded as itself.
						if (m_FixColor != enumColor.LCS_FIXCOLOR_OFF && m_Value != 0)
						{
							iRealValue = m_FixColor;
						}
						else
						{
							iRealValue = m_Value;
						}
						bChanged = true;
					}
					break;

				case enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALIDITY:
					// newValue is unboxed as bool, so validity must arrive as a boxed bool. Every
					// validity update repaints, even when unchanged, and recomputes iRealValue
					// from the stored value with the same FixColor rule.
					m_Valid = !m_UseValidity || (bool) newValue;
					iRealValue = (m_FixColor != enumColor.LCS_FIXCOLOR_OFF && m_Value != 0) ? m_FixColor : m_Value;
					bChanged = true;
					break;
			}

			if (bChanged)
			{
				if (m_Valid)
				{
					// Example: with both the FLASH and FAST bits set, flashing uses 200 ms ticks;
					// the FLASH bit alone gives 400 ms.
					m_FlashMode = ((iRealValue & (int) enumLEDModeBit.LEDMODEBIT_FAST) != 0 ? 1 : 0);
					m_FlashFlag = ((iRealValue & (int) enumLEDModeBit.LEDMODEBIT_FLASH) != 0);
					m_ColorGray = false;
	 
					// Only the COLORMASK bits pick the color, and any masked value not listed
					// falls through to red. The off color also cancels flashing.
					switch (iRealValue & (int) (enumLEDModeBit.LEDMODEBIT_COLORMASK))
					{
						case (int) enumLEDModeBit.LEDMODEBIT_COLOROFF:
							m_ColorGray = true;
							m_Color       = Color.FromArgb(220, 220, 220);
							m_CenterColor = Color.FromArgb(160, 160, 160);
							m_FlashFlag = false;
							break;
						
						case (int) enumLEDModeBit.LEDMODEBIT_COLOROILYELLOW:
							m_Color       = Color.FromArgb(255, 176,	0);
							m_CenterColor = Color.FromArgb(200, 150,	0);
							break;
						
						case (int) enumLEDModeBit.LEDMODEBIT_COLORGREEN:
							m_Color       = Color.FromArgb(	0, 255,	0); 
							m_CenterColor = Color.FromArgb(	0, 175,	0);
							break;
						
						case (int) enumLEDModeBit.LEDMODEBIT_COLORBLUE:
							m_Color       = Color.FromArgb( 80,  80, 255);
							m_CenterColor = Color.FromArgb( 20,  20, 200);
							break;
						
						case (int) enumLEDModeBit.LEDMODEBIT_COLORWHITE:
							m_Color       = Color.FromArgb(255,255,255);
							m_CenterColor = Color.FromArgb(200,200,200);
							break;
						
						default:
							// red
							m_Color       = Color.FromArgb(255,  0,  0); 
							m_CenterColor = Color.FromArgb(140,  0,  0);
							break;
					} 
				}
				else
				{
					// The invalid state ignores all value bits and shows steady gray.
					m_ColorGray = true;
					m_FlashFlag = false;
					m_Color       = Color.FromArgb(200, 200, 200);
					m_CenterColor = Color.FromArgb(160, 160, 160);
				} 
		
				// Resetting the phase makes every change start a fresh flash cycle on the next
				// tick.
				m_FlashCount = 0;
		
				if (m_FlashFlag)
				{
					if (m_Timer == null)
					{
						m_Timer = new System.Windows.Forms.Timer ();
						m_Timer.Tick += new EventHandler(m_Timer_Tick);
					}
					// Interval is set on every flashing change, so switching between slow and fast
					// needs no new timer.
					if (m_FlashMode == 0)
					{
						m_Timer.Interval = 400;
					}
					else
					{
						m_Timer.Interval = 200;
					}
					m_Timer.Enabled = true;
				}
				else
				{
					// A steady state stops the timer but keeps it for reuse.
					if (m_Timer != null)
					{
						m_Timer.Enabled = false;
					}
				}

				// Bounds is in parent coordinates, so this repaints only the area under the LED,
				// including overlapped child controls, while the LED itself skips drawing.
				if ((m_ColorGray && m_GrayTransparent) || (!m_Valid && m_NotValidTransparent))
				{
					if (Parent != null)
					{
						Parent.Invalidate (Bounds, true);
					}
				}

				// Saved after decoding so the timer can restore this color after each gray phase,
				// because the timer overwrites m_Color itself.
				m_CurrentColor = m_Color;
				m_CurrentCenterColor = m_CenterColor;
				Invalidate ();
			}
		}
		#endregion

		#region Delegated from IXPObserver 
		/// <summary>
		/// Delegate every update to the UI thread.
		/// </summary>
		void CWGenericSDKModule.IXPObserverCallback.OnUpdate (int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Updates that reach a disposed control are dropped. BeginInvoke queues the call
			// without waiting, so the observer thread is not blocked and the updates run on the UI
			// thread.
			if (IsDisposed == false)
			{
				if (this.InvokeRequired == true)
				{
					this.BeginInvoke (new DoOnUpdateDelegate(DoOnUpdate), new object[]{iVariable, enObserver, newValue});
				}
				else
				{
					DoOnUpdate (iVariable, enObserver, newValue);
				}
			}
		}
		#endregion
		#endregion

		#region IBaseVariable interface implementation
		/// <summary>
		/// The IBaseVariable members below keep fixed values: the setters ignore assignments and
		/// the OnChanged event stores no handlers.
		/// </summary>
		[System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumWriteValueMode.Default)]
		public SELBERO.BaseUI.enumWriteValueMode WriteValueMode {
			get {
				return SELBERO.BaseUI.enumWriteValueMode.Default;
			}
			set {
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool ShowToBeWrittenState {
			get {
				return false;
			}
			set {
			}
		}

		event SELBERO.BaseUI.DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged {
			add {
			}
			remove {
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		public bool UseHandling {
			get {
				return true;
			}
			set {
			}
		}

		[System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumHandling.Enabled)]
		public SELBERO.BaseUI.enumHandling Handling {
			get {
				return SELBERO.BaseUI.enumHandling.Enabled;
			}
			set {
			}
		}

		public bool ValidateVariable() {
			return false;
		}
		#endregion

		#region IBaseVariableManager Member

		/// <summary>
		/// Read by InitializeControl; changing it afterwards does not re-register the observer.
		/// </summary>
		public string VariableName {
			get {
				return m_SDKVariable;
			}
			set {
				m_SDKVariable = value;
			}
		}

		public SDKTYPELIBLib.enumSDKAccessType AccessType {
			get {
				return m_SDKAccessType;
			}
			set {
				m_SDKAccessType = value;
			}
		}

		public bool ShowStatus {
			get {
				return false;
			}
			set {
			}
		}

		public SELBERO.BaseUI.enumSDKLabelUsage LabelUsage {
			get {
				return SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			}
			set {
			}
		}

		public bool AutoWrite {
			get {
				return true;
			}
			set {
			}
		}

		public bool WriteValue() {
			return true;
		}

		/// <summary>
		/// Read in DoOnUpdate at each validity update, so a change applies from the next one.
		/// </summary>
		public bool UseValidity {
			get {
				return m_UseValidity;
			}
			set {
				m_UseValidity = value;
			}
		}

		public bool DiscardUnsavedChanges() {
			return false;
		}

		public bool GetValue(ref object value) {
			return false;
		}

		public bool SetValue(object value) {
			return false;
		}

		#endregion

		#region Properties
		/// <summary>
		/// If enum value is set do not use real value for color decision, take this one instead.
		/// This is used in reaction of general alarms.
		/// </summary>
		public int FixColor {
			get {
				return m_FixColor;
			}
			set {
				// The setter neither recomputes colors nor repaints; the new code applies at the
				// next value or validity update.
				m_FixColor = value;
			}
		}

		public bool GrayTransparent {
			get {
				return m_GrayTransparent;
			}
			set {
				// Like the other appearance setters here, this does not invalidate, so the change
				// shows at the next paint.
				m_GrayTransparent = value;
			}
		}

		public bool NotValidTransparent {
			get {
				return m_NotValidTransparent;
			}
			set {
				m_NotValidTransparent = value;
			}
		}

		public bool Rectangular {
			get {
				return m_Rectangular;
			}
			set {
				// Switches the shape DrawLED uses for the fill, the gradient path and the border
				// alike.
				m_Rectangular = value;
			}
		}

		public bool DrawBorder {
			get {
				return m_DrawBorder;
			}
			set {
				m_DrawBorder = value;
			}
		}

		public bool GradientFill {
			get {
				return m_GradientFill;
			}
			set {
				m_GradientFill = value;
			}
		}
		#endregion

		#region Timer
		private void m_Timer_Tick(object sender, System.EventArgs e)
		{
			bool bChanged = false;
			bool bFlashOn = false;
			// Slow mode alternates at each 400 ms tick. From phase 0 the first tick goes to 1
			// (gray) and the next back to 0 (lit).
			if (m_FlashMode == 0)
			{ //slow flashing
				m_FlashCount = (m_FlashCount + 1) % 2;
				bFlashOn = (m_FlashCount == 0);
				bChanged = true;
			}
			else
			{ //fast flashing
				// Fast mode cycles through eight 200 ms ticks. Phases 1 and 3 are gray, phases 0,
				// 2 and 4 are lit, and phases 5 to 7 leave the LED as it is. The LED therefore
				// blinks off twice briefly, then stays lit for five ticks (phases 4 through 0,
				// 1000 ms).
				m_FlashCount = (m_FlashCount + 1) % 8;
				switch (m_FlashCount)
				{
					case 0 :
					case 2 :
					case 4 :
						bFlashOn = true;
						bChanged = true;
						break;

					case 1 :
					case 3 :
						bFlashOn = false;
						bChanged = true;
						break;
				}
			}
	
			if (bChanged)
			{
				if (!bFlashOn)
				{
					// The off phase uses the same gray as the invalid state and sets m_ColorGray,
					// so GrayTransparent also hides the LED during flashing.
					m_Color       = Color.FromArgb(200, 200, 200); 
					m_CenterColor = Color.FromArgb(160, 160, 160);
					m_ColorGray = true;
				}
				else
				{
					m_Color       = m_CurrentColor; 
					m_CenterColor = m_CurrentCenterColor;
					m_ColorGray = false;
				}

				// Only the gray phase needs the parent repainted, to clear the lit image that the
				// LED no longer draws.
				if (m_ColorGray && m_GrayTransparent && Parent != null)
				{
					Parent.Invalidate (Bounds, true);
				}
				Invalidate ();
			}
		}
		#endregion
	}
}
