/*
 * Stateless helpers that convert logger values between device encodings and .NET types.
 * Record-start times travel as byte arrays in one of two layouts: a 0xF0 marker followed by a
 * four-byte count of seconds since 1970, or ASCII digits in a 12- or 14-character form.
 * CvtTime_StrToTime validates these through CheckRecStTimeStr and decodes the seconds form through
 * ChgTimeSRToDateTime, and the gettimet_RecStartTime overloads produce them. Temperatures and
 * voltage limits are packed into WORD or BYTE values with fixed offsets and scales. The rest
 * covers char and byte conversion, Shift_JIS width tests, a digits-only test, a single-element XML
 * lookup and counting decimal places.
 */
using Microsoft.Win32;
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TR5xS;

namespace TR5xS
{
	/// <summary>
	/// 共通関数クラス
	/// CTR51_A.Refよりコピー
	/// </summary>
	public class CommonUty
	{
		#region enum
		/// <summary>
		/// One keeps one byte per character in ConvertStrToBytes and ConvertBytesToStr; Two keeps
		/// both bytes of each UTF-16 character.
		/// </summary>
		public enum ByteSize
		{
			One = 0,
			Two = 1,
		}
		#endregion

        #region 【時刻関連】
        /// <summary>
        /// *****************************************************************
        /// *****              データ変換：Byte配列→DateTime
        /// *****************************************************************
        /// 用     途：受け取ったデータを変換（Byte配列→DateTime）して返す。
        /// </summary>
        public System.DateTime CvtTime_StrToTime( System.Byte[] tm )
		{
			// GetEncoding(0) is the system default code page, so each ASCII digit becomes one
			// character at the same index as its byte.
			string str = System.Text.Encoding.GetEncoding(0).GetString(tm);
			string strYear;
			string strMonth;
			string strDay;
			string strHour;
			string strMinute;
			string strSecond;
			// A zero first byte means no time is set and gives DateTime(0), which is 0001-01-01
			// 00:00:00.
			if( tm[0] == 0 )
			{
				return new System.DateTime(0);
			}
			else if( tm[0] == 240 )
			{
				DateTime d1 = new DateTime(1970, 1, 1, 0, 0, 0);
				Int64 u32 = 0;
				Int64 tempData = 0;
				// Bytes 1 to 4 hold the seconds little-endian: F0 10 0E 00 00 gives 0x0E10 = 3600,
				// one hour after the 1970 base, returned as local time.
				for( int i = 0; i < 4; i++ )
				{
					tempData = tm[i+1];
					tempData <<= (8 * i);
					u32 += tempData;
				}
				return ChgTimeSRToDateTime( (uint)u32 );
			}
			else if( CheckRecStTimeStr( tm ) )
			{

				// A NUL at index 12 marks the 12-character form with a two-digit year; otherwise
				// the 14-character YYYYMMDDhhmmss form is read.
				if( tm[12] == 0 )
				{
					strYear   = str.Substring(0,2);
					strMonth  = str.Substring(2,2);
					strDay    = str.Substring(4,2);
					strHour   = str.Substring(6,2);
					strMinute = str.Substring(8,2);
					strSecond = str.Substring(10,2);
					CultureInfo provider = new CultureInfo("ja-JP");
					provider.DateTimeFormat.Calendar = new JapaneseCalendar();
					string formatStr = "H";		// 和暦表示
					// A two-digit year below 20 is taken as yy + 2018, so 05 becomes 2023.
					if( Convert.ToInt32(strYear) < 20 )
					{
						strYear = string.Format( "{0:D4}", ( Convert.ToInt32(strYear) + 2018 ) );
						return new System.DateTime(Convert.ToInt32(strYear),
												   Convert.ToInt32(strMonth),
												   Convert.ToInt32(strDay),
												   Convert.ToInt32(strHour),
												   Convert.ToInt32(strMinute),
												   Convert.ToInt32(strSecond));
					}
					else
					{
						// Years of 20 and above are prefixed with H and parsed with the ja-JP
						// culture on the Japanese calendar, so the two digits are read as an era
						// year rather than a Gregorian one.
						string inp = string.Format( formatStr + strYear + "年" + strMonth + "月" + strDay + "日"+ strHour + "時" + strMinute + "分" + strSecond + "秒" );
						return System.DateTime.Parse( inp, provider, System.Globalization.DateTimeStyles.AssumeLocal );
					}
				}
				else
				{
					strYear   = str.Substring(0,4);
					strMonth  = str.Substring(4,2);
					strDay    = str.Substring(6,2);
					strHour   = str.Substring(8,2);
					strMinute = str.Substring(10,2);
					strSecond = str.Substring(12,2);
					// Example: 20230415123000 gives 2023-04-15 12:30:00. A field that passed the
					// range check but is impossible for its month, such as day 31 in April, throws
					// here.
					return new System.DateTime(Convert.ToInt32(strYear),
											   Convert.ToInt32(strMonth),
											   Convert.ToInt32(strDay),
											   Convert.ToInt32(strHour),
											   Convert.ToInt32(strMinute),
											   Convert.ToInt32(strSecond));
				}
			}
			else
			{
				// Anything that fails CheckRecStTimeStr also gives DateTime(0).
				return new System.DateTime(0);
			}
		}
		#endregion

		#region 【温度】
		/// <summary>
		/// 温度 摂氏Or華氏 → WORD
		/// </summary>
        public UInt16 ConvertTemprToWORD(Double data, int nFlag)
        {
            // Celsius is stored in tenths with an offset of 1000: 25.3 gives 1253 and -20.0 gives
            // 800. Fahrenheit input is converted to Celsius and rounded by adding 0.5, while the
            // Celsius path truncates. Any other nFlag returns 0.
            UInt16 wDat = 0;

            if (nFlag == (int)CellorFahEnum.Cell)
            {
                wDat = (UInt16)((10 * data) + 1000);
            }
            else if (nFlag == (int)CellorFahEnum.Fah)
            {
                data = ConvertFahToCel(data);

                wDat = (UInt16)((data * 10) + 1000 + 0.5);
            }

            return wDat;
        }

        public byte ConvertTemprToBYTE(Double data, int nFlag)
        {
            byte sDat = 0;

            if (nFlag == (int)CellorFahEnum.Cell)
            {
                // Half-degree steps offset by 40: 25.0 gives 130, and the byte covers -40.0 to
                // 87.5. Fahrenheit is converted first, and both paths truncate.
                sDat = (byte)((data + 40) * 2);
            }
            else if (nFlag == (int)CellorFahEnum.Fah)
            {
                data = ConvertFahToCel(data);

                sDat = (byte)((data + 40) * 2);
            }

            return sDat;
        }

        public UInt16 ConvertTemprToWORD_forAdjHist(Double data, int nFlag)
        {
            UInt16 wDat = 0;

            if (nFlag == (int)CellorFahEnum.Cell)
            {
                wDat = (UInt16)((10 * data) + 1000);
            }
            else if (nFlag == (int)CellorFahEnum.Fah)
            {
                // The adjustment-history Fahrenheit value is stored as plain tenths with no
                // conversion or offset: 5.0 gives 50. ConvertWORDToTempr_forAdjHist reverses this.
                wDat = (UInt16)(data * 10);
            }

            return wDat;
        }
        
		/// <summary>
		/// ファーレンハイト温度→摂氏温度
		/// </summary>
        public Double ConvertFahToCel(Double FahData)
        {
            // Example: 212 gives 100 and 32 gives 0.
            return (Double)((5.0) / (9.0) * (FahData - 32));
        }

        //摂氏温度→ファーレンハイト温度
        public Double ConvCelToFah(Double CelData)
        {
            return (Double)(((CelData * 9) / 5) + 32);
        }

        //WORD → 温度 摂氏Or華氏
        public Double ConvertWORDToTempr(UInt16 rawdat, int nFlag)
        {
            Double Tempr;

            if (nFlag == (int)CellorFahEnum.Cell)
            {
                // The Int16 cast makes the value signed before the offset is removed: 1253 gives
                // 25.3. Any nFlag other than Cell is treated as Fahrenheit, so 1253 then gives
                // 77.54.
                Tempr = (Double)(((Int16)rawdat - 1000) / 10.0);
            }
            else
            {
                Double tmp = (Double)(((Int16)rawdat - 1000) / 10.0);
                Tempr = (Double)((tmp * 9) / 5 + 32);
            }

            return Tempr;
        }

        //BYTE → 温度 摂氏Or華氏
        public Double ConvertBYTEToTempr(Byte rawdat, int nFlag)
        {
            Double Tempr;

            if (nFlag == (int)CellorFahEnum.Cell)
            {
                // Reverses ConvertTemprToBYTE: 130 gives 25.0, or 77.0 for Fahrenheit.
                Tempr = (Double)((rawdat / 2.0) - 40);
            }
            else
            {
                Double tmp = (Double)((rawdat / 2.0) - 40);
                Tempr = (Double)((tmp * 9) / 5 + 32);
            }

            return Tempr;
        }

        //WORD → 温度 摂氏Or華氏
        public Double ConvertWORDToTempr_forAdjHist(UInt16 rawdat, int nFlag)
        {
            Double Tempr;

            if (nFlag == (int)CellorFahEnum.Cell)
            {
                Tempr = (Double)(((Int16)rawdat - 1000) / 10.0);
            }
            else
            {
                 // Signed tenths without an offset: 50 gives 5.0 and 0xFFCE gives -5.0.
                 Int16 tmp = (Int16)rawdat;
                 Tempr = (Double)(tmp / 10.0);
            }

            return Tempr;
        }
		#endregion

		#region 【電圧】
		public Double ConvertWORDToVolt_Limit(UInt16 rawdat)
		{
			Double Temp;

			// Limits are thousandths centred on 0x4000: 17884 (0x4000 + 1500) gives 1.5.
			Temp = ((Int16)rawdat - 0x4000) / 1000.0;

			return Temp;
		}

		public UInt16 ConvertVoltToWORD_Limit(Double data)
		{
			UInt16 Temp;

			// The product is truncated before the offset is added, so 1.2345 gives 0x4000 + 1234.
			Temp = (UInt16)(0x4000 + (UInt16)(data*1000));

			return Temp;
		}
		#endregion

		#region 【ASCIIコード変換】【READ Binary変換】
		/// <summary>
		/// STRING Byte[] 変換
		/// </summary>
		public Byte[] ConvertStrToBytes(string str, ByteSize byteSize)
		{
			Byte[] result;
			Byte[][] resultTemporary;

			char[] strChar = str.ToCharArray(0,str.Length);

			if( byteSize == ByteSize.One )
			{
				result = new Byte[str.Length];
				resultTemporary = new Byte[str.Length][];
				for( int i = 0; i < strChar.Length; i++ )
				{
					// BitConverter gives two bytes per char and only the first is kept, so on a
					// little-endian machine characters above 0xFF lose their high byte.
					resultTemporary[i] = BitConverter.GetBytes( strChar[i] );
					result[i] = resultTemporary[i][0];
				}
			}
			else
			{
				result = new Byte[str.Length * 2];
				resultTemporary = new Byte[str.Length * 2][];
				int position = 0;
				for( int i = 0; i < strChar.Length; i++	)
				{
					resultTemporary[i] = BitConverter.GetBytes( strChar[i] );
					for( int j = 0; j < resultTemporary[i].Length; j++ )
					{
						// Both bytes are copied in BitConverter order at position 2i, so the
						// output is twice the string length.
						result[position + j] = resultTemporary[i][j];
					}
					position += 2;
				}
			}
			return result;
		}

		/// <summary>
		/// Byte[] STRING 変換
		/// </summary>
		public string ConvertBytesToStr(Byte[] bytes, ByteSize byteSize)
		{
			char[] convChar;
			string strResult;

			if( byteSize == ByteSize.One )
			{
				convChar = new char[bytes.Length];
				for( int i = 0; i < bytes.Length; i++ )
				{
					// Each byte becomes the char with the same code, so 0x41 gives 'A'.
					convChar[i] = Convert.ToChar( bytes[i] );
				}
			}
			else
			{
				// Bytes are read in pairs, and an odd trailing byte is ignored.
				convChar = new char[bytes.Length / 2];
				int position = 0;
				for( int i = 0; i < convChar.Length; i++	)
				{
					convChar[i] = BitConverter.ToChar( bytes, position );
					position += 2;
				}
			}
			strResult = new string( convChar );

			return strResult;
		}
		#endregion

		#region 【Timer】
		/// <summary>
		/// Byte[] → UInt:SerialNumber
		/// </summary>
		public UInt32 ConvertByteBufToUInt( byte[] dByte )
		{
			UInt32 num = 0;

			num = dByte[3];
			for (int i = 2; i >= 0; i--)
			{
				// Assembles the first four bytes little-endian: 01 02 03 04 gives 0x04030201. An
				// array shorter than four bytes throws.
				num = (num << 8) + dByte[i];
			}
			return num;
		}
		public string ChgTimeSRToSTR( UInt32 DTime, string strFormat )
		{
			System.DateTime dtTime = new System.DateTime();
			dtTime = ChgTimeSRToDateTime( DTime );
			// ChgTimeSRToDateTime returns local time, so converting back to universal time makes
			// the string show the UTC time of the count; 0 gives 1970-01-01 00:00:00.
			dtTime = dtTime.ToUniversalTime();
			return dtTime.ToString( strFormat );
		}
		public System.DateTime ChgTimeSRToDateTime( uint sr4Data )
		{
			System.DateTime useTime = new System.DateTime( 1970, 1, 1, 0, 0, 0 );
			useTime = useTime.AddSeconds(sr4Data);
			// The base has an unspecified kind, which ToLocalTime treats as UTC, so the result is
			// the local wall-clock time for the count.
			useTime = useTime.ToLocalTime();
			return useTime;
		}
		/// <summary>
		///  DateTime→SR変換
		/// </summary>
		public UInt32 ChgDateTimeToSR( DateTime dtTime )
		{
			DateTime BaseDTime = new DateTime(1970, 1, 1, 0, 0, 0);
			TimeSpan span = (dtTime - BaseDTime);
			// No time-zone shift is applied, so dtTime is counted as if it were UTC. Any time at
			// or before the 1970 base gives 0.
			if( span.TotalSeconds > 0 )
			{
				return (UInt32)(dtTime - BaseDTime).TotalSeconds;
			}
			else
			{
				return 0;
			}
		}

        /// <summary>
        ///  DateTime→SR変換、DateTimeは地方時で処理される
        /// </summary>
        public UInt32 ChgDateTimeToSR_Local(DateTime dtTime)
        {
            // タイムゾーンを取得する
            TimeSpan localZone = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);

            // 基準とする日付
            DateTime BaseDTime = new DateTime(1970, 1, 1, 0, 0, 0);

            // 地方時をタイムゾーンで変換する
            return (UInt32)(dtTime - BaseDTime - localZone).TotalSeconds;
        }

		/// <summary>
		/// Byte配列からTimeStr型への変換
		/// 常にnullを返す
		/// </summary>
        public string ChgByteToRecStTimeStr( byte[] recStTime )
        {
            // どの時間でもない Nullを返す
            String ret = null;
            return ret;

        }
		/// <summary>
        /// bool：CheckRecStTimeStr
		/// byte配列先頭[0]が0またはFならTRUE
		/// それ以外ならTimeStr型へ変換し、
		/// それが有効ならTRUEを返す
		/// </summary>
		/// <param name="tm"></param>
		public bool CheckRecStTimeStr( byte[] tm )
		{
			bool ret = false;
			// A null array is invalid. A first byte of 0xF0 or 0 is accepted without looking at
			// the rest, which matches the two non-text cases in CvtTime_StrToTime.
			if( tm == null )
			{
				return false;
			}
			else if( (tm[0] == 240) || (tm[0] == 0) )
			{
				return true;
			}
			else
			{
				string str = System.Text.Encoding.GetEncoding(0).GetString(tm);
				string strYear;
				string strMonth;
				string strDay;
				string strHour;
				string strMinute;
				string strSecond;
				// Compares the char at index 12 with NUL to choose the short or long layout, the
				// same test CvtTime_StrToTime makes on the byte.
				if( str[12] == 0 )
				{
					strYear   = str.Substring(0,2);
					if( Convert.ToInt32(strYear) < 20 )
					{
						int year = Convert.ToInt32(strYear) + 2018;
						strYear = Convert.ToString( year );
					}
					strMonth  = str.Substring(2,2);
					strDay    = str.Substring(4,2);
					strHour   = str.Substring(6,2);
					strMinute = str.Substring(8,2);
					strSecond = str.Substring(10,2);
				}
				else
				{
					strYear   = str.Substring(0,4);
					strMonth  = str.Substring(4,2);
					strDay    = str.Substring(6,2);
					strHour   = str.Substring(8,2);
					strMinute = str.Substring(10,2);
					strSecond = str.Substring(12,2);
				}
				// All six fields must pass MyValidation.IsNumeric before the ranges are checked.
				if( MyValidation.IsNumeric( strYear )
					&& MyValidation.IsNumeric( strMonth )
					&& MyValidation.IsNumeric( strDay )
					&& MyValidation.IsNumeric( strHour )
					&& MyValidation.IsNumeric( strMinute )
					&& MyValidation.IsNumeric( strSecond ) )
				{
					ret = true;
				}
				if(ret)
				{
					ret = false;
					// Accepted ranges are month 1 to 12, day 1 to 31, hour 0 to 24, and minute and
					// second 0 to 60; the length of the month is not considered.
					if( (12 >= Convert.ToInt32(strMonth)) && (Convert.ToInt32(strMonth) >= 1)
						&& (31 >= Convert.ToInt32(strDay)) && (Convert.ToInt32(strDay) >= 1)
						&& (24 >= Convert.ToInt32(strHour)) && (Convert.ToInt32(strHour) >= 0)
						&& (60 >= Convert.ToInt32(strMinute)) && (Convert.ToInt32(strMinute) >= 0)
						&& (60 >= Convert.ToInt32(strSecond)) && (Convert.ToInt32(strSecond) >= 0) )
					{
						ret = true;
					}

				}
				return ret;
			}
		}

		/// <summary>
		/// CalendorからByte配列型Rec.Start.Time
		/// </summary>
		public byte[] gettimet_RecStartTime( System.DateTime calcRecStTime )
		{
			// Builds the 15-byte seconds layout that CvtTime_StrToTime reads back: byte 0 is the
			// 0xF0 marker, bytes 1 to 4 hold the count in BitConverter order, and the rest stay
			// zero. The count comes from ChgDateTimeToSR, so no zone shift is applied.
			System.Byte[] b = System.BitConverter.GetBytes( ChgDateTimeToSR(calcRecStTime) );
			System.Byte[] Datetimet = new Byte[15];
			Datetimet[0] = 0xF0;
			System.Buffer.BlockCopy( b, 0, Datetimet, 1, 4);
			return Datetimet;
		}

		/// <summary>
		/// SR→Byte配列Rec.Start.Time
		/// </summary>
		public byte[] gettimet_RecStartTime( UInt32 calcRecStTimeSR )
		{
			// Same layout, for a count that is already in seconds.
			System.Byte[] b = System.BitConverter.GetBytes( calcRecStTimeSR );
			System.Byte[] Datetimet = new Byte[15];
			Datetimet[0] = 0xF0;
			System.Buffer.BlockCopy( b, 0, Datetimet, 1, 4);
			return Datetimet;
		}

		/// <summary>
		/// Calendor → Byte配列Str.Rec.Start.Time
		/// </summary>
		public byte[] gettimet_RecStartTime_Str( System.DateTime calcRecStTime )
		{
			System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
			// Gives the 14-character YYYYMMDDhhmmss text, one byte per digit. For example,
			// 2023-04-15 12:30:00 gives 20230415123000, the long form that CvtTime_StrToTime
			// parses.
			string calcRecStTimeStr = string.Format( "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                                                                                          calcRecStTime.Year,calcRecStTime.Month,calcRecStTime.Day,
                                                                                          calcRecStTime.Hour,calcRecStTime.Minute,calcRecStTime.Second );
			return System.Text.Encoding.GetEncoding(0).GetBytes(calcRecStTimeStr);
		}

		/// <summary>
		/// SR→Byte配列Str.Rec.Start.Time
		/// </summary>
		public byte[] gettimet_RecStartTime_Str( UInt32 calcRecStTime )
		{
			DateTime temp = new DateTime();

			// The count is turned into local time before formatting, unlike the DateTime overload,
			// which formats its argument as given.
			temp = ChgTimeSRToDateTime(calcRecStTime);
			string calcRecStTimeStr = string.Format( "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
				temp.Year,temp.Month,temp.Day,
				temp.Hour,temp.Minute,temp.Second );
			return System.Text.Encoding.GetEncoding(0).GetBytes(calcRecStTimeStr);
		}
		#endregion

        /// <summary>
        /// 受け取った文字が「全角か？」
        /// 例：IsZenkaku("ﾓﾓﾓ") → false
        /// ※全角文字には全角空白も含まれる
        /// </summary>
        /// <param name="str">対象の文字列</param>
        /// <returns>対象文字列が全角だった場合はtrue</returns>
        public bool isZenkaku(string str)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            int strCntBytes = enc.GetByteCount(str);

            // True only when every character takes two Shift_JIS bytes, so a mixed string gives
            // false and an empty string gives true.
            if (strCntBytes == (str.Length * 2)) return true;
            else return false;
        }

        /// <summary>
        /// 受け取った文字が「半角か？」
        /// 例：IsHankaku("123") → trueをかえす
        /// ※半角文字には半角空白も含まれる
        /// </summary>
        /// <param name="str">対象の文字列</param>
        /// <returns>対象文字列が半角だった場合はtrue</returns>
        public bool isHankaku(string str)
        {
             System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
             int strCntBytes = enc.GetByteCount(str);

             // True only when every character takes one Shift_JIS byte; an empty string also gives
             // true.
             if (strCntBytes == str.Length) return true;
             else return false;
        }

        /// <summary>
        /// 受け取った文字列が10進数かどうか
        /// '0'～'9'までの値以外があればfalseを返す
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <returns>10進数ならTrue、そうでなければfalse</returns>
        public bool isDecimal(string strValue)
        {
            // An empty string counts as decimal; a sign or a decimal point makes the result false.
            bool ret = true;

            //最後まで調べる
            for (int i = 0; i < strValue.Length; i++)
            {
                //数字以外が含まれているか
                if (Convert.ToChar(strValue[i]) < '0' || Convert.ToChar(strValue[i]) > '9')
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        #region XMLから指定した内容を読込ます
        /// <summary>
        /// fullpath で指定したパスのXMLファイルから secName の名前で指定したデータを取得し、文字列として返す
        /// 指定した内容が無い場合は空白を返します
        /// </summary>
        /// <param name="fullpath">読込んでいるXMLファイルのパス</param>
        /// <param name="secName">指定したセクション名</param>
        /// <param name="keyName">内容</param>
        /// <returns>指定した内容の値、無ければ空</returns>
        public String CommonReadXML(String fullpath, String secName, String keyName)
        {
            String retVal = "";
            bool break_f = false;

            XmlTextReader r = new XmlTextReader(fullpath);
            // A null XmlResolver stops the reader from fetching external resources that the
            // document refers to.
            r.XmlResolver = null;
            try
            {
                while (r.Read())
                {
                    XmlNodeType nType = r.NodeType;
                    // Only the first element whose name equals secName is used, and its text
                    // content is returned.
                    if ((nType == XmlNodeType.Element) && (secName == r.Name))
                    {
                        retVal = r.ReadString();
                        break_f = true;
                    }

                    // 見つかったら、終了し次に移る
                    if (break_f == true)
                    {
                        break;
                    }
                }
            }
            catch
            {
                // Any read or parse error returns what was found so far, normally the empty
                // string, and the finally block still closes the reader.
                return retVal;
            }
            finally
            {
                if (r != null)
                {
                    r.Close();
                }
            }
            return retVal;
        }
        #endregion

        /// <summary>
        /// 小数点以下の桁数を取得
        /// </summary>
        /// <param name="price">数値</param>
        /// <returns>桁数</returns>
        public int GetScaleDecimalData(decimal price)
        {
            // decimal keeps trailing zeros, so they are trimmed before counting: 1.2500 gives 1.25
            // and then 2, while 100 trims to 1, has no point and gives 0.
            string data = price.ToString().TrimEnd(new char[] { '0' });
            int i = data.IndexOf('.');
            if (i == -1)
            {
                return 0;
            }
            else
            {
                return (data.Substring(i + 1)).Length;
            }
        }
    }
}
