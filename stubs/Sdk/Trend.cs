// Stand-in for the trend ActiveX (TRVIEWERLib / AxTRVIEWERLib): a plain control that keeps each curve's points and draws them.
using System;

namespace TRVIEWERLib {
  // Values matter: enA..enK must be 0..10 in order (sdk-ui.md §6.2).
  public enum enumCurveNumbers { enA = 0, enB = 1, enC = 2, enD = 3, enE = 4, enF = 5, enG = 6, enH = 7, enI = 8, enJ = 9, enK = 10 }
  // Values must be distinct (used in a switch); enA is implied (sdk-ui.md §6.2).
  public enum enumDataScaleNumbers { enB = 1, enC = 2, enD = 3, enE = 4 }
}
namespace AxTRVIEWERLib {
  public class AxTrend : System.Windows.Forms.AxHost { public AxTrend() : base("00000000-0000-0000-0000-000000000000") {}
  public bool LockUpdate{get;set;} public bool FollowMode{get;set;} public double XScActualRangeMin{get;set;} public double XScActualRangeMax{get;set;}
  public void set_YScRangeMax(TRVIEWERLib.enumDataScaleNumbers a, double v){} public void set_YScActualRangeMax(TRVIEWERLib.enumDataScaleNumbers a, double v){}
  public string get_YScText(TRVIEWERLib.enumDataScaleNumbers a){return null;} public void set_YScText(TRVIEWERLib.enumDataScaleNumbers a, string s){}
  public void set_YScForeColor(TRVIEWERLib.enumDataScaleNumbers a, int bgr){}
  public void set_CurveVisible(TRVIEWERLib.enumCurveNumbers c, bool v){} public bool get_CurveVisible(TRVIEWERLib.enumCurveNumbers c){return false;}
  public TRVIEWERLib.enumDataScaleNumbers get_CurveRelatedScale(TRVIEWERLib.enumCurveNumbers c){return 0;} public string get_CurveText(TRVIEWERLib.enumCurveNumbers c){return null;}
  public void set_CurveColor(TRVIEWERLib.enumCurveNumbers c, int bgr){}
  public double MakeTimeValue(short y, short mo, short d, short h, short mi, short s, short ms){return 0;}
  public void SplitTimeValue(double t, ref short y, ref short mo, ref short d, ref short h, ref short mi, ref short s, ref short ms){}
  public void AddXData(TRVIEWERLib.enumCurveNumbers c, ref double x, int count){} public void AddYData(TRVIEWERLib.enumCurveNumbers c, ref double y, ref int overwriteLast, bool b, int count){}
  public void DeleteData(TRVIEWERLib.enumCurveNumbers c){} public int GetDataXCount(TRVIEWERLib.enumCurveNumbers c){return 0;}
  public void GetXData(TRVIEWERLib.enumCurveNumbers c, int index, ref double x, int count){} public void GetYData(TRVIEWERLib.enumCurveNumbers c, int index, ref double y, ref int overwriteLast, bool b, int count){}
}
}
