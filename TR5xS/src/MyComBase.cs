/*
 * Wraps one IComBase_Port, chosen from the port kind selected in SelectMachineKind, and routes
 * model detection, baud-rate, adjustment and serial-number requests through it.
 * CheckComMachineCode tries the two model-code queries in an order set by whether the user's
 * selection is a TR55i kind. It retries once after 100 ms when neither query answers and no port
 * is found. The adjustment methods split or join an 80-byte history buffer into the two 40-byte
 * halves the port calls take. Port kinds outside the six handled leave comb_port null;
 * SetBaudRate, SetBaudRateTR5xS and RetRTR52Code test for that and return false or NoCode.
 */
using System;
using System.Threading;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    internal class MyComBase
    {

        private IComBase_Port comb_port;

        public MyComBase()
        {
            // The port object is fixed here, so a later change of the selected port kind takes
            // effect only in a new MyComBase.
            switch (SelectMachineKind.GetInstance().sComPortKind_prp)
            {
                case ComPortKind.TR50U:
                    comb_port = new Com_TR50U();
                    break;
                case ComPortKind.TR50C:
                    comb_port = new Com_TR50C();
                    break;
                case ComPortKind.RTR57C:
                    comb_port = new Com_TR57C();
                    break;
                case ComPortKind.RTR57U:
                    comb_port = new Com_TR57U();
                    break;
                case ComPortKind.TR57DCi:
                    comb_port = new Com_TR57DCi();
                    break;
                case ComPortKind.TR50U2:
                    comb_port = new Com_TR50U2();
                    break;
            }
        }
        public int GetPortNum(ushort bRate)
        {
            return comb_port.SearchComNum(bRate);
        }
        public bool SetBaudRate(ushort bRate)
        {
            if (comb_port == null)
            {
                return false;
            }
            return comb_port.SetBaudRate(bRate);
        }

        public bool SetBaudRateTR5xS(ushort bRate)
        {
            if (comb_port == null)
            {
                return false;
            }
            return comb_port.SetBaudRateTR5xS(bRate);
        }

        /// <summary>
        /// 機種判定処理
        /// </summary>
        ///<param name="mk">ユーザ選択情報機種</param>
        /// <returns>機種判定情報</returns>
        public ComCheckState CheckComMachineCode(ComMachineKind mk)
        {
            ComCheckState cs = new ComCheckState();

            //通信チェック２回とも、失敗するかもしれない可能性をふまえて２回で、やめる
            for (int i = 0; i < 2; i++)
            {
                //TR55i系のコード取得
                if (ComBaseFunc.IsTR55iKind(mk))
                {
                    // For a TR55i selection the TR55i query runs first, and the general query is
                    // only a fallback when it yields NoCode.
                    cs = comb_port.CheckComMachineCode_TR55i();
                    if (cs.mComKind == ComMachineKind.NoCode)
                    {
                        cs = comb_port.CheckComMachineCode();
                    }
                }
                else
                {
                    // Otherwise the general query runs first. An RTR500DC port kind ends the loop
                    // at once, with no TR55i fallback and no retry.
                    cs = comb_port.CheckComMachineCode();
                    if (cs.pKind == ComPortKind.RTR500DC)
                    {
                        break;
                    }
                    if (cs.mComKind == ComMachineKind.NoCode)
                    {
                        cs = comb_port.CheckComMachineCode_TR55i();
                    }
                }

                //通信エラーが発生することがあるので、１度目はあきらめない
                if (cs.mComKind == ComMachineKind.NoCode && cs.pKind == ComPortKind.NoPort)
                {
                    // Only a reply with neither a model nor a port counts as a failed exchange
                    // worth another try; any other result is returned as is. Example: NoCode with
                    // NoPort on the first pass sleeps 100 ms and tries again, and the second
                    // pass's result is returned whatever it is.
                    Thread.Sleep(100);
                }
                else
                {
                    break;
                }
            }
            return cs;
        }

        /// <summary>
        /// RTR52系でセンサー判定を含めたインストゥルメントコードを取得する
        /// </summary>
        /// <param name="sensorFlag"></param>
        /// <returns></returns>
        public ComMachineKind RetRTR52Code(ref byte sensorFlag)
        {
            ComMachineKind mkind = ComMachineKind.NoCode;
            if (comb_port != null)
            {
                CGetR5Header_Data hg = new CGetR5Header_Data();
                CSetR5Header_Data hs = new CSetR5Header_Data();
                // hs and hg start fresh and the port fills hg. Its TotalL byte is copied out as
                // the sensor flag only when a model was recognised; otherwise sensorFlag keeps the
                // caller's value.
                mkind = comb_port.RetRTR52Code(hs, hg);
                if (mkind != ComMachineKind.NoCode)
                {
                    sensorFlag = hg.TotalL;
                }
            }
            return mkind;
        }
        /// <summary>
        /// 測定部の浮遊容量と対地静電容量打込み値を本機にセットする
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool SetAdjustmentSettings(CSetAdjustment_Data s, CSetAdjustmentHist_Data sHist)
        {
            CSetAdjustmentHist_Data setHist1 = new CSetAdjustmentHist_Data();
            CSetAdjustmentHist_Data setHist2 = new CSetAdjustmentHist_Data();

            //取得したデータを配列にわける
            Buffer.BlockCopy(sHist.histData, 0, setHist1.histData, 0, 40);
            // Bytes 0-39 of sHist.histData go to the first half and bytes 40-79 to the second. The
            // source must hold at least 80 bytes and each target at least 40.
            Buffer.BlockCopy(sHist.histData, 40, setHist2.histData, 0, 40);
            return comb_port.SetAdjustmentSettings(s, setHist1, setHist2);
        }

        /// <summary>
        /// 測定部の浮遊容量と対地静電容量打込み値を本機からもらう
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        public bool GetAdjustmentSettings(CGetAdjustment_Data g, CGetAdjustmentHist_Data gHist)
        {
            bool flag;

            CGetAdjustmentHist_Data getHist1 = new CGetAdjustmentHist_Data();
            CGetAdjustmentHist_Data getHist2 = new CGetAdjustmentHist_Data();
            
            flag = comb_port.GetAdjustmentSettings(g,getHist1, getHist2);
            if (flag)
            {
                //取得したデータを結合する
                Buffer.BlockCopy(getHist1.histData, 0, gHist.histData, 0, 40);
                // Rejoins the halves in the same layout: getHist1 into bytes 0-39 and getHist2
                // into bytes 40-79. gHist is left untouched when the port call fails.
                Buffer.BlockCopy(getHist2.histData, 0, gHist.histData, 40, 40);
            }

            return flag;
        }

        public bool GetSerialNumData(CGetR5SRNumber_Data g)
        {
            return comb_port.GetSerialNumData(g);
        }

        public bool IsEqualSerialNumCom(uint srNum)
        {
            // Returns false when the read fails or the device serial differs from srNum, and true
            // only on an exact match.
            CGetR5SRNumber_Data g = new CGetR5SRNumber_Data();
            if (!GetSerialNumData(g))
            {
                return false;
            }
            if (srNum != g.serialNum)
            {
                return false;
            }
            return true;
        }
        
    }
}
