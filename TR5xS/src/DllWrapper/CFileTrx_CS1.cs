/*
 * Declares SaveTrxFileFromBuffer from CFileTrx_CS1.dll through P/Invoke. It passes the file name
 * as a string marshalled to ANSI, not as a char array.
 */
using System;
using System.Runtime.InteropServices;
using Td5xFibCom_CS.dll.Td5xCom;

namespace DllWrapper
{
    /// <summary>
    /// Holds only the extern declaration; the DLL is loaded at the first call.
    /// </summary>
    public class CFileTrx_CS1
    {

        /// int SaveTrxFileFromBuffer(char* filename, R5HEADERTYPE* hdData, char* rwData, bool setfileTime)
        [DllImport(@"CFileTrx_CS1.dll", CharSet = CharSet.Ansi)]
        public static extern bool
            SaveTrxFileFromBuffer([In, Out] String filename,
                                  [In, Out] CGetR5Header_Data hdData,
                                  [In, Out] byte[] rwData,
                                  [In, Out] bool setTimeFlag);
    }

}
