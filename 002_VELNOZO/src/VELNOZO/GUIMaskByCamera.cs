/*
 * Masks by disabling every Camera found under this object, remembering each one's enabled flag,
 * and restores those flags on unmask.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class GUIMaskByCamera : GUIMaskBase
    {
        protected Camera[] mCameras;
        protected List<bool> stateList;
        public override int MaskWindow(int typeVal)
        {
            int maskVal = 0;
            if (IsContainCurrentType(typeVal) && CheckState(true))
            {
                // Cameras are gathered afresh on each mask, so cameras added since the last mask
                // are included; stateList entries line up by index with mCameras.
                stateList = new List<bool>();
                mCameras = gameObject.GetComponentsInChildren<Camera>();
                for (int i = 0; i < mCameras.Length; i++)
                {
                    if (mCameras[i] != null)
                    {
                        stateList.Add(mCameras[i].enabled);
                        mCameras[i].enabled = false;
                    }
                }
                // Reports this part's whole windowType, not just the requested bits, so the
                // manager records every bit it masked.
                maskVal = windowType;
            }
            return maskVal;
        }

        public override void UnMaskWindow(int typeVal)
        {
            if (IsContainCurrentType(typeVal) && CheckState(false))
            {
                // Cameras destroyed while masked are skipped; the others get their saved flag
                // back.
                for (int i = 0; i < mCameras.Length; i++)
                {
                    if (mCameras[i] != null)
                    {
                        mCameras[i].enabled = stateList[i];
                    }
                }
                stateList = null;
                mCameras = null;
            }
        }
    }

}
