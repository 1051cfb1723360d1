/*
 * Keeps a UI element placed over a world entity. InitHUD stores the HUD root, the offsets and the
 * element's own RectTransform. BindEntity activates the object and attaches an entity. Each Update
 * then asks AirMapManager to turn the entity's world position plus super into an anchored position
 * under the root, and adds offset. RecycleSelf detaches the entity, removes this GUID from
 * AirHUDManager and clears every stored reference, so InitHUD must run again before any later
 * position or scale call.
 */
using Common;
using CustomShaders;
using UnityEngine;

namespace obdeRex
{
	public class AirHUD : MonoBehaviour
	{
		public int GUID { get; set; } = 0;

		//HUD的一些基础属性
		protected RectTransform m_HUDRoot;//挂在这个HUD上，这个也是AirUIManager里的HUD根节点
		protected RectTransform m_ThisRectTransform;//自身的UI位置组件
		protected BaseEntity m_BaseEntity;//依附于的实体

		protected bool m_BindBaseEntity;//是否依附于实体

		protected Vector2 offset; //偏移固定值
		protected float pivot; //偏移与实体的尺寸比例
		protected Vector3 super;//定位UI

		protected virtual void Awake()
		{

		}

		protected virtual void Start()
		{

		}

		protected virtual void Update()
		{
			if (this.m_BindBaseEntity)
			{
				// Any exception while reading the entity's transform or converting the position
				// turns binding off until BindEntity is called again. A failing entity therefore
				// throws at most once instead of on every frame.
				try
				{
					this.SetPosition(this.m_BaseEntity.ThisTransform.position);
				}
				catch (System.Exception)
				{
					this.m_BindBaseEntity = false;
				}
			}
		}

		protected virtual void OnDestroy()
		{

		}

		//初始化血条
		public void InitHUD(int guid, float pivot_, Vector2 offset_, Vector3 super_, RectTransform root)
		{
			this.GUID = guid;

			this.pivot = pivot_;
			this.offset = offset_;
			this.super = super_;

			this.m_HUDRoot = root;
			this.m_ThisRectTransform = this.gameObject.GetComponent<RectTransform>();
		}

		//获取位置
		public Vector3 GetPosition()
		{
			return this.m_ThisRectTransform.anchoredPosition;
		}

		//设置位置（使用世界坐标）
		public void SetPosition(Vector3 worldPos)
		{
			//boss血条要设置位置可以参考这个方法来设置位置
			this.m_ThisRectTransform.anchoredPosition = SharedSingletonBehaviour<AirMapManager>.Instance.GetAnchoredPosition(this.m_HUDRoot, worldPos + this.super) + this.offset;
		}

		//与实体绑定（实体有hud时使用）
		public void BindEntity(BaseEntity ent)
		{
			this.gameObject.SetActive(true);

			this.m_BindBaseEntity = ent != null;
			this.m_BaseEntity = ent;
		}

		//获取绑定的实体
		public BaseEntity GetBindEntity()
		{
			return this.m_BaseEntity;
		}

		//设置缩放
		public void SetScale(float scale)
		{
			this.m_ThisRectTransform.localScale = Vector3.one * scale;
		}

		//移除
		public void RecycleSelf()
		{
			this.m_BindBaseEntity = false;
			this.m_BaseEntity = null;

			// Unregistering happens before GUID is zeroed, because the manager is told which item
			// to drop by this GUID.
			SharedSingletonBehaviour<AirHUDManager>.Instance?.RemoveHUDItem(this.GUID);
			this.GUID = 0;

			this.pivot = 0;
			this.offset = Vector2.zero;
			this.super = Vector3.zero;
			this.m_HUDRoot = null;
			this.m_ThisRectTransform = null;
		}
	}
}
