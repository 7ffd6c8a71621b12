/*
 * Plain data types with no logic: enums for date ranges, file extensions, file sort order and
 * frame error codes, plus two small structs. One struct carries a message id with a JSON string,
 * the other a log message with colour and a flag.
 */
using System;
using System.Drawing.Imaging;

namespace ixnotia.Util
{
    #region
    public enum EDateSelector
    {
        /// <summary>
        /// Numbering starts at zero and rises by one, so eToday is 1 and eAllDate is 9.
        /// </summary>
        eCustom = 0,
        eToday,
        eYesterday,
        eThisWeek,
        eLastWeek,
        eThisMonth,
        eLastMonth,
        eThisYear,
        eLastYear,
        eAllDate
    }
    #endregion

    public enum EExtType
    {
        /// <summary>
        /// XLS and XLSX take 2 and 3 by implicit increment, so TXT's explicit 4 follows on without
        /// a gap, while Unknown jumps to 153.
        /// </summary>
        e_ExtType_CSV = 1,
        e_ExtType_XLS,
        e_ExtType_XLSX,
        e_ExtType_TXT = 4,
        e_ExtType_Unknown = 153
    }

    /// <summary>
    /// 파일정보를 어떤 방식으로 정렬하여 얻어 낼 것인가를 정하기 위한 옵션
    /// </summary>
    public enum FileSortBy
    {
        SortByName = 0,
        SortByCreateTimeAsc,
        SortByCreateTimeDesc,
        SortByLastWriteTimeAsc,
        SortByLastWriteTimeDesc,
        SortByFileSize,
        SortByExtName,
        SortByFullName,
    }

    public enum EFrameErrorType
    {
        eUnableToConnectServer = 0xFF01,
        eFromServerException = 0xFF03,
    }

    public struct SLParam
    {
        public int MsgId;
        public string JsnStr;
    }

    public struct StatusMsg
    {
        public String LogMsg;
        public String LogColor;
        public Boolean toRunLog;
    }
}
