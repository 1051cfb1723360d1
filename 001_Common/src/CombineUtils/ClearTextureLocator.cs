/*
 * Collects per-format "clear" data from the textures handed in through ClearTextureConfig and
 * serves it back later. It keeps three stores: raw byte patterns keyed by TextureFormat, textures
 * keyed by format, and textures keyed by RenderTextureFormat. SetRawTextureDataClearBits(config)
 * fills these stores and may make the texture non-readable or unload it.
 * ClearRawTextureDataClearBits later tiles a stored pattern over a caller's buffer, but only for
 * property IDs first registered through the SetRawTextureDataClearBitsProperty methods.
 * ByteArrayPool is a separate recycler of byte arrays, and all state lives in statics or on the
 * lazily created shared instance.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace CombineUtils
{
	/// <summary>
	/// Recycles byte arrays by exact length: Alloc(64) only reuses an array that was freed with
	/// Length 64. A reused array comes back with whatever contents it held when it was freed.
	/// </summary>
	public static class ByteArrayPool
	{
		static Dictionary<int, Stack<byte[]>> s_ByteArrayPool = new Dictionary<int, Stack<byte[]>>();

		public static byte[] Alloc(int i)
		{
			Stack<byte[]> byteArrayRecord;
			if (s_ByteArrayPool.TryGetValue(i, out byteArrayRecord))
			{
				if (byteArrayRecord.Count == 0)
					return new byte[i];
				else
					return byteArrayRecord.Pop();
			}
			else
				return new byte[i];
		}

		/// <summary>
		/// Creates the stack for a length the first time an array of that length is freed; a null
		/// array throws when its Length is read.
		/// </summary>
		public static void Free(byte[] byteArray)
		{
			var i = byteArray.Length;

			Stack<byte[]> byteArrayRecord;
			if (!s_ByteArrayPool.TryGetValue(i, out byteArrayRecord))
			{
				byteArrayRecord = new Stack<byte[]>();
				s_ByteArrayPool.Add(i, byteArrayRecord);
			}
			byteArrayRecord.Push(byteArray);
		}

		/// <summary>
		/// Drops every pooled array, so later Alloc calls allocate new ones until arrays are freed
		/// again.
		/// </summary>
		public static void Clear()
		{
			s_ByteArrayPool.Clear();
		}
	}

	public class ClearTextureLocator
	{
		private static ClearTextureLocator s_Instance;

		public static ClearTextureLocator Instance
		{
			get
			{
				if (s_Instance == null)
				{
					s_Instance = new ClearTextureLocator();
				}
				return s_Instance;
			}
		}

		public void SetRawTextureDataClearBitsPropertyName(string propertyName)
		{
			m_RawTextureDataClearBitsIndex.Add(Shader.PropertyToID(propertyName));
		}

		public void SetRawTextureDataClearBitsPropertyID(int propertyNameID)
		{
			m_RawTextureDataClearBitsIndex.Add(propertyNameID);
		}

		public void SetRawTextureDataClearBits(ClearTextureConfig config)
		{
			var texture = config.texture;
			var textureFormat = texture.format;
			// The raw bytes are read before Apply can make the texture non-readable, because
			// GetRawTextureData needs a readable texture.
			var textureRawDataByte = texture.GetRawTextureData();
			if (config.canUsedToClearRawData)
			{
				SetRawTextureDataClearBits(textureFormat, textureRawDataByte);
			}
			bool needUnload = false;
			if (SkinnedMeshTextureCombiner.kLowLevelTextureCombine)
			{
				if (config.canUsedToClearTexture)
				{
					// "Unity cannot load texture data : the texture is marked as No Readable.Apply function need to use isReadable = false"
					m_ClearTexture.Add(new ClearTextureInfo() { texture = config.texture, textureFormat = config.texture.format, textureSize = config.texture.width });
				}
				if (AtlasConfig.kUsingCopyTexture)
				{
					// Because (currently) the External Texture cannot be generated as rnd target , it is set to unload (unless kept as a clear texture) to avoid memory warehouse accumulation.
					needUnload = !config.canUsedToClearTexture;
				}
				else if (config.canUsedToClearRenderTexture)
				{
					// Dictionary.Add throws if an earlier config already registered this render
					// texture format.
					m_ClearTextureForRenderTexture.Add(config.renderTextureFormat, config.texture);
				}
			}
			else
			{
				needUnload = true;
			}

			// Apply(false, true) uploads without rebuilding mipmaps and drops the CPU-side copy,
			// which is why the raw-data read above has to come first.
			if (config.applyNotReadable)
			{
				texture.Apply(false, true);
			}

			// A texture kept in m_ClearTexture is never unloaded here. Clearing config.texture
			// leaves the caller with no reference to the unloaded asset.
			if (needUnload)
			{
				Resources.UnloadAsset(texture);
				config.texture = null;
			}
		}

		protected Dictionary<TextureFormat, byte[]> m_RawTextureDataClearBits = new Dictionary<TextureFormat, byte[]>();

		protected Dictionary<RenderTextureFormat, Texture> m_ClearTextureForRenderTexture = new Dictionary<RenderTextureFormat, Texture>();

		public class ClearTextureInfo
		{
			public TextureFormat textureFormat;
			public Texture texture;
			public int textureSize;
		}

		protected List<ClearTextureInfo> m_ClearTexture = new List<ClearTextureInfo>();

		protected HashSet<int> m_RawTextureDataClearBitsIndex = new HashSet<int>();

		/// <summary>
		/// The first non-empty pattern stored for a format wins; later patterns for the same format
		/// and empty arrays are ignored.
		/// </summary>
		public void SetRawTextureDataClearBits(TextureFormat format, byte[] bytes)
		{
			if (bytes.Length == 0)
				return;
			if (m_RawTextureDataClearBits.ContainsKey(format))
			{
				return;
			}
			m_RawTextureDataClearBits.Add(format, bytes);
		}

		/// <summary>
		/// Overwrites data in place with repeated copies of the format's pattern. This happens only
		/// when the ID was registered, a pattern exists and data holds a whole number of patterns.
		/// Example: a 16-byte pattern over 64 bytes is copied 4 times, at offsets 0, 16, 32 and 48;
		/// over 40 bytes, 40 % 16 = 8, so data is left unchanged.
		/// </summary>
		public void ClearRawTextureDataClearBits(byte[] data, TextureFormat format, int textureNameHashID)
		{
			if (!m_RawTextureDataClearBitsIndex.Contains(textureNameHashID))
				return;

			byte[] bytes = null;
			if (!m_RawTextureDataClearBits.TryGetValue(format, out bytes))
			{
				return;
			}

			if (data.Length < bytes.Length)
				return;

			if ((data.Length % bytes.Length) != 0)
				return;

			int count = data.Length / bytes.Length;
			for (int i = 0; i < count; i++)
				System.Buffer.BlockCopy(bytes, 0, data, i * bytes.Length, bytes.Length);
		}

		public bool TryGetClearTexture(RenderTextureFormat format, out Texture texture)
		{
			return m_ClearTextureForRenderTexture.TryGetValue(format, out texture);
		}

		/// <summary>
		/// Returns the first registered texture whose format matches, in registration order.
		/// </summary>
		public bool TryGetClearTexture(TextureFormat format, int size, out Texture texture)
		{
			foreach (var item in m_ClearTexture)
			{
				if (item.textureFormat == format)
				{
					texture = item.texture;
					return true;
				}
			}
			texture = null;
			return false;
		}

		public void PrintClearTextureInfo()
		{
			var sb = new StringBuilder();

			foreach (var item in m_ClearTexture)
			{
				sb.Append("textureFormat:" + item.textureFormat.ToString());
				sb.AppendLine("textureSize: " + item.textureSize.ToString());
			}
		}
	}
}
