/*
 * Plain data holder that pairs an owner SpineActor with a follower SpineActor, with the bone and
 * slot names used to attach them and the follower's skin load request.
 */
using UnityEngine;
using DG.Tweening;
using EntitySystem;
using ConfigData;
using Common;
using Spine.Unity;
using Spine;

namespace ActionSystem
{
    public class FollowSpineActor
    {
        public string attachBoneName;
        // 跟随道具的根骨骼名称
        public string cmpRootBoneName;
        // 替身分割slot名称
        public string separatorSlotName;
        public bool listenAnimEvent;

        public SpineActor ownerActor;
        public SpineActor followActor;
        public SpineSurport.SkinReq m_cmpBodySkinReq;// 道具皮肤加载请求
    }
}
