/*
 * Detail data for the TR55i electric-measurement setting. It takes the record format from the
 * header's MvAvrg byte and turns stored limit raw values into text. The value 0xF00F marks an
 * unset limit and yields an empty string.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    public class RecStartDetail_TR55i_ElectricData : RecStartDetail_TR55i_BaseData
    {
        #region コンストラクタ
        public RecStartDetail_TR55i_ElectricData(){}
        #endregion

        #region メソッド
        /// <summary>
        /// 本体からのデータを設定する
        /// </summary>
        public override void SetDataFromDLLData(CGet5sHeader_Data g)
        {
            // Only 0 means instantaneous; any nonzero MvAvrg means averaged recording.
            if (g.MvAvrg == 0)    //MV瞬時
            {
                elcType = RecFormatEnum.Syunji;
            }
            else    //MV平均
            {
                elcType = RecFormatEnum.Heikin;
            }
            SetCommonDataFromDLLData(g);
        }
        /// <summary>
        /// リミット値文字列を作成し返す
        /// </summary>
        /// <returns>リミット値文字列</returns>
        public override string GetLimitString(ushort rawdata)
        {
            string s = "";
            if (rawdata == 0xF00F)   //上下限値が範囲外である
            {
                return s;
            }
            return ComBaseFunc.MakeElectricLimitText(rawdata);
        }

        #endregion
    }
}
