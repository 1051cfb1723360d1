/*
 * Adapts a charactermodelconfig record to IAttachment. It passes through the bundle, skin,
 * material, shader, animator and effect fields, the position, rotation and scale lists,
 * components, drop nodes, bounds, GUI and scene placeholders, flash args, face ID and billboard
 * position. Hide-other and HP name come back null. It also exposes the run-animation parameters.
 * IsMaterialListAsset caches a file-name prefix check on the material.
 */
namespace ConfigData
{
	using System.IO;
	using System.Collections.Generic;

	using UnityEngine;

	public class charModelInfo : charactermodelconfig, IAttachment
	{
		/// <summary>
		/// -1 means not yet checked, 0 means no, and 1 means yes.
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
			return null;
		}

		public string GetHPName()
		{
			return null;
		}

		public string GetMatName()
		{
			return Material;
		}

		public List<float> GetPosition()
		{
			return Position;
		}

		public List<float> GetRotation()
		{
			return Rotation;
		}

		public List<float> GetScale()
		{
			return Scale;
		}

		public List<int> GetComponents()
		{
			return Components;
		}

		public List<strIntData> GetEffects()
		{
			return Effects;
		}

		public string GetShaderName()
		{
			return ShaderConfigName;
		}

		public List<string> GetDropNodes()
		{
			return DropNodesOnLoad;
		}

		public List<float> GetBounds()
		{
			return Bounds;
		}

        public List<int> GetGUIPlaceHolder()
		{
			return guiPlaceHolder;
		}

        public List<int> GetScenePlaceHolder()
        {
            return scenePlaceHolder;
        }

        public List<float> GetFlashArgs()
        {
            return flashArgs;
        }

		public List<float> GetRunAnimationPara()
		{
			return RunAnimationPara;
		}

		public string GetAnimName()
		{
			return AnimatorCtrl;
		}

		public int GetFaceID()
		{
			return faceID;
		}

		public List<float> GetBillboardPosition()
		{
			return BillBoardPosition;
		}

		/// <summary>
		/// Evaluated once per instance. Example: "body/mtlls_a.mat" gives "mtlls_a", so the method
		/// returns true. Changing Material afterwards does not update the cached answer.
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
