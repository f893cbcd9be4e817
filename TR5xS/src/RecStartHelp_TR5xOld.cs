/*
 * Recording-start help for older TR5x models, taking all behaviour from RecStartHelpBase.
 */
using System.Windows.Forms;

using TR5xS.Properties;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
	/// <summary>
	/// RecStartHelp の概要の説明です。
	/// </summary>
	public class RecStartHelp_TR5xOld : RecStartHelpBase
	{
		public RecStartHelp_TR5xOld()
		{
		}
	}
}
