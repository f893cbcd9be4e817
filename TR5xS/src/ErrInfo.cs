/*
 * DispErrorInfo creates a new ErrorInfoData and passes it to Td5x_CS.TdTR50U_ComError.
 */
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    public class ErrInfo {

        public ErrInfo() {
        }

        public void DispErrorInfo() {
            //// test用
            ErrorInfoData errorInfo = new ErrorInfoData();
            Td5x_CS.TdTR50U_ComError( errorInfo );
        }
    }

}
