/*
 * Keeps event-recording state in one shared instance returned by GetInstance. InitEventData sets
 * the event count from a byte count. SetEventRecStartTime steps back from the current clock to get
 * the start time and may turn on duration mode. In that mode, CheckEventTime scans raw blocks,
 * counting 4-byte entries until one falls before the start time. The properties expose the counts
 * and the start value stored by SetEventRecStartTime.
 */
using System;

namespace TR5xS
{
	/// <summary>
	/// RVR52イベントに必要な情報を所有するクラス
	/// </summary>
	public class RVR52EventData
	{

		CommonUty	uty = new CommonUty();
		GetDataInfo	m_gInfo = GetDataInfo.GetInstance();

		static ForOEM			oemInfo = ForOEM.GetInstance();
		/// <summary>
		/// Created once by the static initializer. Every GetInstance caller shares its counts and
		/// times.
		/// </summary>
		static RVR52EventData	evData = new RVR52EventData();
		private DateTime		m_EventRecStTime;

		private int				m_EventDataCount;
		private int				m_EventDataCountDurTime;		// 持続時間のデータ数
		private UInt32			EventRecStTime_Uint;
		private bool			durTimeFlag;

		public static RVR52EventData GetInstance()
		{
			return evData;
		}

		/// <summary>
		/// 使用するRAWバッファと、データ数を確定する
		/// </summary>
		/// <param name="ByteCount"></param>
		public void InitEventData(UInt16 ByteCount)
		{
			// Each event entry takes 4 bytes, so 1024 bytes give 256 events. Duration mode is
			// cleared until SetEventRecStartTime turns it on again.
			m_EventDataCount = ByteCount / 4;
			durTimeFlag = false;
		}

		/// <summary>
		/// 表示対象が範囲を超えてるか 表示したかしてないか判定
		/// </summary>
		/// <param name="gData">RAWデータ</param>
		/// <param name="DefRecStartTime">開始時間</param>
		/// <param name="BlockNum"></param>
		/// <returns>true表示測定範囲を超えている、falseまだ、表示範囲内</returns>
		public bool CheckEventTime(CGetAll5RawData_Data gData, Byte[] DefRecStartTime, int BlockNum)
		{
			Byte[] ekiData = new Byte[4];
			DateTime evTime = m_EventRecStTime;
			DateTime RecStTime = uty.CvtTime_StrToTime(DefRecStartTime);
			bool bRetOver = false;

			// Only in duration mode: reads 4-byte entries across 1024 bytes and adds each masked
			// value as seconds to the record start. Counting stops at the first time earlier than
			// m_EventRecStTime. The duration count is not reset here, so it keeps growing across
			// calls and replaces EventDataCount_prp. Outside duration mode this returns false and
			// changes nothing.
			if (durTimeFlag)
			{
				// イベントロガーの持続時間
				for (int i = 0; i < 1024; i += 4)
				{
					System.Buffer.BlockCopy(gData.rawData, i, ekiData, 0, 4);
					evTime = RecStTime.AddSeconds(this.MaskEventData(ekiData));
					if (((TimeSpan)(m_EventRecStTime - evTime)).TotalSeconds > 0)
					{
						bRetOver = true;
						break;
					}
					this.EventDataCountDurTime_prp++;
				}
				this.EventDataCount_prp = this.EventDataCountDurTime_prp;
			}
			return bRetOver;
		}

		/// <summary>
		/// 設定が回数式時の時間の取得する関数
		/// </summary>
		/// <param name="evTime">自己収録時間のバッファのポインタ</param>
		/// <param name="stTime">スタート時刻</param>
		/// <returns>指定時刻</returns>
		private UInt32 GetEventRecTime(byte[] evTime, UInt32 stTime)
		{
			UInt32 sec;
			sec = MaskEventData(evTime);
			sec += stTime;
			return sec;
		}

		/// <summary>
		/// 回数を算出するレートをマスクする関数
		/// </summary>
		/// <param name="evTime">バイト型の配列のポインタ</param>
		private UInt32 MaskEventData(byte[] evTime)
		{
			// Clears the top two bits of the fourth byte in the caller's array itself, so 0xFF
			// there becomes 0x3F.
			evTime[3] &= 0x3F;
			return uty.ConvertByteBufToUInt(evTime);
		}

		/// <summary>
		/// イベント記録開始時刻を作成
		/// </summary>
		/// <param name="dTime"></param>
		/// <param name="FromEndTime2"></param>
		public void SetEventRecStartTime(UInt32 dTime, UInt32 FromEndTime2)
		{
			// 取得時計の時間をUTTCにセット
			DateTime RecStTime				= DateTime.Now;
			m_EventRecStTime				= RecStTime;
			// Start is now minus FromEndTime2 seconds.
			m_EventRecStTime				= m_EventRecStTime.AddSeconds(-(Int64)FromEndTime2);

			DateTime utcStTime				= m_EventRecStTime;

			if (dTime > 0)
			{
				// If ChgDateTimeToSR of that start is below ChgDateTimeToSR of now minus dTime,
				// the start is moved to now minus dTime and duration mode is turned on.
				if ((uty.ChgDateTimeToSR(utcStTime) < (uty.ChgDateTimeToSR(RecStTime) - dTime)))
				{
					m_EventRecStTime		= RecStTime;
					m_EventRecStTime		= m_EventRecStTime.AddSeconds(-(Int64)dTime);
					durTimeFlag				= true;
				}
			}

			// 収録開始時刻のセット
			this.EventRecStTime_prp			= uty.ChgDateTimeToSR_Local(utcStTime);
		}

		/// <summary>
		/// 自己収録イベント用の時間を自作する
		/// </summary>
		/// <param name="FromEndTime2"></param>
		/// <returns></returns>
		public Byte[] GetEventRecStartTime_Manual(UInt32 FromEndTime2)
		{
			// Uses UTC now, while SetEventRecStartTime uses local DateTime.Now.
			DateTime nowTime				= DateTime.UtcNow;
			DateTime newTime				= nowTime;
			newTime							= newTime.AddSeconds(-(Int64)FromEndTime2);

			return uty.gettimet_RecStartTime(newTime);
		}

		// ================ Get, Set メソッド

		public UInt32 EventRecStTime_prp
		{
			set { EventRecStTime_Uint		= value; }
			get { return EventRecStTime_Uint; }
		}

		public int EventDataCount_prp
		{
			set { m_EventDataCount			= value; }
			get { return m_EventDataCount; }
		}

		public int EventDataCountDurTime_prp
		{
			set { m_EventDataCountDurTime	= value; }
			get { return m_EventDataCountDurTime; }
		}
	}
}
