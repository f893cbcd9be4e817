/*
 * Works out, from a recorder header, how many bytes of recording to fetch and when the fetched
 * part began. Both methods read the header given to the constructor, and CalcRecStartTime writes
 * RecStartTime back into it. CalcRecStartTime also reads ByteCount and GetDataTime, so
 * DataGetCmd_Old stores the result of CalcRecDataCount in them first. A sample counts as 4 bytes
 * for RTR53 and RTR53A and as 2 bytes otherwise.
 */
using System;
using Td5xFibCom_CS.dll.Td5xCom;
using System.Windows.Forms;

namespace TR5xS
{
	/// <summary>
	/// CmnFuncRecGetData の概要の説明です。
	/// </summary>
	public class CmnFuncRecGetData
	{
		CGetAll5Header_Data m_ghdData;
		private CommonUty uty = new CommonUty();
		private RVR52EventData evData = RVR52EventData.GetInstance();
		private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
		private static ForOEM  oemInfo       = ForOEM.GetInstance();

		public CmnFuncRecGetData(CGetAll5Header_Data InhdData)
		{
			m_ghdData = InhdData;
		}

		/// <summary>
		/// Returns 0 when the header holds no bytes, or when a time is given and Interval is 0. It
		/// returns the whole recording when GetDataByteTime is 0 or the channel type is 'E', and
		/// otherwise the bytes covering GetDataByteTime seconds, capped at AllByteCount.
		/// </summary>
		public ushort CalcRecDataCount(uint GetDataByteTime)
		{
			ushort RetDataCount = 0;

			if (m_ghdData.AllByteCount > 0)
			{
				if (GetDataByteTime == 0)
				{
					RetDataCount = m_ghdData.AllByteCount;
				}
				else
				{
					if (m_ghdData.Interval != 0)
					{
						uint ret_work_RetDataCount;
						int sampleSize;

						if ((selectMInfo.sComMachineKind_prp == ComMachineKind.RTR53) ||
							 (selectMInfo.sComMachineKind_prp == ComMachineKind.RTR53A))
						{
							sampleSize = 4;
						}
						else
						{
							sampleSize = 2;
						}

						// Example: 3600 seconds at an interval of 60 gives 60 samples, or 120
						// bytes with 2-byte samples; the integer division drops a partial
						// interval.
						ret_work_RetDataCount = (uint)((GetDataByteTime / m_ghdData.Interval) * sampleSize);

						if (ret_work_RetDataCount > 65535)
						{
							RetDataCount = m_ghdData.AllByteCount;
						}
						else
						{
							RetDataCount = (ushort)ret_work_RetDataCount;
						}

						if (RetDataCount > m_ghdData.AllByteCount)
						{
							RetDataCount = m_ghdData.AllByteCount;
						}

						if (m_ghdData.chType1 == 'E')
						{
							RetDataCount = m_ghdData.AllByteCount;
						}
					}
				}
			}
			return RetDataCount;
		}

		public CGetAll5Header_Data CalcRecStartTime()
		{
			DateTime recStart;

			int sampleSize;

			if ((selectMInfo.sComMachineKind_prp == ComMachineKind.RTR53) ||
				 (selectMInfo.sComMachineKind_prp == ComMachineKind.RTR53A))
			{
				sampleSize = 4;
			}
			else
			{
				sampleSize = 2;
			}

			// Non-'E' channels use the stored start when it is valid, moved forward past the bytes
			// not fetched; otherwise they count back from the time the header was read.
			if (m_ghdData.chType1 != 'E')
			{
				recStart = uty.CvtTime_StrToTime(m_ghdData.RecStartTime);
				bool startTimeFixed = false;

				if ((m_ghdData.RecStartTime[0] != 0) &&
						((m_ghdData.RecMode == 0x80) || ((m_ghdData.RecMode == 0x00) && (m_ghdData.AllByteCount < 32000))))
				{
					if (recStart.Ticks != 0)
					{
						Int64 work = 0;

						if(m_ghdData.GetDataTime > 0)
						{
							// Example: AllByteCount 1000, ByteCount 120, 2-byte samples and
							// Interval 60 give 880 / 2 * 60, so the start moves 26400 seconds
							// later.
							work = (Int64)((m_ghdData.AllByteCount - m_ghdData.ByteCount) / sampleSize * m_ghdData.Interval);
                        }

						if (work > 0)
						{
							recStart = recStart.AddSeconds(work);
						}

						recStart = recStart.ToUniversalTime();
						startTimeFixed = true;
					}
				}

				if (!startTimeFixed)
				{
					recStart = UTCTime.GetInstance().startTime;

					if (recStart.Ticks == 0)
					{
						recStart = DateTime.UtcNow;
					}

					int PosCorrect = 0;

					if ((selectMInfo.sComMachineKind_prp == ComMachineKind.RVR52) ||
						 (selectMInfo.sComMachineKind_prp == ComMachineKind.RVR52A))
					{
						if ((m_ghdData.chType1 == 'H') || (m_ghdData.chType1 == 'L'))
						{
							PosCorrect++;
						}
					}

					if (m_ghdData.ByteCount > 0)
					{
						recStart = recStart.AddSeconds(0 - m_ghdData.FromEndTime2);
						// Example: ByteCount 120, 2-byte samples, Interval 60 and no correction
						// give 59 intervals, which moves the start a further 3540 seconds back.
						recStart = recStart.AddSeconds(0 - (long)(uint)(m_ghdData.ByteCount / sampleSize - 1 + PosCorrect) * m_ghdData.Interval);
					}
				}

				m_ghdData.RecStartTime = uty.gettimet_RecStartTime(recStart);
			}
			else
			{
				evData.InitEventData(m_ghdData.ByteCount);
				evData.SetEventRecStartTime(m_ghdData.GetDataTime , m_ghdData.FromEndTime2);

				if (m_ghdData.RecStartTime[0] == 0)
				{
					m_ghdData.RecStartTime = evData.GetEventRecStartTime_Manual(m_ghdData.FromEndTime2);
				}
			}
			return m_ghdData;

		}
	}
}
