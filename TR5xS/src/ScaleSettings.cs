/*
 * Reads and writes a TR55i's slope, offset and unit as newline-separated Shift-JIS text in a
 * 64-byte application area. ReadComScaleFromTR55i first stores the device serial number, then
 * parses the area into SlopeData, OffsetData and UnitData. WriteComScaleToTR55i sends values only
 * when the device reports that same serial, so a read has to come first. CheckScaleData validates
 * user input.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
	public class ScaleSettings
	{
		/// <summary>
		/// Minimum number of non-empty fields a scale text must give to count as valid.
		/// </summary>
		const int enumCount = 4;
		ComCodeSelect	com = new ComCodeSelect();
		SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();

		public double SlopeData = 1.0;
		public double OffsetData = 0.0;
		public string UnitData = null;
		public uint SerialNum = 0;
		public int DigitNum = 4;

		public ScaleSettings()
		{
			SlopeData = 1.0;
			OffsetData = 0.0;
		}

		/// <summary>
		/// TR55iから以下の処置を行う<para />
		/// 計測器のシリアルを保存<para />
		/// 計測器のアプリケーション情報を読みだす<para />
		/// スケールデータとユニット、1行目、2行目を切り出す
		/// </summary>
		public bool ReadComScaleFromTR55i(ref string resString)
		{
			bool ret = false;

			byte[] tr55iBuff = new byte[64];
			string rdstr = "";

			resString = Properties.Message.COM_ERROR;
			// The unit defaults to the kind's unit text and keeps it if the area is blank.
			UnitData = ComBaseFunc.RetTR55iKindUnitStr(selectMInfo.sComMachineKind_prp);

			// 計測器との通信クラス
			MyComBase_TR55i comm = new MyComBase_TR55i(selectMInfo.sComPortKind_prp);

			// Reset so a failed read leaves no serial number from an earlier device.
			SerialNum = 0;
			if (ComBaseFunc.CanScaleChange(selectMInfo.sComMachineKind_prp))
			{
				// シリアル番号読み出し
				ret = this.SetSerialNumCom();
				if(ret)
				{
					// アプリケーション情報取得
					ret = comm.GetAplScaleData(tr55iBuff);
					// A buffer that is all 0xFF or all 0x00 counts as empty and is not parsed.
					if (ret == true && IsExistData(tr55iBuff, 64))
					{
						Encoding enc = Encoding.GetEncoding("Shift-JIS");
						rdstr = enc.GetString(tr55iBuff);
						if (rdstr.Length > 0)
						{
							// 溜り部をRTRからコピー
							this.ReadScaleSettings(rdstr);
						}
					}
				}
			}
			else if (selectMInfo.sComMachineKind_prp != ComMachineKind.NoCode)
			{
				// A kind that cannot change scale and is not NoCode reports a different-code error
				// instead. ret stays false.
				resString = Properties.Message.DIFCODE_COM_ERROR;
			}

			return ret;
		}

		/// <summary>
		/// 傾斜・オフセット・単位をＴＲ－５５ｉに送信する<para />
		/// 同一の計測器かシリアルを参照して送信する
		/// </summary>
		public bool WriteComScaleToTR55i(double slope, double offset, string unit)
		{
			bool ret = false;

			MyComBase_TR55i comm = new MyComBase_TR55i(selectMInfo.sComPortKind_prp);

			// Each check's result is assigned to ret, so the first failing check is what gets
			// returned.
			if (ret = ComBaseFunc.CanScaleChange(selectMInfo.sComMachineKind_prp))
			{
				if (ret = com.IsCanCom())
				{
					// 以下２行を組にして呼び出すこと！！
					if (ret = comm.IsEqualSerialNumCom(SerialNum))
					{
						// SlopeData keeps the value as entered, before the TR55i_V division.
						this.WriteScaleSettings(slope, offset, unit);
						// For TR55i_V the slope is divided by 1000 when written and multiplied by
						// 1000 when read, so 2500 is sent as 2.5.
						if (selectMInfo.sComMachineKind_prp == ComMachineKind.TR55i_V)
						{
							slope /= 1000;
						}

						// Fields go in the order slope, offset, 5, unit, each ending in a newline.
						// The encoded bytes are copied into a zero-filled 64-byte buffer.
						string arplstr = slope.ToString() + "\n" + offset.ToString() + "\n" + 5.ToString() + "\n" + UnitData + "\n";
						Encoding enc = Encoding.GetEncoding("Shift_JIS");
						byte[] buff = enc.GetBytes(arplstr);

						byte[] writeBuff = new byte[64];
						for (int i = 0; i < buff.Length; i++)
						{
							writeBuff[i] = buff[i];
						}
						ret = comm.SetAplScaleData(writeBuff);
					}
				}
			}

			return ret;
		}

		public bool CheckScaleData(double slope, double offset, string unit, ref string errmes)
		{
			errmes = "";

			// Both values zero is rejected. Then the slope magnitude must lie between 0.0001 and
			// 9999, the offset magnitude must be at most 9999, and the unit must be 1 to 8
			// characters.
			if (slope == 0 && offset == 0)
			{
				errmes = Properties.Message.INPUT_ERROR;
				return false;
			}

			if (IsOverMaxRange_4(slope) || IsOverMinRange_4(slope))
			{
				errmes = Properties.Message.SlopeError;
				return false;
			}

			if (IsOverMaxRange_4(offset))
			{
				errmes = Properties.Message.OffsetError;
				return false;
			}

			CommonUty uty = new CommonUty();
			if (unit.Length > 8 || unit.Length == 0)
			{
				errmes = Properties.Message.ScaleUnitError;
				return false;
			}
			return true;
		}

		/// <summary>
		/// シリアルナンバーの取得エリア
		/// </summary>
		private bool SetSerialNumCom()
		{
			MyComBase prp = new MyComBase();
			CGetR5SRNumber_Data sData = new CGetR5SRNumber_Data();
			bool ret;
			if (ret = prp.GetSerialNumData(sData))
			{
				SerialNum = sData.serialNum;
			}

			return ret;
		}

		/// <summary>
		/// 計測器のシリアル番号と保持しているシリアル番号を比較する
		/// </summary>
		/// <returns></returns>
		private bool IsEqualSerialNumCom()
		{
			MyComBase prp = new MyComBase();
			CGetR5SRNumber_Data sData = new CGetR5SRNumber_Data();

			if (prp.GetSerialNumData(sData) == false)
			{
				return false;
			}

			if (SerialNum != sData.serialNum)
			{
				return false;
			}
			return true;
		}

		private bool IsOverMaxRange_4(double d)
		{
			// The negated <= also treats NaN as out of range.
			if (!(Math.Abs(d) <= 9999.0))
			{
				return true;
			}
			return false;
		}

		private bool IsOverMinRange_4(double d)
		{
			if (!(Math.Abs(d) >= 0.0001))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 変数に書き出し
		/// </summary>
		private void WriteScaleSettings(double slope, double offset, string unit)
		{
			this.SlopeData			= slope;
			this.OffsetData			= offset;
			this.UnitData			= unit;
		}

		/// <summary>
		/// 文字列を読んで、スケール設定の変数に格納する
		/// </summary>
		/// <param name="s"></param>
		private void ReadScaleSettings(string s)
		{
			// 文字列から値を入力する
			Collection<string> retColl = RetScaleDataFromString(s);

			// An empty collection means fewer than four fields were found, so the defaults 1.0 and
			// 0.0 apply.
			if (retColl.Count > 0)
			{
				string slope			= retColl[0];
				string offset			= retColl[1];

				// Non-numeric fields fall back to 1.0 and 0.0. Field 2 is skipped and field 3 is
				// the unit.
				this.SlopeData			= MyValidation.IsNumeric(slope)		? Convert.ToDouble(slope)	: 1.0;
				if (selectMInfo.sComMachineKind_prp == ComMachineKind.TR55i_V)
				{
					this.SlopeData *= 1000;
				}
				this.OffsetData			= MyValidation.IsNumeric(offset)	? Convert.ToDouble(offset)	: 0.0;
				this.UnitData			= retColl[3];
			}
			else
			{
				this.SlopeData			= 1.0;
				this.OffsetData			= 0.0;
			}
		}

		/// <summary>
		/// 文字列を処理して、コレクションに格納する
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		private Collection<string> RetScaleDataFromString(string s)
		{
			Collection<string> retColl = new Collection<string>();

			// \nを、読み取れる文字に置換える
			s = Regex.Replace(s, "\\n", "<");

			// 置換えた文字をもとに文字列を区切る
			MatchCollection mc = Regex.Matches(s, ".*?(?=<)");

			// Each match takes the text up to a "<". Empty fields are dropped, which shifts later
			// fields down. For example, "1\n0\n5\nmV\n" gives 1, 0, 5, mV, and text after the last
			// newline, such as trailing zero bytes, is not taken.
			foreach (Match m in mc)
			{
				for (int i = 0 ; i < m.Groups.Count; i++)
				{
					// ストリングに何も入っていないことがあるからチェック
					if (m.Groups[i].Length > 0)
					{
						retColl.Add(m.Groups[i].Value);
					}
				}
			}

			// 個数が満たない場合は、無効な配列としてクリアする
			if (retColl.Count < enumCount)
			{
				retColl.Clear();
			}
			return retColl;
		}

		/// <summary>
		/// データ存在チェック
		/// </summary>
		/// <param name="tr55iBuff"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		private bool IsExistData(byte[] tr55iBuff, int size)
		{
			bool ret = false;

			// Returns true only if at least one byte is not 0xFF and at least one byte is not
			// 0x00.
			for (int i = 0; i < size; i++)
			{
				if (tr55iBuff[i] != 0xFF)
				{
					ret = true;
					break;
				}
			}
			if (ret)
			{
				ret = false;
				for (int i = 0; i < size; i++)
				{
					if (tr55iBuff[i] != 0x00)
					{
						ret = true;
						break;
					}
				}
			}
			return ret;
		}
	}
}
