/*
 * Holds a raw-data request: a byte count DataByteCount and a block index BlockNum, with no
 * behaviour.
 */
namespace TR5xS {
    public class CSetAll5RawData_Data {

        public ushort DataByteCount;       /// 得予定データ数     = CGetAll5Data.Get_ByteCount
        public int BlockNum;               /// ブロック番号

        public CSetAll5RawData_Data() {    
        }
    }
}
