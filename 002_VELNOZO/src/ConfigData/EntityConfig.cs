/*
 * MonoBehaviour that builds the entity configuration on Awake. It parses the body-part load config
 * and passes it to ActorModelBuilder after the body parts are set up. It parses the common and
 * combine-body configs and unloads those text assets once read. It also fills the animation-name
 * key data. The parsed combine-body config is then available from GetEntityCombineBodyConfig.
 */
namespace ConfigData
{
	using UnityEngine;

	using Newtonsoft.Json;


	public class EntityConfig : MonoBehaviour
	{
		[SerializeField]
		protected TextAsset m_LoadConfigTextAsset;
		[SerializeField]
		protected TextAsset m_EntityCommonTextAsset;

	[SerializeField] protected TextAsset m_DragonboneAnimationTextAsset;
		
		protected EntityCommonConfig m_EntityCommonConfig;

        protected FootEffectConfig m_footEffectConfig;

        [SerializeField]
        protected TextAsset EntityCombineBodyJsonConfigAsset;
		protected EntityCombineBodyConfig EntityCombineBodyJsonConfig;


		/// <summary>
		/// Returns null while no foot effect config is held, instead of throwing.
		/// </summary>
		public  FootEffectInfo GetFootConfig(int ID)
		{
			if(m_footEffectConfig != null)
			{
				return m_footEffectConfig.GetConfig(ID);
			}
			return null;
		}

		void Awake()
		{
			Initialize();
		}

		/// <summary>
		/// The common and combine-body assets are unloaded and their fields cleared after parsing.
		/// Calling Initialize a second time would therefore throw when it reads .text from the
		/// cleared fields.
		/// </summary>
		void Initialize()
		{
			EntityBodyPartLoadConfig loadConfig = JsonConvert.DeserializeObject<EntityBodyPartLoadConfig>(m_LoadConfigTextAsset.text);

			ActorSystem.ActorModelBuilder.SetupBodyParts();
			ActorSystem.ActorModelBuilder.LoadConfig(loadConfig);

			m_EntityCommonConfig = JsonConvert.DeserializeObject<EntityCommonConfig>(m_EntityCommonTextAsset.text);
			
			Resources.UnloadAsset(m_EntityCommonTextAsset);
			m_EntityCommonTextAsset = null;

			ActorAnimator.AnimationNameKey.m_Data = dbanimationstate.CreateRawDataIntDictionary();

			EntityCombineBodyJsonConfig = JsonConvert.DeserializeObject<EntityCombineBodyConfig>(EntityCombineBodyJsonConfigAsset.text);
			Resources.UnloadAsset(EntityCombineBodyJsonConfigAsset);
			EntityCombineBodyJsonConfigAsset = null;
		}


		/// <summary>
		/// Returns null until Awake has run Initialize.
		/// </summary>
		public EntityCombineBodyConfig GetEntityCombineBodyConfig()
		{
			return EntityCombineBodyJsonConfig;
		}
	}
}
