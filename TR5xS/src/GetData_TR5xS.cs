/*
 * Data retrieval for TR5xS: it fills the data-info list through the TR5S routine and removes the
 * row at dInfoCount - 1.
 */
namespace TR5xS {
    public class GetData_TR5xS : GetData_TR5xNew {

        public GetData_TR5xS(Form1 f)
            : base(f) {
        }

        #region GetDataInfoリストビュー制御

        public override void SetDataGetInfo_ToList() {
            SetDataGetInfo_ToList_TR5S();
        }

        public override void RemoveDataInfoListViewItem() {
            // The list must already hold more than dInfoCount - 1 items, or RemoveAt throws.
            _form.GetDataInfo_listView.Items.RemoveAt(
                m_GetDataInfo_TR5xS.dInfoCount - 1);
        }
        #endregion
    }
}
