// Stand-in for Tencent GME's native face tracker: there is no native library, so no handle is
// made, nothing is tracked and every call answers QAVError.NotAvailable.
using System;

namespace GME
{
    public abstract partial class ITMGFaceTracker
    {
        public abstract int Destroy();
        public abstract int Reset();
        public abstract TMGFaceTrackerParam GetParam();
        public abstract void SetParam(TMGFaceTrackerParam param);
        public abstract TMGFaceTrackerFaceInfo[] TrackFace(byte[] data, ITMG_IMG_FORMAT format, int with, int height, int stride, ITMG_IMG_ORIENTATION rotate);
    }

    public static partial class QAVNative
    {
        public static IntPtr QAVSDK_FaceTracker_CreateHandle(string modelDirPath, string configFileName)
        {
            // No handle is made here, unlike the native SDK, which returns a tracker handle on
            // success.
            return IntPtr.Zero;
        }

        public static int QAVSDK_FaceTracker_Destroy(IntPtr handle)
        {
            return QAVError.NotAvailable;
        }

        public static int QAVSDK_FaceTracker_Reset(IntPtr handle)
        {
            return QAVError.NotAvailable;
        }

        public static int QAVSDK_FaceTracker_GetParam(IntPtr handle, IntPtr param)
        {
            return QAVError.NotAvailable;
        }

        public static int QAVSDK_FaceTracker_SetParam(IntPtr handle, IntPtr param)
        {
            return QAVError.NotAvailable;
        }

        public static int QAVSDK_FaceTracker_TrackFace(IntPtr handle, IntPtr data, int format, int width, int height, int stride, int rotate, ref IntPtr trackedFaces, ref int trackedFacesSize)
        {
            trackedFaces = IntPtr.Zero;
            trackedFacesSize = 0;
            return QAVError.NotAvailable;
        }

        public static int QAVSDK_FaceTracker_ReleaseTrackedFace(IntPtr trackedFaces)
        {
            return QAVError.NotAvailable;
        }
    }
}
