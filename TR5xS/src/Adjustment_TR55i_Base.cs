/*
 * Turns raw 16-bit adjustment values into text for the adjustment history, and turns that text
 * back into raw values. The base class returns an empty string for each format call and 0 for the
 * parse call. The temperature subclass converts every value through CommonUty, using the unit flag
 * it reads from the OEM settings when it is built. The measuring-range subclass reuses that
 * conversion unchanged.
 */
using System;

namespace TR5xS
{
  /// <summary>
  /// 履歴への記録内容を返すクラス
  /// </summary>
  public class Adjustment_TR55i_Base
  {
    /// <summary>
    /// Callers get an empty string here, and 0 from RetHistBindata, so each overriding class
    /// decides the real format.
    /// </summary>
    public virtual String RetHistString_OnePoint(ushort af, ushort bf)
    {
      return "";
    }

    public virtual String RetHistString_TwoPoint(
      ushort af1, ushort bf1, ushort af2, ushort bf2)
    {
      return "";
    }

    public virtual ushort RetHistBindata(String s)
    {
      return 0;
    }
  }

  /// <summary>
  /// 温度調整の補正履歴で使われる値の変換
  /// </summary>
  class Adjustment_TR55i_TemprCp : Adjustment_TR55i_Base
  {
    private int _unitFlag;

    private CommonUty uty = new CommonUty();
    private static ForOEM oemInfo = ForOEM.GetInstance();

    public Adjustment_TR55i_TemprCp()
      : base()
    {
      // The unit flag is read once here, so a later change in the OEM unit does not affect this
      // instance.
      this._unitFlag = oemInfo.GetOemUnit();
    }

    public override String RetHistString_OnePoint(ushort bf, ushort af)
    {
      // Each value is shown with one decimal place, so raw words that convert to 25.0 and 25.3
      // give "25.0 -> 25.3".
      return String.Format(
        "{0:f1} -> {1:f1}",
        ConvertWORDToHistData(bf), ConvertWORDToHistData(af));
    }

    public override String RetHistString_TwoPoint(
      ushort bf1, ushort af1, ushort bf2, ushort af2)
    {
      return String.Format(
        "{0:f1} -> {1:f1} / {2:f1} -> {3:f1}",
        ConvertWORDToHistData(bf1),
        ConvertWORDToHistData(af1),
        ConvertWORDToHistData(bf2),
        ConvertWORDToHistData(af2)
        );
    }

    public override ushort RetHistBindata(String s)
    {
      return this.ConvertHistDataToWORD(Convert.ToDouble(s));
    }


    private double ConvertWORDToHistData(ushort data)
    {
      return uty.ConvertWORDToTempr_forAdjHist(data, _unitFlag);
    }

    private ushort ConvertHistDataToWORD(double data)
    {
      return uty.ConvertTemprToWORD_forAdjHist(data, _unitFlag);
    }

  }

  /// <summary>
  /// 温度計測定レンジ調整の補正履歴で使われる値の変換
  /// </summary>
  class Adjustment_TR55i_TemprPt : Adjustment_TR55i_TemprCp
  {
    public Adjustment_TR55i_TemprPt()
      : base()
    {
    }
  }

}
