// Stand-in for Tencent GME's ITMGContext and its PTT (voice message) controller: voice is not
// available here, so every call that returns a code answers QAVError.NotAvailable and no
// completion event is ever raised.
namespace GME
{
    public partial class ITMGContext
    {
        static ITMGContext instance;
        readonly ITMGPTT ptt = new ITMGPTT();

        public static ITMGContext GetInstance()
        {
            if (instance == null)
            {
                instance = new ITMGContext();
            }
            return instance;
        }

        public int Init(string sdkAppId, string openId)
        {
            return QAVError.NotAvailable;
        }

        /// <summary>
        /// Poll delivers nothing here, unlike GME, where calling Poll is what delivers the queued
        /// event callbacks.
        /// </summary>
        public int Poll()
        {
            return QAVError.NotAvailable;
        }

        public int Pause()
        {
            return QAVError.NotAvailable;
        }

        public int Resume()
        {
            return QAVError.NotAvailable;
        }

        public ITMGPTT GetPttCtrl()
        {
            return ptt;
        }
    }

    public partial class ITMGPTT
    {
#pragma warning disable CS0067
        public event QAVUploadFileCompleteCallback OnUploadFileComplete;
        public event QAVDownloadFileCompleteCallback OnDownloadFileComplete;
        public event QAVPlayFileCompleteCallback OnPlayFileComplete;
        public event QAVSpeechToTextCallback OnSpeechToTextComplete;
#pragma warning restore CS0067

        public int ApplyPTTAuthbuffer(byte[] authBuffer)
        {
            return QAVError.NotAvailable;
        }

        public int StartRecording(string filePath)
        {
            return QAVError.NotAvailable;
        }

        public int StopRecording()
        {
            return QAVError.NotAvailable;
        }

        public int CancelRecording()
        {
            return QAVError.NotAvailable;
        }

        public int UploadRecordedFile(string filePath)
        {
            return QAVError.NotAvailable;
        }

        public int DownloadRecordedFile(string fileId, string downloadFilePath)
        {
            return QAVError.NotAvailable;
        }

        public int PlayRecordedFile(string filePath)
        {
            return QAVError.NotAvailable;
        }

        public int StopPlayFile()
        {
            return QAVError.NotAvailable;
        }

        public int SpeechToText(string fileId)
        {
            return QAVError.NotAvailable;
        }
    }

    public static partial class QAVError
    {
        public const int OK = 0;
        // The stand-in's one answer: the voice service is not available.
        internal const int NotAvailable = 1;
    }

    public static partial class QAVAuthBuffer
    {
        // No auth buffer can be made without the service.
        public static byte[] GenAuthBuffer(int appId, string roomId, string openId, string key)
        {
            return null;
        }
    }
}
