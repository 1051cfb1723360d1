/// <summary>
/// eNull is -1 and eOK is 0; the rest count up in order, so eFileNotInCDNDict is 13.
/// </summary>
public enum CommonStateCode
{
    eNull = -1,
    eOK = 0,
    eHttpProcessing, //请求中
    eFinish,        //请求完成
    eFileExists,
    eUnreachable,
    eError,
    eAborted,
    eConnectionTimedOut,
    eTimedOut,
    eDontSupportResume,
    eFileLengthError,   //下载的文件和www报出来的长度不一致
    eCRCError,
    eUncompressError,
    eFileNotInCDNDict,//文件在下载列表中找不到，一般为资源bundle出错
}
