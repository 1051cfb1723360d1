/*
 * Callback delegate taking one RegionAttachmentReq and returning nothing.
 */
using UnityEngine;
using Spine.Unity;

namespace SpineSurport
{
    public delegate void LoadRegionAttachmentCallback(RegionAttachmentReq info);
}
