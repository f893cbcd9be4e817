/*
 * Fills the detail table for a TR55i Pt temperature channel. It builds warning-state, upper and
 * lower limit, and judge-time texts from the header, then adds the label and value lists to the
 * list view through AddListViewItem.
 */
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    //*=================================================
    //* 詳細テーブル表示クラス（TR55i 温度Pt用）
    //*=================================================
    internal class SetTable_TemprPt : SetTable_Base
    {
        /// <summary>
        /// Label/value lists filled on each DispDetailTableData call.
        /// </summary>
        private Def_GetDataInfo_DetailTR55i_TemprPt _gDetail = new Def_GetDataInfo_DetailTR55i_TemprPt();

        //*****************************************
        // コンストラクタ
        //*****************************************
        public SetTable_TemprPt(CGet5sHeader_Data d, ListView tblList)
            : base(d, tblList)
        {
        }
        //*=================================================
        // 詳細データをテーブルに表示する
        //*=================================================
        public override void DispDetailTableData()
        {
            // 警報状態
            _gDetail.SetWarnState(ComBaseFunc.MakeWarnStateText(_gHeader.LimitJdg, _gHeader.UTempr, _gHeader.LTempr));

            // 上下限値
            if (_gHeader.UTempr != _gHeader.LTempr)
            {
                // Limits are formatted in the OEM temperature unit from ForOEM.
                _gDetail.SetULimit(ComBaseFunc.MakeTemprLimitText(_gHeader.UTempr, ForOEM.GetInstance().GetOemUnit()));
                _gDetail.SetLLimit(ComBaseFunc.MakeTemprLimitText(_gHeader.LTempr, ForOEM.GetInstance().GetOemUnit()));
            }
            else
            {
                // Equal upper and lower values are shown as no limits set.
                _gDetail.SetULimit("---");
                _gDetail.SetLLimit("---");
            }

            // 判定時間
            if (_gHeader.LimitJdg != 0)
            {
                _gDetail.SetJudgeTime(ComBaseFunc.MakeWarnJudgeTimeText(_gHeader.LimitJdg));
            }
            else
            {
                // A judge time of zero is shown as unset.
                _gDetail.SetJudgeTime("---");
            }

            // The label and value lists are passed together, so they must stay the same length.
            AddListViewItem(_gDetail.dList, _gDetail.dList_Data);
        }
    }
}
