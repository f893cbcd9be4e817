/*
 * Sets default values for recording settings: warning monitor off, a judge time of ten minutes,
 * and empty upper and lower limit texts.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
	/// <remarks>
	/// TR-51i/TR-52i/TR-55i/TR-51/TR-52共通の記録設定クラス
	/// </remarks>
	public class RecStartDetail_TR5xi_BaseData : RecStart_TR5xi_CommonData
	{
        public RecStartDetail_TR5xi_BaseData()
        {
            this.warnMonitor = WarningMonitorEnum.Off;
            this.wJudgeTime = WarningJudgeTimeEnum.tm_10min;
            this.HLimitString = "";
            this.LLimitString = "";
		}
	}
}
