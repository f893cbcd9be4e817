/*
 * Declares SaveRp7FileFromBuffer from CFileRp7_CS1.dll through P/Invoke. It takes the file name as
 * a char array, the header, a start time, a data count and the raw bytes.
 */
using System;
using System.Runtime.InteropServices;
using Td5xFibCom_CS.dll.Td5xCom;

namespace DllWrapper
{
    /// <summary>
    /// The bool return is marshalled as a 4-byte Win32 BOOL, where nonzero means true.
    /// </summary>
    public class CFileRp7_CS1
    {

        /// int SaveRp7FileFromBuffer(char* filename, R5HEADERTYPE* hdData, char* rwData)
        [DllImport(@"CFileRp7_CS1.dll", CharSet = CharSet.Ansi)]
        public static extern bool
            SaveRp7FileFromBuffer([In, Out] char[] filename,
                                  [In, Out] CGetR5Header_Data hdData,
                                  [In, Out] UInt32 RecStartTime,
                                  [In, Out] int DataCount,
                                  [In, Out] byte[] rwData
                                  );


    }

}
