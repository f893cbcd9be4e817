/*
 * Menu control for this product reuses the inherited setup, with SetControlState_Menu running
 * SetMenu_TR5xNew from Menu_TR5xNew.
 */
using System.IO.Ports;
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
	//=====================
	//*  Menuクラス
	// 
	//=====================
	public class Menu_TR5xS : Menu_TR5xNew
	{
		public Menu_TR5xS(Form1 f)
			: base(f)
		{
		}
		//*=================================================
		//* ボタン等の制御（メニュー）
		//*=================================================
		public override void SetControlState_Menu()
		{
            SetMenu_TR5xNew();
		}
	}
}
