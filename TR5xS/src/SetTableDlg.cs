/*
 * Shows a header's settings in a dialog. The constructor picks a SetTable_Base subclass from the
 * header's MachineType and binds it to the dialog's list view. The Load handler then asks that
 * table to fill the list.
 */
using System;
using System.Windows.Forms;

using Td5xFibCom_CS.dll.Td5xCom;
using System.Resources;


namespace TR5xS
{
    public partial class SetTableDlg : Form
    {
        private Def_GetDataInfo_TR5xS _gData = new Def_GetDataInfo_TR5xS();
        private Def_GetDataInfo_DetailTR55i_Pulse _gDetail = new Def_GetDataInfo_DetailTR55i_Pulse();
        private SetTable_Base _table;

        public SetTableDlg(CGet5sHeader_Data d, CGet55iEEPROM_Data rom)
        {
            // Must run before InitTableData, because TablelistView, which is handed to the table,
            // is created here.
            InitializeComponent();
            InitTableData(d, rom);
        }

        private void SetTableDlg_Load(object sender, EventArgs e)
        {
            // Runs when the form loads; the table clears the list before filling it.
            _table.DispTableData();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitTableData(CGet5sHeader_Data gH, CGet55iEEPROM_Data rom)
        {
            // MachineType is cast to Kind to choose the table; rom is passed only to the voltage
            // and pulse tables, and any value not listed leaves _table null.
            Kind kind = (Kind)gH.MachineType;
            switch (kind)
            {
                case Kind.TR5xS_CP:
                    _table = new SetTable_TemprCp(gH, TablelistView);
                    break;
                case Kind.TR5xS_PT:
                    _table = new SetTable_TemprPt(gH, TablelistView);
                    break;
                case Kind.TR5xS_AC:
                    _table = new SetTable_Electric(gH, TablelistView);
                    break;
                case Kind.TR5xS_V:
                    _table = new SetTable_Volt(gH, rom, TablelistView);
                    break;
                case Kind.TR5xS_P:
                    _table = new SetTable_Pulse(gH, rom, TablelistView);
                    break;
                default:
                    break;
            }
        }
    }
}
