/*
 * Holds two ushort request values, ParamDataLen and GetDataByteCount, and has no behaviour of its
 * own.
 */
namespace TR5xS {
    public class CSetAll5Header_Data {
        public ushort ParamDataLen;
        public ushort GetDataByteCount;       /// 得予定データ数     = CGetAll5Data.Get_ByteCount

        public CSetAll5Header_Data() {

        }

    }
}
