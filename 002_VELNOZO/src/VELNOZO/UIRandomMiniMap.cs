/*
 * Draws a minimap on a Tilemap and places sprite markers on it. Ground cells arrive as float
 * positions with tile indices; each position is floored, converted with ToHexagonalOriVector and
 * painted with the matching tile from m_TileList, while mainMapData keeps the index per cell.
 * Markers are GameObjects keyed by GUID in entityData; removed ones are hidden and parked in
 * entityPoolList, and GetItemData reuses them before instantiating SignPrefab. Markers and the map
 * camera move with DOTween tweens whose duration is distance divided by speed, and the camera
 * renders into m_cameraRT only while the widget is enabled.
 */
using System;
using System.Collections.Generic;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using DG.Tweening;
using IsoTilemapGame;
using UnityEngine;
using UnityEngine.Tilemaps;

namespace VELNOZO
{
    public class UIRandomMiniMap : VELNOZOWidgetBase
    {
        /// <summary>
        /// Tile index last painted at each converted cell, kept in step with the tiles set on
        /// m_Map.
        /// </summary>
        private readonly Dictionary<Vector3Int, int> mainMapData = new Dictionary<Vector3Int, int>();
        /// <summary>
        /// Markers currently on the map, keyed by the caller's GUID; each GUID has at most one
        /// marker.
        /// </summary>
        private readonly Dictionary<int, UIMiniMapSignData> entityData = new Dictionary<int, UIMiniMapSignData>();
        /// <summary>
        /// Hidden markers waiting for reuse; RomoveMapItem and ClearAllMapItem add to it and
        /// GetItemData takes from it.
        /// </summary>
        private readonly List<UIMiniMapSignData> entityPoolList = new List<UIMiniMapSignData>();

        public Tilemap m_Map;
        public Transform m_EntityRoot;
        /// <summary>
        /// Indexed by the tile values passed to InitGroundMap and PaintGroundMap; a null entry
        /// makes that value paint nothing.
        /// </summary>
        public List<Tile> m_TileList;

        public GameObject SignPrefab = null;
        public Sprite m_MySign = null;
        public List<Sprite> m_Box = null;
        public List<Sprite> m_Monster = null;
        public List<Sprite> m_Event;

        public Camera m_MapCamera = null;
        public RenderTexture m_cameraRT = null;
        /// <summary>
        /// Base sorting order for markers; the Player marker is drawn at this value plus one.
        /// </summary>
        public int m_OrderInLayer = 0;

        /// <summary>
        /// Points the camera at the render texture on enable; OnDisable detaches it, so the camera
        /// renders into m_cameraRT only while the widget is active.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            if (m_MapCamera != null)
            {
                m_MapCamera.targetTexture = m_cameraRT;
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            if (m_MapCamera != null)
            {
                m_MapCamera.targetTexture = null;
            }
        }

        #region ① 逻辑层面的 API（无需修改）
        /// <summary>
        /// Rebuilds the cell data from two parallel arrays, painting posList[i] with tile index
        /// dataList[i]. Arrays of different length leave the data empty and paint nothing. Only
        /// mainMapData is cleared here; tiles already on m_Map stay until ClearMap.
        /// </summary>
        public void InitGroundMap(Vector3[] posList, int[] dataList)
        {
            mainMapData.Clear();
            if (posList.Length == dataList.Length)
            {
                for (int i = 0; i < posList.Length; ++i)
                {
                    Vector3Int pos = Vector3Int.FloorToInt(posList[i]);
                    Tile tile = m_TileList[dataList[i]];
                    if (tile != null)
                    {
                        // The dictionary key and the painted cell both use the converted position,
                        // so later lookups must convert the same way.
                        pos = pos.ToHexagonalOriVector();
                        mainMapData.Add(pos, dataList[i]);
                        m_Map.SetTile(pos, tile);
                    }
                }
            }
        }

        /// <summary>
        /// Sets or overwrites one cell. If the tile for data is null the call changes nothing,
        /// leaving any earlier tile and data in place.
        /// </summary>
        public void PaintGroundMap(Vector3 pos, int data)
        {
            Vector3Int oriPos = Vector3Int.FloorToInt(pos);
            Vector3Int hexaPos = oriPos.ToHexagonalOriVector();
            Tile tile = m_TileList[data];
            if (tile != null)
            {
                if (mainMapData.ContainsKey(hexaPos))
                {
                    mainMapData[hexaPos] = data;
                }
                else
                {
                    mainMapData.Add(hexaPos, data);
                }
                m_Map.SetTile(hexaPos, tile);
            }
        }
        
        /// <summary>
        /// Hands out a marker: a pooled one is reactivated, otherwise a new SignPrefab instance is
        /// made under m_EntityRoot. Callers set sprite and position afterwards.
        /// </summary>
        private UIMiniMapSignData GetItemData()
        {
            UIMiniMapSignData item = entityPoolList.Pop();
            if(item != null)
            {
                item.entity.SetActive(true);
            }
            
            // Covers Pop yielding no marker.
            if (item == null)
            {
                item = new UIMiniMapSignData();
                GameObject getObj = GameObject.Instantiate(SignPrefab, m_EntityRoot);
                
                item.entity = getObj;
            }
            return item;
        }

        /// <summary>
        /// 增加地图物件(本地Load 图片)
        /// </summary>
        /// <param name="GUID"></param>
        /// <param name="position"></param>
        /// <param name="eType"></param>
        /// <param name="nType"></param>
        public void AddMapItem(int GUID, Vector3 position, int eType, int nType)
        {
            MiniMapEntityType mType = (MiniMapEntityType)eType;
            Vector3Int oriPos = Vector3Int.FloorToInt(position);
            Vector3Int hexaPos = oriPos.ToHexagonalOriVector();
            // A known GUID is only moved and shown again; its sprite, type and sorting order stay
            // as first set.
            if (entityData.ContainsKey(GUID))
            {
                var posi = m_Map.GetCellCenterWorld(hexaPos);
                entityData[GUID].position = hexaPos;
                entityData[GUID].entity.transform.position = posi;
                entityData[GUID].entity.SetActive(true);
            }
            else
            {
                var newSign = GetItemData();

                // Reset first because a pooled marker may still carry the raised order of an
                // earlier Player marker.
                newSign.entity.GetComponent<SpriteRenderer>().sortingOrder = m_OrderInLayer;
                Sprite sign;
                switch (mType)
                {
                    case MiniMapEntityType.Player:
                        {
                            sign = m_MySign;
                            newSign.entity.GetComponent<SpriteRenderer>().sortingOrder = m_OrderInLayer + 1;
                            break;
                        }
                    case MiniMapEntityType.Box:
                        {
                            // nType indexes the sprite list of the chosen kind, e.g. eType 1 with
                            // nType 2 uses m_Box[2].
                            sign = m_Box[nType];
                            break;
                        }
                    case MiniMapEntityType.Event:
                        {
                            sign = m_Event[nType];
                            break;
                        }
                    case MiniMapEntityType.Monster:
                    // Any eType other than 0, 1 or 3 is shown with a monster sprite.
                    default:
                        {
                            sign = m_Monster[nType];
                            break;
                        }
                }

                var posi = m_Map.GetCellCenterWorld(hexaPos);
                newSign.entity.GetComponent<SpriteRenderer>().sprite = sign;
                newSign.position = hexaPos;
                newSign.mType = mType;
                newSign.nType = nType;
                newSign.entity.transform.position = posi;

                entityData.Add(GUID, newSign);
            }

            // Runs for new and existing Player markers after the position is set, shifting the
            // marker one unit along its own z axis from the cell center.
            if (mType == MiniMapEntityType.Player)
            {
                entityData[GUID].entity.transform.Translate(new Vector3(0f, 0f, 1.0f));
            }
        }

        /// <summary>
        /// 添加地图物件(AB Load 图片)
        /// </summary>
        /// <param name="GUID"></param>
        /// <param name="position"></param>
        /// <param name="abName"></param>
        /// <param name="asset"></param>
        /// <param name="sync"></param>
        public void AddMapItem(int GUID, Vector3 position, string abName, string asset, bool sync = true)
        {
            // Same placement as the other overload, but the sprite comes from an asset bundle
            // through AssetLoader; the marker keeps its old sprite until LoadSprite accepts the
            // result.
            Vector3Int oriPos = Vector3Int.FloorToInt(position);
            Vector3Int hexaPos = oriPos.ToHexagonalOriVector();

            UIMiniMapSignData signData;
            if (entityData.ContainsKey(GUID))
            {
                var posi = m_Map.GetCellCenterWorld(hexaPos);
                entityData[GUID].position = hexaPos;
                entityData[GUID].entity.transform.position = posi;
                entityData[GUID].entity.SetActive(true);

                entityData[GUID].isLoading = true;
                signData = entityData[GUID];
            }
            else
            {
                signData = GetItemData();

                var posi = m_Map.GetCellCenterWorld(hexaPos);
                signData.position = hexaPos;
                signData.entity.transform.position = posi;
                signData.isLoading = true;

                entityData.Add(GUID, signData);
            }

            // A fresh array each call gives the request its own identity; LoadSprite compares key
            // references, so a reply for an earlier call on the same marker is ignored.
            object[] loadKey = new object[] { signData };
            signData.loadKey = loadKey;
            AssetLoader.LoadAssetSprite(
                loadKey,
                abName, asset, sync, true,
                LoadSprite, true
            );
        }
        
        /// <summary>
        /// Callback for the bundle sprite load; key[0] carries the sign the request was made for.
        /// A sprite that arrives after the sign was removed, cleared or asked for again is dropped,
        /// so a stale load never overwrites the sprite of the current request.
        /// </summary>
        private void LoadSprite(object[] key, Sprite go, IAssetRef assetRef)
        {
            UIMiniMapSignData data = key[0] as UIMiniMapSignData;
            if (data != null && data.isLoading && data.loadKey == key)
            {
                data.entity.GetComponent<SpriteRenderer>().sprite = go;
                data.isLoading = false;
            }
        }

        /// <summary>
        /// Hides the marker, stops its tweens and returns it to the pool. Clearing isLoading makes
        /// a pending LoadSprite for it discard its sprite. Unknown GUIDs are ignored.
        /// </summary>
        public void RomoveMapItem(int GUID)
        {
            if (entityData.ContainsKey(GUID))
            {
                if (entityData[GUID].entity)
                {
                    // Killing tweens first keeps a running Move tween from moving the marker after
                    // it is reused.
                    entityData[GUID].entity.transform?.DOKill();
                    entityPoolList.Add(entityData[GUID]);
                    entityData[GUID].entity.SetActive(false);
                }

                entityData[GUID].assetRef = null;
                entityData[GUID].isLoading = false;

                entityData.Remove(GUID);
            }
        }

        /// <summary>
        /// Returns every marker to the pool and empties entityData; the tilemap is left as it is.
        /// </summary>
        public void ClearAllMapItem()
        {
            if (entityData != null)
            {
                foreach (var item in entityData)
                {
                    item.Value.assetRef = null;
                    item.Value.isLoading = false;
                    if (item.Value.entity)
                    {
                        item.Value.entity.transform?.DOKill();
                        item.Value.entity.SetActive(false);
                        // As in RomoveMapItem, only signs whose GameObject still exists are
                        // pooled.
                        entityPoolList.Add(item.Value);
                    }
                }
                entityData.Clear();
            }
        }

        /// <summary>
        /// Moves a known marker; unknown GUIDs are ignored. The stored cell is updated at once,
        /// even while the tween is still running.
        /// </summary>
        public void Move(int GUID, Vector3 targetPos, float moveSpeed = 2)
        {
            if (entityData.ContainsKey(GUID))
            {
                Vector3Int oriPos = Vector3Int.FloorToInt(targetPos);
                Vector3Int hexaPos = oriPos.ToHexagonalOriVector();
                entityData[GUID].position = hexaPos;
                // Speed 0 places the marker directly, with the same Player offset AddMapItem
                // applies.
                if (moveSpeed == 0)
                {
                    var posi = m_Map.GetCellCenterWorld(hexaPos);
                    entityData[GUID].entity.transform.position = posi;
                    if (entityData[GUID].mType == MiniMapEntityType.Player)
                    {
                        entityData[GUID].entity.transform.Translate(new Vector3(0f, 0f, 1.0f));
                    }
                }
                else
                {
                    var posi = m_Map.GetCellCenterLocal(hexaPos);
                    if (entityData[GUID].entity != null)
                    {
                        var transform = entityData[GUID].entity.transform;
                        // Duration keeps the speed constant: a distance of 3 units at speed 2
                        // takes 1.5 seconds.
                        var time = (transform.localPosition - posi).magnitude / moveSpeed;
                        // Kills a running move so the new tween starts from the current position.
                        transform.transform?.DOKill();
                        transform.DOLocalMove(posi, time).SetEase(Ease.Linear);
                    }
                }
            }
        }

        /// <summary>
        /// Resets tiles, cell data and markers; the camera position is not changed.
        /// </summary>
        public void ClearMap()
        {
            mainMapData.Clear();
            m_Map.ClearAllTiles();
            ClearAllMapItem();
        }

        /// <summary>
        /// 镜头移到指定位置
        /// </summary>
        /// <param name="mapPos"></param>
        /// <param name="callback"></param>
        /// <param name="moveSpeed"></param>
        public void MoveCamera(Vector3 mapPos, Action callback, float moveSpeed = 2)
        {
            if (m_MapCamera == null)
            {
                Debug.LogError("No Map Camera");
                return;
            }

            Vector3 currPos = m_MapCamera.transform.position;
            Vector3Int oriPos = Vector3Int.FloorToInt(mapPos);
            Vector3Int hexaPos = oriPos.ToHexagonalOriVector();
            var posi = m_Map.GetCellCenterWorld(hexaPos);
            // Keeping the camera's z moves it only in the map plane; the duration follows the same
            // distance over speed rule as Move.
            var newPosi = new Vector3(posi.x, posi.y, currPos.z);
            var time = (newPosi - currPos).magnitude / moveSpeed;
            // Killing an earlier camera tween also drops its OnComplete, so that earlier callback
            // does not run.
            m_MapCamera.transform.transform?.DOKill();
            m_MapCamera.transform.DOMove(newPosi, time).SetEase(Ease.Linear).OnComplete(delegate
            {
                callback?.Invoke();
            });
        }
        #endregion

        #region ② 数据结构（无需修改）
        /// <summary>
        /// 地图物件数据
        /// </summary>
        public class UIMiniMapSignData
        {
            /// <summary>
            /// mType and nType are set only by the local sprite overload of AddMapItem.
            /// </summary>
            public MiniMapEntityType mType;
            public int nType;
            /// <summary>
            /// Converted cell of the marker, not its world position.
            /// </summary>
            public Vector3Int position;
            public GameObject entity;
            public bool isLoading;
            /// <summary>
            /// Holds the array of the latest bundle request; LoadSprite compares against it by
            /// reference.
            /// </summary>
            public object loadKey;
            public IAssetRef assetRef;
        }
        /// <summary>
        /// Integer values match eType in AddMapItem: Player 0, Box 1, Monster 2, Event 3.
        /// </summary>
        public enum MiniMapEntityType
        {
            Player = 0,
            Box,
            Monster,
            Event,
        }

        public enum MiniMapType
        {
            None,
            Walkable,
            Obstacle,
            Fog
        }
        #endregion
    }
}
