/*
 * Stand-in for the absent native data-file writers CFileTrx_CS1.dll, CFilePV5_CS1.dll and
 * CFileRp7_CS1.dll (declared in TR5xS/src/DllWrapper). Their real file formats are not
 * known here; each export writes what it is handed in this plain layout (little-endian):
 *
 *   char     tag[4];          "TRX", "PV5", "PVX" or "RP7", NUL-padded
 *   R5HEADER header;          the 120-byte header as handed (layout of CGetR5Header_Data,
 *                             stubs/Td5xFibCom_CS/HeaderData.cs)
 *   extras                    TRX, PV5: int32 setTimeFlag
 *                             PVX:      int32 setTimeFlag, char unit[8] (NUL-padded),
 *                                       int16 slope, uint8 slope point, int16 offset,
 *                                       uint8 offset point
 *                             RP7:      uint32 event start time, int32 event count
 *   uint32   count;           number of data bytes that follow (the header's ByteCount)
 *   uint8    data[count];     the raw recorded bytes: the first count bytes of rwData, or with
 *                             setTimeFlag the count bytes that end at the header's AllByteCount
 *                             (the program then hands over the whole memory and a ByteCount cut
 *                             to the time asked for, GetDataInfo.SetHeaderInfoImp)
 *
 * The program builds Windows paths; as MONO_IOMAP does for managed code, '\\' becomes '/'.
 * Each returns 1 (true) when the file was written, 0 when it could not be.
 * Built by the README's build command (gcc, see TR5xS/TR5xS.csproj) and mapped by the
 * dllmap entries in TR5xS/App.config.
 */
#include <stdio.h>
#include <stdint.h>
#include <string.h>

typedef struct
{
    uint16_t Interval;
    char UserNameStr[32];
    char RemoteNameStr[32];
    uint8_t RecStartTime[15];
    uint8_t chType2;
    uint8_t chType1;
    uint8_t MachineType;
    uint16_t FromEndTime1;
    uint32_t BatteryTime;
    uint8_t RecStartMode;
    uint8_t RecMode;
    uint32_t FromEndTime2;
    uint8_t Unit;
    uint8_t CMachineNumber;
    uint8_t WrFreq;
    uint16_t LTempr;
    uint16_t UTempr;
    uint8_t prFlag;
    uint8_t TotalL;
    uint8_t TotalH;
    uint16_t ByteCount;
    uint16_t AllByteCount;
    uint16_t MoisSlope;
} R5HEADERTYPE;

static FILE *Begin(const char *filename, const char *tag, const R5HEADERTYPE *hd)
{
    char t[4] = { 0 };
    char path[4096];
    char *p;
    FILE *fp;
    if (filename == NULL || hd == NULL || strlen(filename) >= sizeof(path))
    {
        return NULL;
    }
    strcpy(path, filename);
    for (p = path; *p; p++)
    {
        if (*p == '\\')
        {
            *p = '/';
        }
    }
    if ((fp = fopen(path, "wb")) == NULL)
    {
        return NULL;
    }
    strncpy(t, tag, sizeof(t));
    fwrite(t, 1, sizeof(t), fp);
    fwrite(hd, 1, sizeof(R5HEADERTYPE), fp);
    return fp;
}

static int End(FILE *fp, const R5HEADERTYPE *hd, const uint8_t *rwData, int setTimeFlag)
{
    uint32_t count = rwData ? hd->ByteCount : 0;
    if (rwData && setTimeFlag && hd->AllByteCount > hd->ByteCount)
    {
        rwData += hd->AllByteCount - hd->ByteCount;
    }
    int ok = fwrite(&count, sizeof(count), 1, fp) == 1
        && fwrite(rwData ? rwData : (const uint8_t *)"", 1, count, fp) == count;
    return (fclose(fp) == 0) && ok;
}

/* TRX and PV5: the time flag is their only extra. */
static int SaveWithTimeFlag(const char *filename, const char *tag, R5HEADERTYPE *hdData, uint8_t *rwData,
    int setTimeFlag)
{
    FILE *fp = Begin(filename, tag, hdData);
    if (fp == NULL)
    {
        return 0;
    }
    fwrite(&setTimeFlag, sizeof(setTimeFlag), 1, fp);
    return End(fp, hdData, rwData, setTimeFlag);
}

int SaveTrxFileFromBuffer(const char *filename, R5HEADERTYPE *hdData, uint8_t *rwData, int setTimeFlag)
{
    return SaveWithTimeFlag(filename, "TRX", hdData, rwData, setTimeFlag);
}

int SavePV5FileFromBuffer(const char *filename, R5HEADERTYPE *hdData, uint8_t *rwData, int setTimeFlag)
{
    return SaveWithTimeFlag(filename, "PV5", hdData, rwData, setTimeFlag);
}

int SavePV5FileFromBufferWithScaleData(const char *filename, R5HEADERTYPE *hdData, uint8_t *rwData,
    int setTimeFlag, const char *scale_unit, int16_t slope, uint8_t ptpos_slope, int16_t offset,
    uint8_t ptpos_offset)
{
    char unit[8] = { 0 };
    FILE *fp = Begin(filename, "PVX", hdData);
    if (fp == NULL)
    {
        return 0;
    }
    if (scale_unit != NULL)
    {
        strncpy(unit, scale_unit, sizeof(unit));
    }
    fwrite(&setTimeFlag, sizeof(setTimeFlag), 1, fp);
    fwrite(unit, 1, sizeof(unit), fp);
    fwrite(&slope, sizeof(slope), 1, fp);
    fwrite(&ptpos_slope, 1, 1, fp);
    fwrite(&offset, sizeof(offset), 1, fp);
    fwrite(&ptpos_offset, 1, 1, fp);
    return End(fp, hdData, rwData, setTimeFlag);
}

int SaveRp7FileFromBuffer(const char *filename, R5HEADERTYPE *hdData, uint32_t RecStartTime, int DataCount,
    uint8_t *rwData)
{
    FILE *fp = Begin(filename, "RP7", hdData);
    if (fp == NULL)
    {
        return 0;
    }
    fwrite(&RecStartTime, sizeof(RecStartTime), 1, fp);
    fwrite(&DataCount, sizeof(DataCount), 1, fp);
    return End(fp, hdData, rwData, 0);
}
