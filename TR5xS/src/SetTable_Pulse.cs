/*
 * Fills the detail table for a pulse channel. It builds display strings from the header fields and
 * the EEPROM pulse settings into _gDetail, then appends them to the list view through the base
 * class.
 */
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    class SetTable_Pulse : SetTable_Base
    {
        Def_GetDataInfo_DetailTR55i_Pulse       _gDetail = new Def_GetDataInfo_DetailTR55i_Pulse();
        CGet55iEEPROM_Data                      _rom = null;

        /// <summary>
        /// The EEPROM data is kept for DispDetailTableData, which reads its pulse kind, polarity
        /// and chatter filter.
        /// </summary>
        public SetTable_Pulse( CGet5sHeader_Data d, CGet55iEEPROM_Data rom, ListView tblList ) : base( d, tblList )
        {
            _rom = rom;
        }

        public override void DispDetailTableData()
        {
            _gDetail.SetLCDKind( ComBaseFunc.MakeLCDKindText( _gHeader.Unit ) );
            _gDetail.SetChattFilter( ComBaseFunc.MakeChattFilterText( _rom.PulseChtrFilter ) );
            _gDetail.SetWarnState( ComBaseFunc.MakeWarnStateText( _gHeader.LimitJdg, _gHeader.UTempr, _gHeader.LTempr ) );
            _gDetail.SetWarnKind( ComBaseFunc.MakeWarnPulseKindText( _rom.PulseKind, _rom.PulsePorlarity ) );

            // Limits are shown only for PulseKind 0x00, and only when upper and lower differ;
            // equal values are shown as "---", the same as no limit.
            if( _rom.PulseKind == 0x00 )
            {
                if( _gHeader.UTempr != _gHeader.LTempr )
                {
                    //上下限設定、あり
                    _gDetail.SetULimit( ComBaseFunc.MakePulseLimitText( _gHeader.UTempr ) );
                    _gDetail.SetLLimit( ComBaseFunc.MakePulseLimitText( _gHeader.LTempr ) );
                }
                else
                {
                    //上下限設定、なし
                    _gDetail.SetULimit( "---" );
                    _gDetail.SetLLimit( "---" );
                }
            }
            else
            {
                _gDetail.SetULimit( "---" );
                _gDetail.SetLLimit( "---" );
            }

            // A LimitJdg of 0 is shown as "---" instead of a judgement time.
            if( _gHeader.LimitJdg != 0 )
            {
                //警告判定時間、あり
                _gDetail.SetJudgeTime( ComBaseFunc.MakeWarnJudgeTimeText( _gHeader.LimitJdg ) );
            }
            else
            {
                //警告判定時間、なし
                _gDetail.SetJudgeTime( "---" );
            }
            AddListViewItem( _gDetail.dList, _gDetail.dList_Data );
        }
    }
}
