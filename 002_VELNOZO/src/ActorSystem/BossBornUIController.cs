/*
 * Opens and closes boss-appearance windows in response to BOOK_BOSSBORN events, loading each one
 * asynchronously from an asset bundle. The event handler reads a positional object array: a show
 * or hide flag, a window name, a key suffix and two animation arguments. The name "mainwin"
 * instead masks or unmasks a fixed set of GUI layers. Loaded windows are cached by name plus
 * suffix, and windows whose key contains "uibossborn" are moved under the dialog layer and play a
 * slide, scale and fade sequence before being destroyed. Init must run before any event arrives,
 * and UnRegesterEventListener unsubscribes and closes every cached window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Lua;

namespace ActorSystem
{
    public class BossBornUIController
    {
        private GameObject guiRoot;
        private Dictionary<string, GameObject> uiCacheDic;
        private static BossBornUIController mInstance;
        private RectTransform m_goBossBornBG;
        private RectTransform m_goBossBornText;

        /// <summary>
        /// Created on first access, and InitData runs here so the cache dictionary and the GUI root
        /// lookup exist before any other call uses them.
        /// </summary>
        public static BossBornUIController Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new BossBornUIController();
                    mInstance.InitData();
                }

                return mInstance;
            }
        }

        private void InitData()
        {
            this.uiCacheDic = new Dictionary<string, GameObject>();
            FindGUIRoot();
        }

        public void Init()
        {
            MessageSystem.MsgDispatcher.AddEventListener(MessageSystem.GlobalEventType.BOOK_BOSSBORN, OnCreateWindow);
        }

        public void UnRegesterEventListener()
        {
            MessageSystem.MsgDispatcher.RemoveEventListener(MessageSystem.GlobalEventType.BOOK_BOSSBORN, OnCreateWindow);
            DestoryAll();
        }

        /// <summary>
        /// Elements 0, 2 and 3 are always read and elements 4 and 5 only on show. Element 1 is not
        /// read. The name is lowercased before use, so "MainWin" also takes the mask path. For
        /// example, name "UIBossBorn_A" with element 3 equal to 7 gives the key "uibossborn_a_7"; a
        /// null element 3 gives "uibossborn_a_".
        /// </summary>
        public void OnCreateWindow(params object[] param)
        {
            if (param != null)
            {
                // This is a direct unboxing cast, so element 0 must be a boxed bool or it throws.
                var state = (bool)param[0];
                var name = param[2] as string;
                name = name.ToLower();
                if (name.Equals("mainwin"))
                {
                    this.SetGUIRootState(state);
                    return;
                }
                string cacheName = name + "_" + param[3]?.ToString();
                if (state)
                {
                    this.CreateUI(name, cacheName, param[4], param[5]);
                }
                else
                {
                    this.DestoryUI(cacheName);
                }
            }
        }

        private void CreateUI(string name, string cacheName, object param1, object param2)
        {
            int nDepth = 1;
            string abPath = string.Format("ui/windows/bossborn/{0}.ab", name);
            // The args array order (key, tween vector, bundle path, duration) must match the
            // indexes that OnLoadedUI reads back.
            AssetBundleSystem.Loader.AssetLoader.LoadAssetAsGameObject(new object[] { cacheName, param1, abPath, param2 }, abPath, null, false, nDepth, this.OnLoadedUI);
        }

        /// <summary>
        /// A null prefab means nothing is created or cached. args[1] must box a Vector4 and args[3]
        /// a float, or the casts throw.
        /// </summary>
        private void OnLoadedUI(object[] args, GameObject go, AssetBundleSystem.IAssetRef assetRef)
        {
            if (go != null)
            {
                string abPath = (string)args[2];
                GameObject realGo = UIManager.CreateWindow(go, -1, abPath).gameObject;
                string name = args[0] as string;
                realGo.name = name;
                Vector4 paramList = (Vector4)args[1];
                float second = (float)args[3];
                this.AddUI(realGo, name);
                // The test uses the cache key, which starts with the lowercased window name, so
                // only those windows are reparented and animated.
                if (name.Contains("uibossborn"))
                {
                    TweenStart(realGo, paramList, second);
                }
            }
        }

        /// <summary>
        /// Any window already cached under the same key is closed first, so one key tracks at most
        /// one window.
        /// </summary>
        private void AddUI(GameObject go, string name)
        {
            this.DestoryUI(name);
            this.uiCacheDic[name] = go;
        }

        /// <summary>
        /// It closes through the window's VELNOZOWindowLua component. A destroyed GameObject
        /// compares equal to null in Unity, so entries whose window is already gone are skipped.
        /// </summary>
        private void DestoryUI(string name)
        {
            if (this.uiCacheDic.ContainsKey(name))
            {
                var go = this.uiCacheDic[name];
                if (go != null)
                {                    
                    go.GetComponent<VELNOZOWindowLua>().Close();
                }
            }
        }

        private void DestoryAll()
        {
            foreach(var pair in this.uiCacheDic)
            {
                if (pair.Value != null)
                {
                    pair.Value.GetComponent<VELNOZOWindowLua>().Close();
                }
            }
        }

        /// <summary>
        /// The mask is registered under this object's hash code, so the unmask call with the same
        /// code removes exactly this mask. False hides seven layer types, and true restores them.
        /// </summary>
        private void SetGUIRootState(bool state)
        {
            if (state)
            {
                Common.SharedSingletonBehaviour<VELNOZO.VELNOZOMaskManager>.Instance.UnMaskWindowWithId(this.GetHashCode());
            }
            else
            {
                var nPmask = new VELNOZO.GUIWindowType[] { VELNOZO.GUIWindowType.BottomUI, VELNOZO.GUIWindowType.HUDFlow, VELNOZO.GUIWindowType.HUDName, VELNOZO.GUIWindowType.SceneUI, VELNOZO.GUIWindowType.WindowUI, VELNOZO.GUIWindowType.ModelAnd3DUI, VELNOZO.GUIWindowType.UISystemMsgTip };
                Common.SharedSingletonBehaviour<VELNOZO.VELNOZOMaskManager>.Instance.MaskWindowWithId(this.GetHashCode(), nPmask);
            }
        }

        /// <summary>
        /// The lookup runs once, at instance creation. If no object named GUI_ROOT exists then, the
        /// field stays null.
        /// </summary>
        private void FindGUIRoot()
        {
            if (guiRoot == null)
            {
                guiRoot = GameObject.Find("GUI_ROOT");
            }
        }

        /// <summary>
        /// paramList.x is the slide duration, y the final scale, z that scale's duration, and w the
        /// fade duration. second is the duration of the scale to 1. Example: (0.3, 1.5, 0.2, 0.5)
        /// with second 1 makes both parts arrive at 0.3 s and reach scale 1 at 1.3 s. The fade then
        /// runs until 1.8 s, when the window is destroyed.
        /// </summary>
        private void TweenStart(GameObject go, Vector4 paramList, float second)
        {
            Transform dialogCanvas = guiRoot.transform.Find("DialogUIContain/Canvas_DialogLayer");
            go.transform.SetParent(dialogCanvas);
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            Transform Trans_BossBornPage = go.transform;
            m_goBossBornBG = Trans_BossBornPage.Find("BossBornBG").GetComponent<RectTransform>();
            m_goBossBornText = Trans_BossBornPage.Find("BossBornText").GetComponent<RectTransform>();

            Image imageBg = m_goBossBornBG.GetComponent<Image>();
            Image imageText = m_goBossBornText.GetComponent<Image>();

            //set
            Vector2 posVec2 = new Vector2(0, 256);
            // The background starts 512 units left of the shared target (0, 256) and the text
            // starts 512 units right of it, so they slide toward each other.
            m_goBossBornBG.anchoredPosition3D = new Vector3(-512, 256, 0);
            m_goBossBornText.anchoredPosition3D = new Vector3(512, 256, 0);

            //tween
            m_goBossBornText.DOAnchorPos(posVec2, paramList.x).OnComplete(() =>
            {
                m_goBossBornText.DOScale(1, second).OnComplete(() =>
                {
                    m_goBossBornText.DOScale(paramList.y, paramList.z);
                    imageBg.DOFade(0, paramList.w).OnComplete(() =>
                    {
                        GameObject.Destroy(go);
                    });
                });

            });

            // The background's chain fades the text image but does not destroy anything.
            m_goBossBornBG.DOAnchorPos(posVec2, paramList.x).OnComplete(() =>
            {
                m_goBossBornBG.DOScale(1, second).OnComplete(() =>
                {
                    m_goBossBornBG.DOScale(paramList.y, paramList.z);
                    imageText.DOFade(0, paramList.w);
                });
            });
        }

    }
}
