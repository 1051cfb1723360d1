/*
 * Base Unity component for an actor. It caches its own Transform on Awake and keeps an owner plus
 * body, part, mount and unmount callbacks, each set through its own setter. No code in this class
 * invokes those callbacks or assigns bodyAsset or bodyTransform, so these members are protected
 * and left for derived classes.
 */
using UnityEngine;
using DG.Tweening;

namespace ActorSystem
{
    public class ActorBase : MonoBehaviour
    {
        public delegate void OnMountSwitch();
        public delegate void OnUnMountFinish();

        protected GameObject bodyAsset = null;
        protected Transform bodyTransform;
        protected OnAttachmentSlotLoadFinish bodyChangeCallback;
        protected OnAttachmentSlotLoadFinish partChangeCallback;
        protected OnAttachmentSlotLoadFinish mountCallBack;
        protected OnUnMountFinish unMountCallBack;

        protected Common.IActorOwner m_Owner;

        protected Transform this_transform;

        /// <summary>
        /// Derived classes that override Awake must call base.Awake, or this_transform stays null.
        /// </summary>
        protected virtual void Awake()
        {
            this_transform = transform;
        }

        /// <summary>
        /// Each call replaces both stored callbacks together, so passing null for one clears it.
        /// </summary>
        public void SetBodyLoadCallback(OnAttachmentSlotLoadFinish bodyCallback, OnAttachmentSlotLoadFinish partCallback)
        {
            bodyChangeCallback = bodyCallback;
            partChangeCallback = partCallback;
        }

        public void SetMountLoadCallBack(OnAttachmentSlotLoadFinish callBack)
        {
            mountCallBack = callBack;
        }

        public void SetUnMountallBack(OnUnMountFinish callBack)
        {
            unMountCallBack = callBack;
        }

        public void SetOwner(Common.IActorOwner owner)
        {
            m_Owner = owner;
        }

        /// <summary>
        /// Returns null unless a derived class has assigned bodyTransform.
        /// </summary>
        public Transform GetBodyTransform()
        {
            return bodyTransform;
        }

        protected virtual void OnDestroy()
        {
        }
    }
}
