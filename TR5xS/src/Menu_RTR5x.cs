/*
 * Menu visibility for the RTR-5x family: everything is hidden first, then only the graph and
 * sensor-setting items and their separator are shown.
 */
namespace TR5xS
{
    /// <summary>
    /// メニュー表示制御 : RTR-5x
    /// </summary>
    public class Menu_RTR5x : MenuBase
    {
        public Menu_RTR5x(Form1 f)
            : base(f)
        {
        }

        /// <summary>
        /// メニューの表示状態を設定する
        /// </summary>
        public override void SetControlState_Menu()
        {
            // Must run first; otherwise the hide-all would undo the three items shown next.
            SetControlState_AllMenu_VisibleFalse();
            _form.OpenGraph_Menu_Strip.Visible = true;
            _form.SensorSet_Menu_Strip.Visible = true;
            _form.toolStripSeparator3.Visible = true;
        }
    }
}
