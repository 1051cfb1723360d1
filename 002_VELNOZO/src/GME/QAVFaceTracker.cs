/*
 * Wraps a native face-tracker handle; the constructor creates it, and every other call passes it
 * to QAVNative, with Destroy ending its use. Parameter structs go through a temporary unmanaged
 * buffer in both directions. TrackFace copies the image into unmanaged memory and calls the native
 * tracker. It then reads back a contiguous native array of face structs and releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace GME
{
    public class QAVFaceTracker : ITMGFaceTracker
    {
        private readonly IntPtr _nativeHandle;

        public QAVFaceTracker(string modelDirPath, string configFileName)
        {
            _nativeHandle = QAVNative.QAVSDK_FaceTracker_CreateHandle(modelDirPath, configFileName);
        }

        public override int Destroy()
        {
            return QAVNative.QAVSDK_FaceTracker_Destroy(_nativeHandle);
        }

        public override int Reset()
        {
            return QAVNative.QAVSDK_FaceTracker_Reset(_nativeHandle);
        }

        public override TMGFaceTrackerParam GetParam()
        {
            // The buffer is sized to the managed struct layout so the native side can fill it in
            // place; it is freed once the struct has been copied out.
            IntPtr paramPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TMGFaceTrackerParam)));
            QAVNative.QAVSDK_FaceTracker_GetParam(_nativeHandle, paramPtr);
            TMGFaceTrackerParam param = (TMGFaceTrackerParam)Marshal.PtrToStructure(paramPtr, typeof(TMGFaceTrackerParam));
            Marshal.FreeHGlobal(paramPtr);
            return param;
        }

        public override void SetParam(TMGFaceTrackerParam param)
        {
            IntPtr paramPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TMGFaceTrackerParam)));
            Marshal.StructureToPtr(param, paramPtr, true);
            QAVNative.QAVSDK_FaceTracker_SetParam(_nativeHandle, paramPtr);
            Marshal.FreeHGlobal(paramPtr);
        }

        public override TMGFaceTrackerFaceInfo[] TrackFace(Byte[] data, ITMG_IMG_FORMAT format, int with, int height, int stride, ITMG_IMG_ORIENTATION rotate)
        {
            // Null or empty image data returns null without calling the native tracker.
            if (data == null || data.Length == 0)
            {
                return null;
            }

            IntPtr trackedFaces = IntPtr.Zero;
            int trackedFacesSize = 0;
            IntPtr dataPtr = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, dataPtr, data.Length);
            QAVNative.QAVSDK_FaceTracker_TrackFace(_nativeHandle, dataPtr, (int)format, with, height, stride, (int)rotate, ref trackedFaces, ref trackedFacesSize);
            // The image copy is freed right after the native call, so the tracker must not keep
            // dataPtr.
            Marshal.FreeHGlobal(dataPtr);

            // Zero faces returns null rather than an empty array, and ReleaseTrackedFace is then
            // not called.
            if (trackedFacesSize > 0)
            {
                TMGFaceTrackerFaceInfo[] faces = new TMGFaceTrackerFaceInfo[trackedFacesSize];
                int size = Marshal.SizeOf(typeof(TMGFaceTrackerFaceInfo));
                for (int i = 0; i < trackedFacesSize; i++)
                {
                    // Faces are laid out back to back, so face i starts i struct sizes past the
                    // base; with a size of 40, face 2 starts at offset 80.
                    IntPtr current = new IntPtr(trackedFaces.ToInt64() + size * i);
                    faces[i] = (TMGFaceTrackerFaceInfo)Marshal.PtrToStructure(current, typeof(TMGFaceTrackerFaceInfo));
                }

                QAVNative.QAVSDK_FaceTracker_ReleaseTrackedFace(trackedFaces);

                return faces;
            }

            return null;
        }
    }
}
