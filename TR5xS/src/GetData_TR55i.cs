/*
 * TR55i variant of the data reader. Scale data comes from _scaleSettings.ReadComScaleFromTR55i.
 * SetDataGetInfo_ToList builds the base strings, sets the sensor text from m_gInfo, prepares the
 * info list, and then refills GetDataInfo_listView with one two-column row per entry.
 */
using System.Windows.Forms;

namespace TR5xS {
    class GetData_TR55i : GetData_TR5xNew
    {

        public GetData_TR55i( Form1 f ) : base(f) {
        }
        public override void ReadComScaleData( ref string s ) {
            _scaleSettings.ReadComScaleFromTR55i( ref s );
        }

        public override void SetDataGetInfo_ToList() {
            SetDataGetInfo_ToListStringBase();
            m_GetDataInfo_TR5xS.SetSensorType( m_gInfo.GetSensorText() );

            InitDataGetInfoList();

            _form.GetDataInfo_listView.Items.Clear();
            string[] ItemList = new string[2];
            // Rows run from 0 to dInfoCount minus 1, and each pairs the dList label with the
            // dList_Data value at the same index.
            for ( int i = 0 ; i < m_GetDataInfo_TR5xS.dInfoCount ; i++ ) {
                ItemList[0] = m_GetDataInfo_TR5xS.dList[i];
                ItemList[1] = m_GetDataInfo_TR5xS.dList_Data[i];
                _form.GetDataInfo_listView.Items.Add( new ListViewItem( ItemList ) );
            }

        }
    }
}
