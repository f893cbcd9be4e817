/*
 * Data-acquisition variant for TR5xi models that keeps the GetData_TR5xNew flow. It fills the list
 * through the TR5S routine and removes the list item at the TR5xS info count minus one.
 */
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;
using TR5xS.Properties;

namespace TR5xS
{
    internal class GetData_TR5xi : GetData_TR5xNew
    {
        public GetData_TR5xi(Form1 f) : base(f)
        {
        }

        public override void SetDataGetInfo_ToList()
        {
            SetDataGetInfo_ToList_TR5S();
        }

        /// <summary>
        /// データ状態のリストビューを１つ消す
        /// </summary>
        public override void RemoveDataInfoListViewItem()
        {
            _form.GetDataInfo_listView.Items.RemoveAt(m_GetDataInfo_TR5xS.dInfoCount - 1);
        }
    }
}
