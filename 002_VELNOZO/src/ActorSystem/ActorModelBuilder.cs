/*
 * Builds and drives an actor's visual model: one main body slot plus attachment slots keyed by
 * part name, all read from static config tables that every builder shares. Attachment requests
 * made before the body's render body is ready are queued per key. After the body finishes loading
 * they are replayed, sorted by part enum, because each attachment needs a hard point on the body.
 * Animator, render and material calls go to the main slot first and then fan out to the attachment
 * slots. SetupBodyParts and the LoadConfig calls must run before any instance loads, and OnRecycle
 * returns an instance to an empty state for reuse.
 */
using System.Collections.Generic;
using ConfigData;
using Framework;

using UnityEngine;

namespace ActorSystem
{
	public class ActorModelBuilder : MonoBehaviour, Common.IHardPointFinder
	{
		/// <summary>
		/// Tri-state cache for the parent HPNodeConfig lookup: -1 means not searched yet, 0 means
		/// searched and none found, 1 means found and stored in m_HP_Config. The search runs once
		/// per instance and OnRecycle does not reset it.
		/// </summary>
		private int m_HasHP_Config = -1;
		private HPNodeConfig m_HP_Config = null;
		/// <summary>
		/// Shared scratch list for GetComponentsInParent, so a lookup does not allocate a new list;
		/// it is cleared after a hit.
		/// </summary>
		private static List<HPNodeConfig> s_HP_ConfigResult = new List<HPNodeConfig>();

		/// <summary>
		/// Indexed by eBodyParts value and filled by SetupBodyParts, so GetPartName throws until
		/// that has run.
		/// </summary>
		private static string[] s_BodyPartsIntToString;
		private static Dictionary<string, eBodyParts> s_BodyPartNameToEnum;
		/// <summary>
		/// Maps each part name to "TagModel_" followed by that name; SetupBodyParts fills it.
		/// </summary>
		public static Dictionary<string, string> s_SlotToTag = new Dictionary<string, string>();
		/// <summary>
		/// Part names whose slots get the eBody render group by default (see SetupAttachmentGroup);
		/// this file reads only whether a key is present.
		/// </summary>
		public static Dictionary<string, bool> TagRenderBody_Parts = new Dictionary<string, bool>();
		public static Dictionary<string, bool> TagRenderModel_Parts = new Dictionary<string, bool>();

		/// <summary>
		/// Listeners set through SetCallbacks: onMainAssetLoad fires after the body is set up and
		/// its queued attachments have been started, and onAttachmentLoad fires after each
		/// attachment finishes.
		/// </summary>
		private OnAttachmentSlotLoadFinish onMainAssetLoad;
		private OnAttachmentSlotLoadFinish onAttachmentLoad;
		private AttachmentMainSlot m_MainSlot;
		private charModelInfo m_MainConfig;
		/// <summary>
		/// Last animation ID requested. It is kept even when the body is not ready, so
		/// GetAnimationID still reports it.
		/// </summary>
		private int m_AnimationID;
		private int m_RunAnimatorIndex;

		public Actor owner { get; set; }

		public Transform combineBodyRoot { get; private set; }

		public static string GetPartName(eBodyParts et)
		{
			// Precondition: SetupBodyParts has run and the value lies within the 21 names it
			// built; otherwise the array access throws.
			return s_BodyPartsIntToString[(int) et];
		}

		public static string GetCommonPartName(int index)
		{
			// Common attachments get one key per list position, e.g. index 2 gives "COMMON_2", so
			// several can exist at once.
			return string.Format("{0}_{1}", GetPartName(eBodyParts.COMMON), index);
		}

		public static eBodyParts GetPartEnum(string key)
		{
			// Names not in the table map to UNKNOWN, and that includes indexed common keys such as
			// "COMMON_0".
			eBodyParts eType = eBodyParts.UNKNOWN;
			if (s_BodyPartNameToEnum.TryGetValue(key, out eType))
			{
				return eType;
			}
			else
			{
				return eBodyParts.UNKNOWN;
			}
		}
		public bool isMainSlotVaild
		{
			// Stricter than isMainSlotReady, because the body's GameObject must also be active
			// itself. Most animator forwarding methods below require this.
			get { return m_MainSlot != null && m_MainSlot.isRenderBodyReady && m_MainSlot.gameObject.activeSelf; }
		}

		/// <summary>
		/// Only the skeleton has to be ready; SetAnimatorPose and SetAnimatorFlag use this weaker
		/// check.
		/// </summary>
		public bool isSkeleteonReady
		{
			get { return m_MainSlot != null && m_MainSlot.isSkeleteonReady; }
		}

		public bool isMainSlotReady
		{
			get { return m_MainSlot != null && m_MainSlot.isRenderBodyReady; }
		}
		/// <summary>
		/// True while the body is absent or still loading. While it holds, LoadAttachment queues
		/// requests instead of loading them.
		/// </summary>
		public bool isNeedToLoadMainSlot
		{
			get { return m_MainSlot == null || !m_MainSlot.isRenderBodyReady; }
		}

		/// <summary>
		/// Attachment slots keyed by part name or "COMMON_n". CreateMainSlot keeps the body slot in
		/// m_MainSlot and does not add it here.
		/// </summary>
		private Dictionary<string, AttachmentSlot> m_Attachments = new Dictionary<string, AttachmentSlot>();
		/// <summary>
		/// Per-part attachment tables shared by all builders. A redirected part points at the same
		/// table object as its source.
		/// </summary>
		private static Dictionary<string, RawDataIntDictionary<attachmentInfo>> s_attachmentConfig =
			new Dictionary<string, RawDataIntDictionary<attachmentInfo>>();

		private static RawDataIntDictionary<charModelInfo> s_bodyConfig;
		public static RawDataIntDictionary<attachmentInfo> s_commonAttachmentInfo;

		public static RawDataIntDictionary<charModelInfo> GetBodyConfig()
		{
			return s_bodyConfig;
		}

		public static Dictionary<string, RawDataIntDictionary<attachmentInfo>> GetAttachmentConfig()
		{
			return s_attachmentConfig;
		}

		/// <summary>
		/// Returns false only when neither id nor the fallback ID 1 has a row. When id is missing
		/// it logs and substitutes row 1, so the caller gets a default body instead of nothing.
		/// </summary>
		public static bool GetBodyConfig(int id, out charModelInfo config)
		{
			config = s_bodyConfig.Get(id);
			if (config == null)
			{
				Debug.LogError("LoadMainAsset No Config Defined :" + id);
				config = s_bodyConfig.Get(1);
				if (config == null)
				{
					return false;
				}
			}

			return true;
		}
		/// <summary>
		/// Keeps the pushed poses by priority; currentPoseID is the pose that
		/// SetAnimatorHighestPriorityPose applies.
		/// </summary>
		private ModelPoseManager m_ModelPoseMgr = new ModelPoseManager();
		public ModelPoseManager modelPoseMgr
		{
			get { return m_ModelPoseMgr; }
		}

		/// <summary>
		/// Speed, render-enable, layer and LOD are handed to each slot when it is created, so slots
		/// made later start with the current settings. A layer of -1 is passed when no layer has
		/// been set.
		/// </summary>
		private float m_AnimationSpeed = 1.0f;
		private bool m_IsRenderEnable = true;
		private int m_RendererLayer = -1;
		private int m_RendererLOD;

		public int rendererLOD
		{
			get { return m_RendererLOD; }
			set { m_RendererLOD = value; }
		}

		public string clockID { get; set; }
		/// <summary>
		/// A pending body load. mainModelID 0 means nothing is pending, and a non-null skinMeshIDs
		/// makes FlushLoadQueue take the combined skin mesh path.
		/// </summary>
		protected struct MainAssetLoadQueueItem
		{
			public int mainModelID;
			public int[] skinMeshIDs;

			public void Init(int id, int[] smID = null)
			{
				mainModelID = id;
				skinMeshIDs = smID;
			}

			public void Reset()
			{
				mainModelID = 0;
				skinMeshIDs = null;
			}
		}

		protected MainAssetLoadQueueItem m_MainAssetLoadQueueItem;

		/// <summary>
		/// A pending attachment request. key is unique within the queue, and bodyPart sets the
		/// replay order.
		/// </summary>
		protected struct AttachmentLoadQueueItem
		{
			public eBodyParts bodyPart;
			public string key;
			public int id;
		}

		protected List<AttachmentLoadQueueItem> m_AttachmentLoadQueue = new List<AttachmentLoadQueueItem>();
		protected bool m_PreloadExtendAnimations = false;
		protected string m_MaterialKeyword = null;

		public static charModelInfo GetBodyConfig(int modelID)
		{
			return s_bodyConfig.Get(modelID);
		}

		/// <summary>
		/// With no row, the result is modelID and a fade-in of 0. ShowID replaces the ID only when
		/// it is positive; e.g. a row with ShowID 0 and FadeInTime 0.5 gives modelID and 0.5.
		/// </summary>
		public static void GetBodyShowIDAndFadeInTime(int modelID, out int showModelID, out float fadeInTime)
		{
			charModelInfo config = s_bodyConfig.Get(modelID);
			fadeInTime = 0;
			showModelID = modelID;
			if (config != null)
			{
				if (config.ShowID > 0)
				{
					showModelID = config.ShowID;
				}

				fadeInTime = config.FadeInTime;
			}
		}

		/// <summary>
		/// Returns the ShowID when it is positive, otherwise modelID. This is the same ID rule as
		/// GetBodyShowIDAndFadeInTime, without the fade time.
		/// </summary>
		public static int GetBodyFadeInTime(int modelID)
		{
			charModelInfo config = s_bodyConfig.Get(modelID);

			if (config != null && config.ShowID > 0)
			{
				return config.ShowID;
			}
			else
			{
				return modelID;
			}
		}

		/// <summary>
		/// A missing part table logs and keeps modelID. A missing row or a non-positive ShowID also
		/// keeps modelID.
		/// </summary>
		public static int GetAttachmentShowID(eBodyParts bodyPart, int modelID)
		{
			RawDataIntDictionary<attachmentInfo> config = null;
			string key = GetPartName(bodyPart);
			s_attachmentConfig.TryGetValue(key, out config);
			if (config == null)
			{
				Debug.LogError("LoadMainAsset No Config Defined " + key + " : " + modelID);
				return modelID;
			}

			attachmentInfo attachment = config.Get(modelID);
			if (attachment != null && attachment.ShowID > 0)
			{
				return attachment.ShowID;
			}
			else
			{
				return modelID;
			}
		}

		public static attachmentInfo GetAttachmentConfig(string eType, int modelID)
		{
			RawDataIntDictionary<attachmentInfo> config = null;
			s_attachmentConfig.TryGetValue(eType, out config);
			if (config == null)
			{
				Debug.LogError("LoadMainAsset No Config Defined " + eType + " : " + modelID);
				return null;
			}

			return config.Get(modelID);
		}

		/// <summary>
		/// Builds the name tables from the first 21 eBodyParts values and reads the render-body
		/// part list from common config. s_SlotToTag is added to without being cleared, so a second
		/// call throws on duplicate keys unless Reset ran first.
		/// </summary>
		public static void SetupBodyParts()
		{

			s_BodyPartNameToEnum = new Dictionary<string, eBodyParts>();
			List<string> o_tmp = new List<string>();
			for (int i = 0, imax = 21; i < imax; ++i)
			{
				eBodyParts enumv = (eBodyParts) i;
				string k = enumv.ToString();
				o_tmp.Add(k);
				s_BodyPartNameToEnum.Add(k, enumv);
			}

			s_BodyPartsIntToString = o_tmp.ToArray();

			commonconfig common = CommonConfigModel.GetConfig(true);
			for (int i = 0; i < s_BodyPartsIntToString.Length; i++)
			{
				s_SlotToTag.Add(s_BodyPartsIntToString[i], string.Format("TagModel_{0}", s_BodyPartsIntToString[i]));
			}

			// Cleared before being refilled, unlike s_SlotToTag. A duplicate name in the common
			// config list would still make Add throw.
			TagRenderBody_Parts.Clear();
			for (int i = 0; i < common.TagRenderBody_Parts.Count; i++)
			{
				TagRenderBody_Parts.Add(common.TagRenderBody_Parts[i], true);
			}
		}

		public static bool IsTagRenderModel(string tag)
		{
			return TagRenderModel_Parts.ContainsKey(tag);
		}

		public static bool IsTagRenderBody(string tag)
		{
			return TagRenderBody_Parts.ContainsKey(tag);
		}

		/// <summary>
		/// Reads the whole table up front. Adding a part that already has a table throws, so
		/// ClearAttachmentConfig or Reset must come first when reloading.
		/// </summary>
		public static void LoadConfig(eBodyParts key, string path)
		{
			RawDataIntDictionary<attachmentInfo> config =
				new RawDataIntDictionary<attachmentInfo>(path, attachmentConfig.MAXKEY, attachmentConfig.SPLITTER,
					attachmentConfig.CRC);
			config.ReadAll();
			s_attachmentConfig.Add(GetPartName(key), config);
		}

		/// <summary>
		/// dst shares src's table object rather than getting a copy. src must already be loaded or
		/// the indexer throws KeyNotFoundException, and dst must not exist yet.
		/// </summary>
		public static void RedirectConfig(eBodyParts src, eBodyParts dst)
		{
			RawDataIntDictionary<attachmentInfo> config = s_attachmentConfig[GetPartName(src)];
			s_attachmentConfig.Add(GetPartName(dst), config);
		}

		public static void LoadBodyConfig(string path)
		{
			s_bodyConfig = new RawDataIntDictionary<charModelInfo>(path, charactermodelconfig.MAXKEY,
				charactermodelconfig.SPLITTER,
				charactermodelconfig.CRC);
		}

		public static void LoadCommomAttachConfig(string path)
		{
			s_commonAttachmentInfo = new RawDataIntDictionary<attachmentInfo>(path, attachmentConfig.MAXKEY,
				attachmentConfig.SPLITTER,
				attachmentConfig.CRC);
		}

		public static void ClearAttachmentConfig()
		{
			s_attachmentConfig.Clear();
		}

		private GameObject m_MainAsset;

		public GameObject mainAsset
		{
			get { return m_MainAsset; }
		}

		public AttachmentSlot mainSlot
		{
			get { return m_MainSlot; }
		}

		private Transform m_InActive_transform;
		private bool m_HasInActive_transfrom = false;

		/// <summary>
		/// Lazily creates one inactive child GameObject; objects placed under it stay inactive in
		/// the hierarchy. OnRecycle clears the flag so the next access builds a new one.
		/// </summary>
		public Transform Inactive_Root
		{
			get
			{
				if (!m_HasInActive_transfrom)
				{
					m_HasInActive_transfrom = true;
					var go = new GameObject();
					go.SetActive(false);
					m_InActive_transform = go.transform;
					m_InActive_transform.SetParent(transform);
				}

				return m_InActive_transform;
			}
		}

		/// <summary>
		/// Both callbacks should be set before loading: the slot handlers forward to these fields
		/// and skip them when they are null.
		/// </summary>
		public void SetCallbacks(OnAttachmentSlotLoadFinish mainAssetCallback, OnAttachmentSlotLoadFinish attachmentCallback)
		{
			onMainAssetLoad = mainAssetCallback;
			onAttachmentLoad = attachmentCallback;
		}

		void Awake()
		{
			// combineBodyRoot is this object's own transform, assigned once in Awake.
			combineBodyRoot = transform;
		}


		void OnDestroy()
		{
			// The main slot is skipped here and destroyed once below, so it is not destroyed twice
			// if it also appears in m_Attachments.
			foreach (var data in m_Attachments)
			{
				if (data.Value != m_MainSlot)
				{
					data.Value.OnDestroy();
				}
			}

			if (m_MainSlot != null)
			{
				m_MainSlot.OnDestroy();
			}
		}

		/// <summary>
		/// Returns the builder to a fresh state for reuse: slots destroyed, both queues emptied,
		/// children destroyed, and animation and render-enable state reset. Static config, the hard
		/// point cache, layer, LOD, material keyword and callbacks stay as they are.
		/// </summary>
		public void OnRecycle()
		{

			foreach (var data in m_Attachments)
			{
				data.Value.OnDestroy();
			}

			m_Attachments.Clear();
			m_AttachmentLoadQueue.Clear();
			m_MainAssetLoadQueueItem.Reset();
			m_MainAsset = null;
			if (m_MainSlot != null)
			{
				m_MainSlot.OnDestroy();
				m_MainSlot = null;
			}

			// The animator slot entries are cleared, but the dictionary object is kept.
			if (m_OwnAnimatorSlot != null)
			{
				m_OwnAnimatorSlot.Clear();
			}

			TransformUtil.DestroyAllChildren(transform);
			if (m_InActive_transform != null)
			{
				TransformUtil.DestroyAllChildren(m_InActive_transform);
			}
			m_HasInActive_transfrom = false;
			m_IsRenderEnable = true;

			m_ModelPoseMgr.Reset();


			m_AnimationID = 0;
			m_AnimationSpeed = 1.0f;
			m_RunAnimatorIndex = 0;
		}

		public void OnDespawnSelf(float delay)
		{

		}

		public void DestroyEffects()
		{
			if (m_MainSlot != null)
			{
				m_MainSlot.DestroyEffects();
			}

			foreach (var data in m_Attachments)
			{
				data.Value.DestroyEffects();
			}
		}

		/// <summary>
		/// Logs and does nothing when the ID has no row. Unlike the static GetBodyConfig overload
		/// with an out parameter, there is no fallback to row 1.
		/// </summary>
		public void LoadMainAsset(int id)
		{
			charModelInfo config = s_bodyConfig.Get(id);
			if (config == null)
			{
				Debug.LogError("LoadMainAsset No Config Defined body " + id);
				return;
			}

			LoadMainAsset(config);
		}

		/// <summary>
		/// While the body is missing or loading, the request is queued under its part name, and a
		/// newer request for the same part replaces the older one.
		/// </summary>
		public void LoadAttachment(eBodyParts part, int id)
		{
			if (isNeedToLoadMainSlot)
			{
				AddAttachmentLoadQueue(part, GetPartName(part), id);
				return;

			}

			LoadAttachment(part, GetPartName(part), id);
		}

		/// <summary>
		/// A linear search by key keeps at most one item per key; e.g. queuing HP_FACE 5 and then
		/// HP_FACE 7 leaves only 7.
		/// </summary>
		void AddAttachmentLoadQueue(eBodyParts part, string partKey, int id)
		{
			AttachmentLoadQueueItem item = new AttachmentLoadQueueItem()
				{bodyPart = part, key = partKey, id = id};
			for (int i = 0; i < m_AttachmentLoadQueue.Count; ++i)
			{
				if (m_AttachmentLoadQueue[i].key == partKey)
				{
					m_AttachmentLoadQueue[i] = item;
					return;
				}
			}

			m_AttachmentLoadQueue.Add(item);

		}

		/// <summary>
		/// Takes the row from the common table for COMMON, otherwise from the part table named by
		/// key. It loads only when the row's hard point exists on the body or in the parent
		/// HPNodeConfig. A missing row falls back to row 1 of the part table.
		/// </summary>
		protected void LoadAttachment(eBodyParts part, string key, int id)
		{
			RawDataIntDictionary<attachmentInfo> config = null;
			attachmentInfo attachment = null;
			if (part == eBodyParts.COMMON)
			{
				attachment = s_commonAttachmentInfo.Get(id);
			}
			else
			{
				s_attachmentConfig.TryGetValue(key, out config);
				if (config == null)
				{
					Debug.LogError("LoadMainAsset No Config Defined " + key + " : " + id);
					return;
				}

				attachment = config.Get(id);
			}


			if (attachment == null)
			{
				Debug.LogError("LoadMainAsset No Config Defined " + key + " : " + id);
				attachment = config.Get(1);
				if (attachment == null)
				{
					return;
				}
			}

			// IsHardPointExist checks without logging; the error below names the component ID, the
			// hard point and the body ID instead.
			if (IsHardPointExist(attachment.GetHPName()))
			{
				LoadAttachment(part, key, attachment, OnAttachmentLoaded);
			}
			else
			{
				Debug.LogErrorFormat("Componet ID:{0} Not Found Hang Point {1} in Mainbody:{2}", id,
					attachment.GetHPName(), m_MainSlot.GetID());
			}
		}

		/// <summary>
		/// Queues each ID under COMMON_i by list position, e.g. [12, 40] gives COMMON_0 = 12 and
		/// COMMON_1 = 40. Nothing loads here, so FlushLoadQueue or a body load must replay the
		/// queue. The first ID without a row ends the loop, and later IDs are not queued.
		/// </summary>
		internal void RequestLoadCommonComponents(List<int> componets)
		{
			for (int i = 0; i < componets.Count; i++)
			{
				int id = componets[i];
				if (s_commonAttachmentInfo.Get(id) == null)
				{
					Debug.LogWarning("LoadCommonAsset No Config Defined  : " + id);
					return;
				}

				string key = GetCommonPartName(i);
				AddAttachmentLoadQueue(eBodyParts.COMMON, key, id);
			}
		}

		/// <summary>
		/// Slots with errors are dropped without a message. A slot that is still loading when this
		/// fires is logged and ignored.
		/// </summary>
		private void OnMainAssetLoad(AttachmentSlot slot, bool skeletonHasChanged)
		{
			if (slot.HasError)
			{
				return;
			}

			if (slot.isLoading)
			{
				Debug.LogError("slot != eLoading " + slot.BodyPartName);
				return;
			}

			FinishMainAssetLoading(slot, skeletonHasChanged);
		}

		/// <summary>
		/// Order matters: the render group is set up before listeners see the slot. Queued
		/// attachments are replayed only after the body is recorded, because each one checks for
		/// its hard point on the body.
		/// </summary>
		private void FinishMainAssetLoading(AttachmentSlot slot, bool skeletonHasChanged)
		{
			SetupAttachmentGroup(slot);
			m_MainAsset = slot.gameObject;
			LoadOrUnloadFace(slot);
			LoadRemainAttachmentLoadQueue();

			if (onMainAssetLoad != null)
			{
				onMainAssetLoad(slot, skeletonHasChanged);
			}
		}

		/// <summary>
		/// Keeps the face attachment in step with owner.enableLoadFace. When it is off, a face with
		/// a nonzero ID is removed. When it is on, the body's face ID is loaded if it is nonzero
		/// and differs from the current face.
		/// </summary>
		void LoadOrUnloadFace(AttachmentSlot slot)
		{
			AttachmentSlot faceSlot = GetAttachment(eBodyParts.HP_FACE);
			if (!owner.enableLoadFace)
			{
				if (faceSlot != null && faceSlot.currentAttachmentConfig != null &&
				    faceSlot.currentAttachmentConfig.GetID() != 0)
					RemoveAttachment(GetPartName(eBodyParts.HP_FACE));
			}
			else
			{
				if (slot.GetFaceID() != 0)
				{
					if (faceSlot == null || faceSlot.currentAttachmentConfig == null ||
					    faceSlot.currentAttachmentConfig.GetID() != slot.GetFaceID())
						LoadAttachment(eBodyParts.HP_FACE, slot.GetFaceID());
				}
			}
		}

		/// <summary>
		/// Sorting by eBodyParts value replays lower-numbered parts first, whatever order the
		/// requests came in; the queue is emptied afterwards.
		/// </summary>
		protected void LoadRemainAttachmentLoadQueue()
		{
			if (m_AttachmentLoadQueue.Count == 0)
			{
				return;
			}

			if (m_AttachmentLoadQueue.Count > 1)
			{
				m_AttachmentLoadQueue.Sort((a, b) => a.bodyPart - b.bodyPart);
			}


			for (int i = 0; i < m_AttachmentLoadQueue.Count; ++i)
			{
				AttachmentLoadQueueItem item = m_AttachmentLoadQueue[i];
				LoadAttachment(item.bodyPart, item.key, item.id);
			}

			m_AttachmentLoadQueue.Clear();
		}

		/// <summary>
		/// A pending body load comes first. It is reset before loading so that a later flush does
		/// not start it again, and FinishMainAssetLoading replays the attachment queue. Otherwise
		/// queued attachments load only once the body's render body is ready.
		/// </summary>
		public void FlushLoadQueue()
		{
			if (m_MainAssetLoadQueueItem.mainModelID != 0)
			{
				var id = m_MainAssetLoadQueueItem.mainModelID;
				var skinMeshIDs = m_MainAssetLoadQueueItem.skinMeshIDs;
				m_MainAssetLoadQueueItem.Reset();
				if (skinMeshIDs != null)
				{
					LoadMainAssetWithCombinedSkinMesh(id, skinMeshIDs);
					return;
				}
				LoadMainAsset(id);
				return;
			}

			if (isMainSlotReady && m_AttachmentLoadQueue.Count > 0)
			{
				LoadRemainAttachmentLoadQueue();
			}
		}

		/// <summary>
		/// Fills in defaults on the slot's behavior. A part listed in TagRenderBody_Parts joins the
		/// eBody group when no group was set, and an UNKNOWN part ID takes the slot's own ID.
		/// </summary>
		private static void SetupAttachmentGroup(AttachmentSlot slot)
		{
			AttachmentBehavior behavior = slot.attachmentBehavior;
			if (behavior.IsRenderBody == eRenderBody.eNone && IsTagRenderBody(slot.BodyPartName))
			{
				behavior.IsRenderBody |= eRenderBody.eBody;
			}

			if (behavior.BodyPartID == eBodyParts.UNKNOWN)
			{
				behavior.BodyPartID = slot.BodyPartID;
			}
		}


		/// <summary>
		/// IsRenderBody is a bit mask, so a slot matches when it shares any bit with groupid; e.g.
		/// groupid eBody matches any slot whose mask includes eBody. Only slots with a ready render
		/// body are passed to cb.
		/// </summary>
		public void FilterAttachment(eRenderBody groupid, FilterCallback cb)
		{
			if (m_MainSlot != null && m_MainSlot.isRenderBodyReady && (m_MainSlot.IsRenderBody & groupid) != 0)
			{
				cb(m_MainSlot);
			}

			foreach (var data in m_Attachments)
			{
				AttachmentSlot slot = data.Value;
				if (slot.isRenderBodyReady && (slot.IsRenderBody & groupid) != 0)
				{
					cb(slot);
				}
			}
		}


		void LoadAttachment(eBodyParts part, string strkey, IAttachment config, OnAttachmentSlotLoad callback)
		{
			GetOrCreateAttachmentPartSlot(part, strkey, callback).StartLoad(config, false);
		}

		/// <summary>
		/// A new slot copies the builder's current render, preload, clock and keyword settings. An
		/// existing slot for the key is returned unchanged and keeps its original callback.
		/// </summary>
		public AttachmentSlot GetOrCreateAttachmentPartSlot(eBodyParts part, string strkey,
			OnAttachmentSlotLoad callback)
		{
			AttachmentSlot slot;
			if (!m_Attachments.TryGetValue(strkey, out slot))
			{
				slot = new AttachmentPartSlot(this, callback, part, strkey, m_IsRenderEnable, m_RendererLayer, m_RendererLOD, m_PreloadExtendAnimations, clockID, m_MaterialKeyword);
				m_Attachments.Add(strkey, slot);
			}

			return slot;
		}

		/// <summary>
		/// Same guards as OnMainAssetLoad, and listeners receive true as the second argument.
		/// </summary>
		public void OnAttachmentLoaded(AttachmentSlot slot, bool unUsed)
		{
			if (slot.HasError)
			{
				return;
			}

			string key = slot.BodyPartName;
			if (slot.isLoading)
			{
				Debug.LogError("slot != eLoading " + key);
				return;
			}

			SetupAttachmentGroup(slot);
			if (onAttachmentLoad != null)
			{
				onAttachmentLoad(slot, true);
			}
		}

		/// <summary>
		/// Queued requests for the key are removed back to front, so RemoveAt does not skip
		/// entries. A slot that is still loading goes through CleanupLoading, and a loaded one is
		/// marked removed. Either way the slot stays in m_Attachments.
		/// </summary>
		public void RemoveAttachment(string key)
		{
			for (int i = m_AttachmentLoadQueue.Count - 1; i >= 0; --i)
			{
				if (m_AttachmentLoadQueue[i].key == key)
				{
					m_AttachmentLoadQueue.RemoveAt(i);
				}
			}

			AttachmentSlot slot = null;
			if (!m_Attachments.TryGetValue(key, out slot))
			{
				return;
			}

			if (slot.isLoading)
			{
				slot.CleanupLoading(true);
			}
			else
			{
				slot.MarkRemoved();
			}
		}

		/// <summary>
		/// Creates an empty slot when none exists, so the hidden flag is already set when a later
		/// load fills it. MarkHide and MarkShow apply only once the render body is ready.
		/// </summary>
		public void HideAttachment(bool hide, string key)
		{
			AttachmentSlot slot = GetOrCreateAttachmentPartSlot(GetPartEnum(key), key, OnAttachmentLoaded);

			slot.isHidden = hide;


			if (!slot.isRenderBodyReady)
			{
				return;
			}

			if (hide)
			{
				slot.MarkHide();
			}
			else
			{
				slot.MarkShow();
			}
		}



		public void HideAllAttachment(bool hide)
		{
			foreach (var data in m_Attachments)
			{
				AttachmentSlot slot = data.Value;
				if (slot != null)
				{
					slot.isHidden = hide;

					if (slot.isRenderBodyReady)
					{
						if (hide)
						{
							slot.MarkHide();
						}
						else
						{
							slot.MarkShow();
						}
					}
				}
			}
		}



		/// <summary>
		/// Looks up key in the HPNodeConfig found on this object or a parent, inactive ones
		/// included. Returns false at once when an earlier search found none.
		/// </summary>
		public bool GetHardPointFromRoot(string key, out Transform node)
		{
			node = null;

			if (m_HasHP_Config == 0)
				return false;
			if (m_HasHP_Config < 0)
			{
				GetComponentsInParent(true, s_HP_ConfigResult);
				if (s_HP_ConfigResult.Count > 0)
				{
					m_HP_Config = s_HP_ConfigResult[0];
					m_HasHP_Config = 1;
					s_HP_ConfigResult.Clear();
				}
				else
				{
					m_HasHP_Config = 0;
					return false;
				}
			}

			return m_HP_Config.HPNodeLookup.TryGetValue(key, out node);
		}

		/// <summary>
		/// Searches the body slot first and falls back to the parent HPNodeConfig; before a body
		/// slot exists, only the fallback is used.
		/// </summary>
		public bool GetHardPoint(string key, out Transform node, bool findAll, bool logError = true)
		{
			if (m_MainSlot == null)
			{
				return GetHardPointFromRoot(key, out node);
			}

			if (m_MainSlot.GetHardPoint(key, out node, findAll, logError))
			{
				return true;
			}

			return GetHardPointFromRoot(key, out node);
		}

		/// <summary>
		/// Same fallback as above, but the first search runs against the given behavior instead of
		/// the body slot.
		/// </summary>
		bool GetHardPoint(AttachmentBehavior target, string key, out Transform node, bool findAll, bool logError = true)
		{
			if (target.GetHardPoint(key, out node, logError))
			{
				return true;
			}

			return GetHardPointFromRoot(key, out node);
		}

		/// <summary>
		/// Transform.Find takes a child name or a slash-separated path relative to the main asset
		/// root. The result is null before any body has loaded.
		/// </summary>
		public Transform FindNode(string name)
		{
			if (m_MainAsset == null)
			{
				return null;
			}

			return m_MainAsset.transform.Find(name);
		}

		public bool IsHardPointExist(string name)
		{
			Transform t = null;
			return GetHardPoint(name, out t, true, false);
		}

		/// <summary>
		/// BODY maps to the main slot, which may be null. Other parts are looked up by enum name,
		/// so indexed common slots cannot be reached here.
		/// </summary>
		public AttachmentSlot GetAttachmentSlot(eBodyParts name)
		{
			AttachmentSlot slot = null;
			if (name == eBodyParts.BODY)
			{
				return mainSlot;
			}

			string partName = GetPartName(name);
			m_Attachments.TryGetValue(partName, out slot);
			return slot;
		}

		/// <summary>
		/// For the BODY key the main slot must exist, since its ID is read directly. Unknown keys
		/// give 0.
		/// </summary>
		public int GetAttachmentID(string key)
		{
			if (key == ActorModelBuilder.GetPartName(eBodyParts.BODY))
			{
				return m_MainSlot.GetID();
			}

			AttachmentSlot slot = null;
			m_Attachments.TryGetValue(key, out slot);
			if (slot != null)
			{
				return slot.GetID();
			}

			return 0;
		}

		private Dictionary<string, AttachmentSlot> m_OwnAnimatorSlot = null;

		/// <summary>
		/// The body is left out because every forwarding method already calls the main slot.
		/// Entries are keyed by part name, so adding the same part again replaces it.
		/// </summary>
		public void AddAnimatorSlot(AttachmentSlot slot)
		{
			if (slot.BodyPartID == eBodyParts.BODY)
			{
				return;
			}

			if (m_OwnAnimatorSlot == null)
			{
				m_OwnAnimatorSlot = new Dictionary<string, AttachmentSlot>();
			}

			m_OwnAnimatorSlot[slot.BodyPartName] = slot;
		}

		public void RemoveAnimatorSlot(AttachmentSlot slot)
		{
			if (m_OwnAnimatorSlot == null)
			{
				return;
			}

			m_OwnAnimatorSlot.Remove(slot.BodyPartName);
		}

		/// <summary>
		/// The pose manager changes even when applyPoseChange is false; the animators see the
		/// change only on a later SetAnimatorHighestPriorityPose.
		/// </summary>
		public bool PopAnimatorPose(int priority, bool applyPoseChange, bool trigger = true)
		{
			if (!m_ModelPoseMgr.PopPose(priority))
			{
				return false;
			}

			if (applyPoseChange)
			{
				SetAnimatorHighestPriorityPose(trigger);
			}

			return true;
		}

		public bool PushAnimatorPose(int priorty, int pose, float heightOffset, bool applyPoseChange, bool trigger = true)
		{
			if (!m_ModelPoseMgr.PushPose(priorty, pose, heightOffset))
			{
				return false;
			}

			if (applyPoseChange)
			{
				SetAnimatorHighestPriorityPose(trigger);
			}

			return true;
		}

		/// <summary>
		/// Applies the pose manager's current pose, then optionally fires the trigger so the
		/// animators act on it.
		/// </summary>
		public void SetAnimatorHighestPriorityPose(bool trigger)
		{
			SetAnimatorPose(m_ModelPoseMgr.currentPoseID);
			if (trigger)
			{
				SetTrigger();
			}
		}

		/// <summary>
		/// Needs only the skeleton. Attachment animators get the pose only when their render body
		/// is ready and their GameObject is active.
		/// </summary>
		public void SetAnimatorPose(int poseID)
		{
			if (!isSkeleteonReady)
			{
				return;
			}

			m_MainSlot.SetActorAnimtorPose(poseID);
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					AttachmentSlot slot = data.Value;
					if (slot.isRenderBodyReady && slot.gameObject.activeSelf)
					{
						slot.SetActorAnimtorPose(poseID);
					}
				}
			}
		}

		/// <summary>
		/// ID and speed are stored before the readiness check, so a caller can read them back even
		/// when nothing played.
		/// </summary>
		public void SetAnimator(int animationID, bool leave, float speed, bool forceChagne)
		{
			m_AnimationSpeed = speed;
			m_AnimationID = animationID;
			if (!isMainSlotVaild)
			{
				return;
			}


			m_MainSlot.SetAnimator(animationID, leave, speed, forceChagne);
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					AttachmentSlot slot = data.Value;
					if (slot.isRenderBodyReady && slot.gameObject.activeSelf)
					{
						slot.SetAnimator(animationID, leave, speed, forceChagne);
					}
				}
			}
		}

		public void StopAnimator()
		{
			if (!isMainSlotVaild)
			{
				return;
			}

			m_MainSlot.StopAnimator();
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					AttachmentSlot slot = data.Value;
					if (slot.isRenderBodyReady && slot.gameObject.activeSelf)
					{
						slot.StopAnimator();
					}
				}
			}
		}

		public void SetTrigger()
		{
			if (!isMainSlotVaild)
			{
				return;
			}

			m_MainSlot.SetTrigger();
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					AttachmentSlot slot = data.Value;
					if (slot.isRenderBodyReady && slot.gameObject.activeSelf)
					{
						slot.SetTrigger();
					}
				}
			}
		}

		/// <summary>
		/// Goes to the main slot only, and a hash of 0 is ignored.
		/// </summary>
		public void SetTrigger(int hashID)
		{
			if (!isMainSlotVaild || hashID == 0)
			{
				return;
			}

			m_MainSlot.SetTrigger(hashID);
		}

		public void SetInteger(int animationID)
		{
			if (!isMainSlotVaild)
			{
				return;
			}

			m_MainSlot.SetInteger(animationID);
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					AttachmentSlot slot = data.Value;
					if (slot.isRenderBodyReady && slot.gameObject.activeSelf)
					{
						slot.SetInteger(animationID);
					}
				}
			}
		}

		public void SetLeave(bool flag)
		{
			if (!isMainSlotVaild)
			{
				return;
			}

			m_MainSlot.SetLeave(flag);
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					AttachmentSlot slot = data.Value;
					if (slot.isRenderBodyReady && slot.gameObject.activeSelf)
					{
						slot.SetLeave(flag);
					}
				}
			}
		}

		public int GetPoseID()
		{
			return m_ModelPoseMgr.currentPoseID;
		}

		public int GetAnimationID()
		{
			return m_AnimationID;
		}

		public float GetSpeed()
		{
			return m_AnimationSpeed;
		}

		public int GetRunAnimatorCtrIndex()
		{
			return m_RunAnimatorIndex;
		}

		/// <summary>
		/// The speed is stored first, so GetSpeed reflects it even when the body is not ready.
		/// </summary>
		public void SetSpeed(float speed, bool updateAnimator)
		{
			m_AnimationSpeed = speed;
			if (!isMainSlotVaild)
			{
				return;
			}

			m_MainSlot.SetSpeed(speed, updateAnimator);
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					AttachmentSlot slot = data.Value;
					if (slot.isRenderBodyReady && slot.gameObject.activeSelf)
					{
						slot.SetSpeed(speed, updateAnimator);
					}
				}
			}
		}

		public void SetRuntimeAnimatorController(int index)
		{
			if (!isMainSlotVaild)
			{
				return;
			}

			m_MainSlot.SetRuntimeAnimatorController(index);
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					AttachmentSlot slot = data.Value;
					if (slot.isRenderBodyReady && slot.gameObject.activeSelf)
					{
						slot.SetRuntimeAnimatorController(index);
					}
				}
			}
		}

		/// <summary>
		/// Reaches the slots only when the body slot exists; otherwise the call has no effect and
		/// nothing is stored.
		/// </summary>
		public void EnableShadow(bool cast, bool notUsing)
		{
			if (m_MainSlot != null)
			{
				m_MainSlot.EnableRuntimeShadow(cast, false);
				foreach (var slot in m_Attachments)
				{
					slot.Value.EnableRuntimeShadow(cast, false);
				}

			}
		}

		/// <summary>
		/// The layer is stored first, so slots created later start on it even when no body exists
		/// yet.
		/// </summary>
		public void SetRendererLayer(int layer)
		{
			m_RendererLayer = layer;
			if (m_MainSlot != null)
			{
				m_MainSlot.SetRendererLayer(layer);
				foreach (var slot in m_Attachments)
				{
					slot.Value.SetRendererLayer(layer);
				}
			}
		}

		public void SetRendererEnable(bool enable)
		{
			m_IsRenderEnable = enable;
			if (m_MainSlot != null)
			{
				m_MainSlot.SetRendererEnable(enable);
				foreach (var slot in m_Attachments)
				{
					slot.Value.SetRendererEnable(enable);
				}
			}
		}

		/// <summary>
		/// Sorting layer and order are not stored, so slots created afterwards do not get them.
		/// </summary>
		public void SetSortingLayer(int sortingLayerId)
		{
			if (m_MainSlot != null)
			{
				m_MainSlot.SetSortingLayer(sortingLayerId);
				foreach (var slot in m_Attachments)
				{
					slot.Value.SetSortingLayer(sortingLayerId);
				}
			}
		}

		public void SetOrderInLayer(int orderInLayer)
		{
			if (m_MainSlot != null)
			{
				m_MainSlot.SetOrderInLayer(orderInLayer);
				foreach (var slot in m_Attachments)
				{
					slot.Value.SetOrderInLayer(orderInLayer);
				}
			}
		}

		/// <summary>
		/// A negative ID resets the stored animation ID to 0; any other ID becomes the current one.
		/// </summary>
		public void OnEndOFAnimation(int id)
		{
			if (id < 0)
			{
				m_AnimationID = 0;
				return;
			}

			m_AnimationID = id;
		}

		/// <summary>
		/// Set as the body slot's reparentAttachmentsCallback in CreateMainSlot. Common attachments
		/// are removed. Without a drop list, each ready attachment moves to its hard point on
		/// target or is removed when none is found. With a drop list, attachments on listed hard
		/// points are removed, and the others move when a hard point is found and then rebind their
		/// nodes.
		/// </summary>
		public void ReparentBody(AttachmentSlot slot, AttachmentBehavior target)
		{
			List<string> rule = slot.currentAttachmentConfig.GetDropNodes();
			foreach (var data in m_Attachments)
			{
				AttachmentSlot att = data.Value;
				if (att.BodyPartID != eBodyParts.BODY && att.isRenderBodyReady)
				{
					if (att.BodyPartID == eBodyParts.COMMON)
					{
						att.MarkRemoved();
					}
					else if (rule == null)
					{
						Transform parentHangPoint;
						if (GetHardPoint(target, att.GetHPName(), out parentHangPoint, true, true))
						{
							att.transform.SetParent(parentHangPoint, false);
						}
						else
						{
							att.MarkRemoved();
						}
					}
					else
					{
						if (rule.Contains(att.GetHPName()))
						{
							att.MarkRemoved();
						}
						else
						{
							Transform parentHangPoint = null;
							if (GetHardPoint(target, att.GetHPName(), out parentHangPoint, true, true))
							{
								att.transform.SetParent(parentHangPoint, false);
							}

							att.RebindAllNodes(this);
						}
					}
				}
			}
		}

		/// <summary>
		/// Stored for slots created later as well as passed to an existing body slot.
		/// </summary>
		public void SetPreloadExtendAnimations(bool flag)
		{
			if (mainSlot != null)
			{
				mainSlot.SetPreloadExtendAnimations(flag);
			}

			m_PreloadExtendAnimations = flag;
		}

		/// <summary>
		/// Unlike GetAttachmentSlot, BODY is looked up in m_Attachments by name here.
		/// </summary>
		public AttachmentSlot GetAttachment(eBodyParts name)
		{
			AttachmentSlot sloat = null;
			string strType = GetPartName(name);
			if (m_Attachments.ContainsKey(strType))
			{
				return m_Attachments[strType];
			}

			return sloat;
		}

		/// <summary>
		/// With reset, the stored speed returns to 1 and the ID to 0 even when the body is not
		/// ready.
		/// </summary>
		public void RunAnimatorWithName(string state, int layer, bool reset)
		{
			if (reset)
			{
				m_AnimationSpeed = 1.0f;
				m_AnimationID = 0;
			}

			if (!isMainSlotVaild)
			{
				return;
			}

			m_MainSlot.RunAnimatorWithName(state, layer, reset);
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					AttachmentSlot slot = data.Value;
					if (slot.isRenderBodyReady && slot.gameObject.activeSelf)
					{
						slot.RunAnimatorWithName(state, layer, reset);
					}
				}
			}
		}

		/// <summary>
		/// Loads the body table, then each part table, with COMMON going to the shared common
		/// table. Redirects are applied last because each one needs its source table loaded.
		/// </summary>
		public static void LoadConfig(EntityBodyPartLoadConfig config)
		{
			LoadBodyConfig(config.bodyConfig);
			for (int i = 0; i < config.loadConfig.Count; ++i)
			{
				EntityBodyPartLoadConfigFile file = config.loadConfig[i];
				if (file.bodyPart == (int) eBodyParts.COMMON)
				{
					LoadCommomAttachConfig(file.bodyFile);
				}
				else
				{
					LoadConfig((eBodyParts) file.bodyPart, file.bodyFile);
				}
			}
			
			for (int i = 0; i < config.redirect.Count; ++i)
			{
				var r = config.redirect[i];
				ActorModelBuilder.RedirectConfig((eBodyParts)r.bodyPart0, (eBodyParts)r.bodyPart1);
			}
		}

		/// <summary>
		/// Clears the part tables and tag maps so SetupBodyParts and LoadConfig can run again; the
		/// body table, common table and name arrays are left in place.
		/// </summary>
		public static void Reset()
		{
			if (s_attachmentConfig != null)
			{
				s_attachmentConfig.Clear();
			}

			s_SlotToTag.Clear();
			TagRenderBody_Parts.Clear();
		}

		/// <summary>
		/// The keyword is stored so that slots created later receive it.
		/// </summary>
		public void SetMaterialKeyword(string keyword, bool flag)
		{
			m_MaterialKeyword = keyword;
			if (m_MainSlot != null)
			{
				m_MainSlot.SetMaterialKeyword(keyword, flag);
				foreach (var slot in m_Attachments)
				{
					slot.Value.SetMaterialKeyword(keyword, flag);
				}
			}
		}

		/// <summary>
		/// The body slot is created once and reused for later body loads, and its callback sends
		/// completion to OnMainAssetLoad.
		/// </summary>
		private void CreateMainSlot()
		{
			if (m_MainSlot == null)
			{
				m_MainSlot = new AttachmentMainSlot(this, OnMainAssetLoad, eBodyParts.BODY, GetPartName(eBodyParts.BODY),
					m_IsRenderEnable, m_RendererLayer, m_RendererLOD, m_PreloadExtendAnimations, clockID, m_MaterialKeyword);
				m_MainSlot.reparentAttachmentsCallback = ReparentBody;
				m_MainSlot.enableLoadingEffect = true;
			}
		}

		/// <summary>
		/// A row without an asset bundle name returns false before any state changes. A null
		/// skinMeshIDs means a plain body; otherwise it lists the combined skin mesh parts.
		/// </summary>
		private bool LoadMainSlot_Impl(charModelInfo config, int[] skinMeshIDs)
		{
			if (string.IsNullOrEmpty(config.GetABName()))
			{
				return false;
			}

			m_MainConfig = config;
			CreateMainSlot();
			m_MainSlot.bodySkinMeshIDArray = skinMeshIDs;
			m_MainSlot.StartLoad(config, false);
			return true;
		}

		public bool LoadMainAsset(charModelInfo config)
		{
			return LoadMainSlot_Impl(config, null);
		}

		public void LoadMainAssetWithCombinedSkinMesh(int bodyID, int[] parts)
		{
			charModelInfo config = s_bodyConfig.Get(bodyID);
			if (config == null)
			{
				Debug.LogError("LoadCombineBody No Config Defined body " + bodyID);
				return;
			}

			LoadMainSlot_Impl(config, parts);
		}

		/// <summary>
		/// Attachment keys come from the enum's ToString, which matches GetPartName because the
		/// name table is built the same way.
		/// </summary>
		public void Change2DSprite(eBodyParts bodyPart, string nodeName, string spriteAb, string assetName)
		{
			if (bodyPart == eBodyParts.BODY)
			{
				mainSlot.Load2DSprite(nodeName, spriteAb, assetName);
			}
			else
			{
				AttachmentSlot slot;
				if (m_Attachments.TryGetValue(bodyPart.ToString(), out slot))
				{
					slot.Load2DSprite(nodeName, spriteAb, assetName);
				}
			}
		}

		/// <summary>
		/// Unlike the other forwarders, attachment animator slots get the flag without a readiness
		/// check.
		/// </summary>
		public void SetAnimatorFlag(int flag)
		{
			if (!isSkeleteonReady)
			{
				return;
			}

			m_MainSlot.SetAnimatorFlag(flag);
			if (m_OwnAnimatorSlot != null)
			{
				foreach (var data in m_OwnAnimatorSlot)
				{
					data.Value.SetAnimatorFlag(flag);
				}
			}

		}

		/// <summary>
		/// Returns true when there are no attachments, and the body slot itself is not checked.
		/// </summary>
		public bool CheckAllAttachmentsIsLoadFinish()
		{
			foreach (AttachmentSlot slot in m_Attachments.Values)
			{
				if (!slot.isRenderBodyReady)
				{
					return false;
				}
			}

			return true;
		}
		/// <summary>
		/// Needs the body to be ready, and the block is not stored for slots created later.
		/// </summary>
		public void SetRendererPropertyBlock(MaterialPropertyBlock mpb)
		{
			if (m_MainSlot != null && isMainSlotReady)
			{
				m_MainSlot.SetRendererPropertyBlock(mpb);
				foreach (var att in m_Attachments)
				{
					att.Value.SetRendererPropertyBlock(mpb);
				}
			}
		}
	}
}
