/*
 * Sets which panels the main form shows before a screen is displayed. The base constructor hides
 * every model panel and the bulk record-start buttons, and it shows the unit groups. Each model
 * subclass overrides DispRecStartPanel to reveal its own panel.
 */
using System.Windows.Forms;

namespace TR5xS
{
  /// <summary>
  /// 画面を表示する前の画面表示系の処理
  /// 
  /// </summary>
  public class DispFormBase
  {
    protected Form1 _form;
    //プロパティからデータを取得する場合はインスタンスの参照を持つ
    protected GetDataBase _gdClass;
    protected RecStartBase _stClass;

    public DispFormBase(Form1 f)
    {
      _form = f;


      _form.TR5_01_Panel.Visible = false;
      _form.TR5S_01_Panel.Visible = false;
      _form.RTR51_RegInfo_panel.Visible = false;
      _form.RVR52_Unit_panel.Visible = false;
      _form.TR5xi_panel.Visible = false;
      _form.UnitGroup.Visible = true;
      _form.UnitNamgeGroupBox.Visible = true;
      _form.AllRecStStopBtn.Visible = false;
      _form.AllRecStGetSettingsBtn.Visible = false;

      _form.AllRecStDetailSettings.Visible = false;
      _form.AllRecStDetailSettings.Enabled = true;

      _form.AllWarnTimeBtn.Enabled = true;
    }

    public virtual void SetFormDisp()
    {
    }

    public virtual void DispRecStartPanel()
    {
    }
  }

  #region TR5一般（旧）
  /// <summary>
  /// TR5一般（旧）の設定
  /// </summary>
  class DispForm_TR5xOld : DispFormBase
  {
    public DispForm_TR5xOld(Form1 f)
      : base(f)
    {
    }

    public override void DispRecStartPanel()
    {
      _form.TR5_01_Panel.Visible = true;
      // The panel is moved onto the base panel's position, so the model panel appears where the
      // shared one sits.
      _form.TR5_01_Panel.Location = _form.Base_01_Panel.Location;
    }
  }
  #endregion
}
