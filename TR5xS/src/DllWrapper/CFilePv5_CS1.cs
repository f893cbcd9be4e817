using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Td5xFibCom_CS.dll.Td5xCom;

namespace DllWrapper
{
    /// <summary>
    /// Native exports that save recorded data, optionally with a scaling for display; strings and
    /// char arrays are marshalled as ANSI.
    /// </summary>
    public class CFilePv5_CS1
    {

        /// int SavePV5FileFromBuffer(char* filename, R5HEADERTYPE* hdData, char* rwData, bool setfileTime)
        [DllImport(@"CFilePV5_CS1.dll", CharSet = CharSet.Ansi)]
        public static extern bool
            SavePV5FileFromBuffer([In, Out] char[] filename,
                                  [In, Out] CGetR5Header_Data hdData,
                                  [In, Out] byte[] rwData,
                                  [In, Out] bool setTimeFlag);

        /// int SavePV5FileFromBufferWithScaleData
        /// (char* filename, R5HEADERTYPE* hdData, char* rwData, bool setfileTime,
        ///  char* scale_unit, int slope, char ptpos_slope, int offset, char ptpos_offset)
        [DllImport(@"CFilePV5_CS1.dll", CharSet = CharSet.Ansi)]
        public static extern bool
            SavePV5FileFromBufferWithScaleData([In, Out] char[] filename,
                                               [In, Out] CGetR5Header_Data hdData,
                                               [In, Out] byte[] rwData,
                                               [In, Out] bool setTimeFlag,
                                               [In, Out] string scale_unit,   //char* 5byte
                                               [In, Out] Int16 slope,        //int
                                               [In, Out] byte ptpos_slope,     //char
                                               [In, Out] Int16 offset,       //int
                                               [In, Out] byte ptpos_offset);  //char

    }

}
