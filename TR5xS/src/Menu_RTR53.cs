/*
 * Sets up the RTR53 menu by hiding every menu item, then showing only the graph and LCD display
 * items.
 */
namespace TR5xS
{
	/// <summary>
	/// RTR53用メニューの表示制御
	/// </summary>
	public class Menu_RTR53 : MenuBase
	{
		public Menu_RTR53(Form1 f) : base(f) { }
		public override void SetControlState_Menu()
		{
			// すべて非表示から始める
			SetControlState_AllMenu_VisibleFalse();

			_form.OpenGraph_Menu_Strip.Visible	= true;
			_form.LCDDisplay_Menu_Strip.Visible	= true;
		}
	}
}
