/*
 * Adapts an attachmentConfig record to IAttachment. It passes through the asset bundle, skin,
 * hide-other, HP name, material, shader, animator and effect fields. Transform, bounds, component,
 * drop-node, placeholder, flash and billboard data all come back null, and the face ID is 0.
 * IsMaterialListAsset caches a file-name prefix check on the material.
 */
namespace ConfigData
{
	using System.IO;
	using System.Collections.Generic;

	public class attachmentInfo : attachmentConfig, IAttachment
	{
		/// <summary>
		/// Three states: -1 means not yet checked, 0 means no, and 1 means yes.
		/// </summary>
		private sbyte m_IsMaterialListAsset = -1;

		public string GetABName()
		{
			return AssetbundleName;
		}

		public int GetID()
		{
			return id;
		}

		public string GetSkinName()
		{
			return SkinAB;
		}

		public string GetHideOther()
		{
			return HideOther;
		}

		public string GetHPName()
		{
			return HPName;
		}

		public string GetMatName()
		{
			return Material;
		}

		public List<float> GetPosition()
		{
			return null;
		}

		public List<float> GetRotation()
		{
			return null;
		}

		public List<float> GetScale()
		{
			return null;
		}

		public List<strIntData> GetEffects()
		{
			return Effects;
		}

		public string GetShaderName()
		{
			return ShaderConfigName;
		}

		public List<int> GetComponents()
		{
			return null;
		}

		public List<string> GetDropNodes()
		{
			return null;
		}

		public List<float> GetBounds()
		{
			return null;
		}

        public List<int> GetGUIPlaceHolder()
		{
			return null;
		}

        public List<int> GetScenePlaceHolder()
		{
			return null;
		}

        public List<float> GetFlashArgs()
		{
			return null;
		}

		public string GetAnimName()
		{
			return AnimatorCtrl;
		}

		public int GetFaceID()
		{
			return 0;
		}

		public List<float> GetBillboardPosition()
		{
			return null;
		}

		/// <summary>
		/// Computed once per instance, so a later change to Material is ignored. Example:
		/// "mats/mtlls_hero.mat" becomes "mtlls_hero", which starts with "mtlls_", so the cache is
		/// set to 1 and the method returns true. The prefix match is case-sensitive.
		/// </summary>
		public bool IsMaterialListAsset()
		{
			if (m_IsMaterialListAsset == -1)
			{
				var fileName = Path.GetFileNameWithoutExtension(Material);
				m_IsMaterialListAsset = (sbyte)(fileName.StartsWith("mtlls_") ? 1 : 0);
			}

			return m_IsMaterialListAsset == 1;
		}
	}
}
