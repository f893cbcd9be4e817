/*
 * Holds one received block: a block number, a uint sumData and a 1044-byte rawData buffer, whose
 * MarshalAs attribute fixes its marshalled length at the same 1044 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace TR5xS {
    /// Block情報
    /// 
    public class CGetAll5RawData_Data {
        public uint sumData;
        public Byte RecvBlockNumber;

        [MarshalAsAttribute( UnmanagedType.ByValArray, SizeConst = 1044 )]
        public Byte[] rawData = new Byte[1044];

        public CGetAll5RawData_Data() {
        }
    }
}
