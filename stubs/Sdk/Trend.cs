// Stand-in for the trend ActiveX (TRVIEWERLib / AxTRVIEWERLib): a plain WinForms control (no ActiveX behind it) that
// keeps each curve's points, visibility, colour and Y scale, the scales' texts, colours and ranges, the X range and
// follow mode, and draws them. Its designer state (curve texts, curve-to-scale links, scale texts and ranges) comes
// from the caller's .resx as a TrendState, which stands in for the persisted OcxState blob.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TRVIEWERLib {
  // Values matter: enA..enK are 0..10 in order.
  public enum enumCurveNumbers { enA = 0, enB = 1, enC = 2, enD = 3, enE = 4, enF = 5, enG = 6, enH = 7, enI = 8, enJ = 9, enK = 10 }
  // Values must be distinct (used in a switch); enA is implied.
  public enum enumDataScaleNumbers { enB = 1, enC = 2, enD = 3, enE = 4 }
}
namespace AxTRVIEWERLib {
  using TRVIEWERLib;

  /// <summary>The chart's designer state, read from the .resx as text: "Member.Item=value" entries separated by
  /// ';', e.g. "CurveText.enA=DIST;CurveScale.enA=enB;YScText.enB=Distance [m];YScRangeMax.enB=1".</summary>
  [TypeConverter(typeof(TrendStateConverter))]
  public class TrendState : AxHost.State {
    public readonly string Text;
    public TrendState(string text) : base(new System.IO.MemoryStream(new byte[4]), 1, false, null) { Text = text; }
  }
  public class TrendStateConverter : TypeConverter {
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
      return value is string ? new TrendState((string)value) : base.ConvertFrom(context, culture, value);
    }
  }

  public class AxTrend : Control, ISupportInitialize {
    class Curve { public readonly List<double> X = new List<double>(), Y = new List<double>(); public bool Visible = true; public int Color; public enumDataScaleNumbers Scale; public string Text = ""; }
    class Scale { public string Text = ""; public int ForeColor; public double RangeMax = 1, ActualRangeMax = 1; }

    readonly Curve[] curves = new Curve[11];
    readonly Dictionary<enumDataScaleNumbers, Scale> scales = new Dictionary<enumDataScaleNumbers, Scale>();
    bool lockUpdate, followMode;
    double xMin, xMax;
    AxHost.State ocxState;

    public AxTrend() {
      for (int i = 0; i < curves.Length; i++) curves[i] = new Curve();
      SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
      BackColor = System.Drawing.Color.White;
    }
    public void BeginInit() {}
    public void EndInit() { Redraw(); }

    /// <summary>Takes the designer state: a TrendState sets up curves and scales; anything else is only kept.</summary>
    public AxHost.State OcxState {
      get { return ocxState; }
      set {
        ocxState = value;
        TrendState state = value as TrendState;
        if (state == null || state.Text == null) return;
        foreach (string entry in state.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
          int eq = entry.IndexOf('='), dot = entry.IndexOf('.');
          string member = entry.Substring(0, dot).Trim(), item = entry.Substring(dot + 1, eq - dot - 1).Trim(), val = entry.Substring(eq + 1).Trim();
          if (member.StartsWith("Curve")) {
            Curve c = curves[(int)Enum.Parse(typeof(enumCurveNumbers), item)];
            switch (member) {
              case "CurveText": c.Text = val; break;
              case "CurveScale": c.Scale = (enumDataScaleNumbers)Enum.Parse(typeof(enumDataScaleNumbers), val); break;
              case "CurveColor": c.Color = Convert.ToInt32(val, 16); break;
              case "CurveVisible": c.Visible = bool.Parse(val); break;
              default: throw new FormatException("Unknown trend state entry: " + entry);
            }
          } else {
            Scale s = GetScale((enumDataScaleNumbers)Enum.Parse(typeof(enumDataScaleNumbers), item));
            switch (member) {
              case "YScText": s.Text = val; break;
              case "YScForeColor": s.ForeColor = Convert.ToInt32(val, 16); break;
              case "YScRangeMax": s.RangeMax = s.ActualRangeMax = double.Parse(val, CultureInfo.InvariantCulture); break;
              default: throw new FormatException("Unknown trend state entry: " + entry);
            }
          }
        }
        Redraw();
      }
    }

    /// <summary>While true the chart is not redrawn; setting it false redraws.</summary>
    public bool LockUpdate { get { return lockUpdate; } set { lockUpdate = value; Redraw(); } }
    /// <summary>On: the X range keeps its width and moves so the newest point is at the right edge.</summary>
    public bool FollowMode { get { return followMode; } set { followMode = value; Redraw(); } }
    public double XScActualRangeMin { get { return xMin; } set { xMin = value; Redraw(); } }
    public double XScActualRangeMax { get { return xMax; } set { xMax = value; Redraw(); } }

    public void set_YScRangeMax(enumDataScaleNumbers a, double v) { GetScale(a).RangeMax = v; Redraw(); }
    public void set_YScActualRangeMax(enumDataScaleNumbers a, double v) { GetScale(a).ActualRangeMax = v; Redraw(); }
    public string get_YScText(enumDataScaleNumbers a) { return GetScale(a).Text; }
    public void set_YScText(enumDataScaleNumbers a, string s) { GetScale(a).Text = s; Redraw(); }
    public void set_YScForeColor(enumDataScaleNumbers a, int bgr) { GetScale(a).ForeColor = bgr; Redraw(); }
    public void set_CurveVisible(enumCurveNumbers c, bool v) { curves[(int)c].Visible = v; Redraw(); }
    public bool get_CurveVisible(enumCurveNumbers c) { return curves[(int)c].Visible; }
    public enumDataScaleNumbers get_CurveRelatedScale(enumCurveNumbers c) { return curves[(int)c].Scale; }
    public string get_CurveText(enumCurveNumbers c) { return curves[(int)c].Text; }
    public void set_CurveColor(enumCurveNumbers c, int bgr) { curves[(int)c].Color = bgr; Redraw(); }

    /// <summary>A time value is an OLE automation date (days since 1899-12-30), to the millisecond.</summary>
    public double MakeTimeValue(short y, short mo, short d, short h, short mi, short s, short ms) {
      return new DateTime(y, mo, d, h, mi, s, ms).ToOADate();
    }
    public void SplitTimeValue(double t, ref short y, ref short mo, ref short d, ref short h, ref short mi, ref short s, ref short ms) {
      DateTime dt = DateTime.FromOADate(t);
      y = (short)dt.Year; mo = (short)dt.Month; d = (short)dt.Day; h = (short)dt.Hour; mi = (short)dt.Minute; s = (short)dt.Second; ms = (short)dt.Millisecond;
    }

    // The callers pass one value (count 1); data indexes start at 1.
    public void AddXData(enumCurveNumbers c, ref double x, int count) { curves[(int)c].X.Add(x); }
    public void AddYData(enumCurveNumbers c, ref double y, ref int overwriteLast, bool b, int count) {
      List<double> ys = curves[(int)c].Y;
      if (overwriteLast != 0 && ys.Count > 0) ys[ys.Count - 1] = y; else ys.Add(y);
      Redraw();
    }
    public void DeleteData(enumCurveNumbers c) { curves[(int)c].X.Clear(); curves[(int)c].Y.Clear(); Redraw(); }
    public int GetDataXCount(enumCurveNumbers c) { return curves[(int)c].X.Count; }
    public void GetXData(enumCurveNumbers c, int index, ref double x, int count) { x = curves[(int)c].X[index - 1]; }
    public void GetYData(enumCurveNumbers c, int index, ref double y, ref int overwriteLast, bool b, int count) { y = curves[(int)c].Y[index - 1]; }

    Scale GetScale(enumDataScaleNumbers a) {
      Scale s;
      if (!scales.TryGetValue(a, out s)) scales[a] = s = new Scale();
      return s;
    }
    void Redraw() { if (!lockUpdate) Invalidate(); }
    static Color FromBgr(int bgr) { return System.Drawing.Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF); }

    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      Graphics g = e.Graphics;
      Rectangle plot = new Rectangle(40, 8, Math.Max(1, ClientSize.Width - 48), Math.Max(1, ClientSize.Height - 16 - Font.Height * (scales.Count + 1)));
      g.DrawRectangle(Pens.Gray, plot);
      double x0 = xMin, x1 = xMax;
      if (followMode) {
        double last = double.MinValue;
        foreach (Curve c in curves) if (c.Visible && c.X.Count > 0) last = Math.Max(last, c.X[c.X.Count - 1]);
        if (last != double.MinValue) { x0 = last - (x1 - x0); x1 = last; }
      }
      if (x1 <= x0) return;
      foreach (Curve c in curves) {
        if (!c.Visible || c.X.Count == 0) continue;
        double yMax = GetScale(c.Scale).ActualRangeMax;
        if (yMax <= 0) yMax = 1;
        // The points in the X range and their neighbours outside it, pulled to just beyond the plot's edges.
        List<PointF> shown = new List<PointF>();
        int n = Math.Min(c.X.Count, c.Y.Count);
        for (int i = 0; i < n; i++) {
          if ((c.X[i] < x0 && (i + 1 >= n || c.X[i + 1] < x0)) || (c.X[i] > x1 && (i == 0 || c.X[i - 1] > x1))) continue;
          double px = Math.Max(-0.01, Math.Min(1.01, (c.X[i] - x0) / (x1 - x0)));
          shown.Add(new PointF((float)(plot.Left + px * plot.Width), (float)(plot.Bottom - Math.Max(0, Math.Min(c.Y[i], yMax)) / yMax * plot.Height)));
        }
        PointF[] pts = shown.ToArray();
        g.SetClip(plot);
        using (Pen pen = new Pen(FromBgr(c.Color))) {
          if (pts.Length > 1) g.DrawLines(pen, pts); else if (pts.Length == 1) g.DrawRectangle(pen, pts[0].X - 1, pts[0].Y - 1, 2, 2);
        }
        g.ResetClip();
      }
      float ty = plot.Bottom + 4;
      foreach (KeyValuePair<enumDataScaleNumbers, Scale> s in scales) {
        using (Brush b = new SolidBrush(FromBgr(s.Value.ForeColor)))
          g.DrawString(s.Value.Text + "  0 .. " + s.Value.ActualRangeMax.ToString(CultureInfo.CurrentCulture), Font, b, plot.Left, ty);
        ty += Font.Height;
      }
    }
  }
}
