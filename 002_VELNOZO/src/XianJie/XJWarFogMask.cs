/*
 * Keeps a fog-of-war mask texture and publishes it, with its world rect, as global shader values.
 * Each block in a BlockColumn by BlockRow grid owns a square of UnitMaskPixelNum pixels. In the
 * mask, alpha 1 means fogged, alpha 0 means open, and red marks a selected block. SetFogState
 * changes blocks at once or starts a fade that Update advances each frame, ending with a stored
 * callback. SelectBlocks sets the red channel. Init runs on Start or on the first public call,
 * whichever comes first.
 */
using System.Collections.Generic;
using UnityEngine;

namespace XianJie
{
	[ExecuteAlways]
	public class XJWarFogMask : MonoBehaviour
	{
		public int UnitMaskPixelNum = 4;
		[HideInInspector]
		public float BlockSize = 100;
		public int BlockRow = 14;
		public int BlockColumn = 14;
		public float GridSize = 2.5f;
		public int BlockGridNum
		{
			// With the defaults, 100 / 2.5 gives 40 grids per block. Setting this changes
			// BlockSize.
			get { return Mathf.FloorToInt(BlockSize / GridSize); }
			set { BlockSize = value * GridSize; }
		}
		public int GridRow
		{
			// With the defaults this is 40 × 14 = 560 grid rows.
			get { return Mathf.CeilToInt(BlockSize / GridSize * BlockRow); }
		}
		public int GridColumn
		{
			get { return Mathf.CeilToInt(BlockSize / GridSize * BlockColumn); }
		}

		public bool ShowSingleGrid = false;
		public bool ShowBlockGrid = false;

		public Texture2D FogMask;

		List<int> m_FadeBlocks = new List<int>();
		private bool m_Fade = false;
		private float m_FadeTimer = 0;
		private float m_FadeDuration = 0;
		private System.Action m_FadeFinish;
		
		/// <summary>
		/// Holds one block's state and its UnitMaskPixelNum squared pixel colors, which are written
		/// straight into the mask.
		/// </summary>
		public class BlockStateInfo
		{
			private Color[] m_StateColors;
			private Color m_SrcColor = Color.clear;
			private Color m_DstColor = Color.clear;
			public FogBlockState State;
			private bool m_Select;
			public bool Fade;

			public void Init(int size)
			{
				m_StateColors = new Color[size * size];
			}

			/// <summary>
			/// A block that is not fading is painted at its target alpha. A fading block starts
			/// from the opposite alpha: Open runs from 1 to 0 and Close runs from 0 to 1. Every
			/// pixel is reset to the start color, and red keeps the selection flag.
			/// </summary>
			public void FlushColors()
			{
				m_SrcColor = Color.clear;
				if (Fade)
				{
					m_SrcColor.a = (State == FogBlockState.Open ? 1 : 0);
					m_DstColor = m_SrcColor;
					m_DstColor.a = 1f - m_SrcColor.a;
				}
				else
				{
					m_SrcColor.a = (State == FogBlockState.Open ? 0 : 1);
					m_DstColor = m_SrcColor;
				}

				m_SrcColor.r = m_Select ? 1 : 0;
				m_DstColor.r = m_SrcColor.r;
	
				for (int i = 0; i < m_StateColors.Length; i++)
				{
					m_StateColors[i] = m_SrcColor;
				}	
			}

			/// <summary>
			/// lerp goes from 0 to 1. A block that is not fading keeps its colors.
			/// </summary>
			public void Update(float lerp)
			{
				if (Fade)
				{
					Color color = Color.Lerp(m_SrcColor, m_DstColor, lerp);
					for (int i = 0; i < m_StateColors.Length; i++)
					{
						m_StateColors[i] = color;
					}				
				}
			}

			/// <summary>
			/// Only red is changed, in the start color, the end color and the pixels, so a fade in
			/// progress keeps its alpha.
			/// </summary>
			public void SetSelect(bool select)
			{
				m_Select = select;
				if (m_Select)
				{
					m_SrcColor.r = 1;
					m_DstColor.r = 1;
					for (int i = 0; i < m_StateColors.Length; i++)
					{
						m_StateColors[i].r = 1;
					}
				}
				else
				{
					m_SrcColor.r = 0;
					m_DstColor.r = 0;
					for (int i = 0; i < m_StateColors.Length; i++)
					{
						m_StateColors[i].r = 0;
					}
				}
			}

			public Color[] GetColors()
			{
				return m_StateColors;
			}
		}
		
		public BlockStateInfo[] stateFlags;

		protected Vector4 worldRect;

		private void Start()
		{
			Init();
		}

		private void Update()
		{
			if (m_Fade)
			{
				if (FogMask != null)
				{
					m_FadeTimer += Time.deltaTime;
					
					if (m_FadeTimer > m_FadeDuration)
					{
						m_FadeTimer = m_FadeDuration;
						m_Fade = false;
						var func = m_FadeFinish;
						m_FadeFinish = null;
						func?.Invoke();
					}

					// For example, with a 2 second duration and 0.5 seconds elapsed, lerp is 0.25.
					float lerp = m_FadeTimer/m_FadeDuration;
					
					foreach (var index in m_FadeBlocks)
					{
						var state = stateFlags[index];
						state.Update(lerp);

						// Block indexes are row-major (x + y × BlockColumn), so with 14 columns
						// index 30 is x 2, y 2.
						int x = index % BlockColumn;
						int y = index / BlockColumn;

						Color[] colors = state.GetColors();
						FogMask.SetPixels(x * UnitMaskPixelNum, y * UnitMaskPixelNum, UnitMaskPixelNum, UnitMaskPixelNum, colors);
					}

					// The list is cleared only after the last frame has been painted at lerp 1.
					if (!m_Fade)
					{
						m_FadeBlocks.Clear();
					}
					
					FogMask.Apply();
				}
				else
				{
					m_Fade = false;
				}
			}
		}

		private void OnDestroy()
		{
			if (FogMask != null)
			{
				// DestroyImmediate is used because, under ExecuteAlways, this also runs in edit
				// mode.
				GameObject.DestroyImmediate(FogMask);
				FogMask = null;
			}
		}

		private void CreateMask()
		{
			if (FogMask != null)
			{
				GameObject.DestroyImmediate(FogMask);
				FogMask = null;
			}
			
			// Until a block is flushed, its pixels are all-zero colors.
			stateFlags = new BlockStateInfo[BlockColumn * BlockRow];
			for (int i = 0; i < BlockColumn * BlockRow; i++)
			{
				stateFlags[i] = new BlockStateInfo();
				stateFlags[i].Init(UnitMaskPixelNum);
			}
			
			// The width is BlockColumn × UnitMaskPixelNum pixels and the height is BlockRow ×
			// UnitMaskPixelNum, which is 56 × 56 with the defaults.
			FogMask = new Texture2D(BlockColumn * UnitMaskPixelNum, BlockRow * UnitMaskPixelNum);
			FogMask.wrapMode = TextureWrapMode.Clamp;
			FogMask.filterMode = FilterMode.Trilinear;
			FlushMaskTex();
		}

		private void FlushMaskTex()
		{
			if (FogMask != null)
			{
				for (int i = 0; i < stateFlags.Length; i++)
				{
					int x = i % BlockColumn;
					int y = i / BlockColumn;
					
					Color[] colors = stateFlags[i].GetColors();
					FogMask.SetPixels(x * UnitMaskPixelNum, y * UnitMaskPixelNum, UnitMaskPixelNum, UnitMaskPixelNum, colors);
				}			
	
				FogMask.Apply();
			}	
		}

		private bool m_Init = false;
		
		public void Init(bool force = false)
		{
			// force rebuilds the mask and drops every block state.
			if (m_Init && !force)
				return;
			m_Init = true;
			
			CreateMask();
			// The rect is centred on the origin: x and y give the minimum corner, z and w the
			// size. With the defaults it is -700, -700, 1400, 1400.
			worldRect.x = (-BlockColumn * 0.5f) * BlockSize;
			worldRect.y = (-BlockRow * 0.5f) * BlockSize;
			worldRect.z = BlockSize * BlockColumn;
			worldRect.w = BlockSize * BlockRow;
			Shader.SetGlobalTexture("_WarFogMaskTex", FogMask);
			Shader.SetGlobalVector("_WarFogRect", worldRect);
		}

		/// <summary>
		/// Snaps a world position to its grid cell and returns that cell's minimum corner. With the
		/// defaults, pos.x 3 gives floor(703 / 2.5) = 281, and worldX = 281 × 2.5 - 700 = 2.5.
		/// </summary>
		public void ComputerLogicXZ(ref Vector3 pos, out int x, out int z, out float worldX, out float worldZ)
		{
			x = ComputerLogicX(pos.x);
			z = ComputerLogicZ(pos.z);
			
			worldX = x*GridSize + worldRect.x;
			worldZ = z*GridSize + worldRect.y;
		}

		public int ComputerLogicX(float x)
		{
			return Mathf.FloorToInt((x - worldRect.x) / GridSize);
		}
		
		public int ComputerLogicZ(float z)
		{
			return Mathf.FloorToInt((z - worldRect.y) / GridSize);
		}

		public float GetRealPosX(int x)
		{
			return GridSize * x + worldRect.x;
		}

		public float GetRealPosZ(int z)
		{
			return GridSize * z + worldRect.y;
		}

		/// <summary>
		/// x is the column and y the row. Out-of-range blocks are ignored. When texApply is false
		/// the caller must call Apply itself, which lets many writes share one upload.
		/// </summary>
		public void SetState(int x, int y, FogBlockState state, float time = 0, bool texApply = true)
		{
			if (x < 0 || x >= BlockColumn)
			{
				return;
			}

			if (y < 0 || y >= BlockRow)
			{
				return;
			}
			
			if(FogMask != null)
			{
				var blockState = stateFlags[x + y * BlockColumn];
				blockState.State = state;
				blockState.Fade = time > 0;
				blockState.FlushColors();
				
				FogMask.SetPixels(x * UnitMaskPixelNum, y * UnitMaskPixelNum, UnitMaskPixelNum, UnitMaskPixelNum, blockState.GetColors());
				if (texApply)
				{
					FogMask.Apply();
				}
			}
		}

		public void SetGroupState(float x, float y, int size, FogBlockState state)
		{
			// Block indexes come from ceil(world / blockSize) plus half the grid count minus 1.
			// For example, with blockSize 100 and 14 rows, x 150 gives 2 + 7 - 1 = 8. A size ×
			// size square is then set starting there, and cells past the edge are skipped by
			// SetState.
			float blockSize = worldRect.z / BlockRow;
			int row = Mathf.CeilToInt(x / blockSize) + BlockRow / 2 - 1;
			int col = Mathf.CeilToInt(y / blockSize) + BlockColumn / 2 - 1;

			if (row < 0 || row >= BlockRow)
			{
				return;
			}
			
			if (col < 0 || col >= BlockColumn)
			{
				return;
			}

			for (int r = row; r < (row + size); r++)
			{
				for (int c = col; c < (col + size); c++)
				{
					SetState(r, c, state, 0, false);
				}
			}
			
			FogMask?.Apply();
		}

		/// <summary>
		/// A null list replaces every block with a fresh state flushed from FogBlockState's default
		/// value. Otherwise only the listed blocks are set to Close, and bad indexes are logged.
		/// The whole texture is then rewritten.
		/// </summary>
		public void InitFogLockList(int[] lockList = null)
		{
			Init();
			
			if (lockList == null)
			{
				for (int i = 0; i < stateFlags.Length; i++)
				{
					var blockState = new BlockStateInfo();
					blockState.Init(UnitMaskPixelNum);
					stateFlags[i] = blockState;

					blockState.FlushColors();
				}
			}
			else
			{
				for (int i = 0; i < lockList.Length; i++)
				{
					int index = lockList[i];
					if (index >= 0 && index < stateFlags.Length)
					{
						var blockState = stateFlags[index];
						blockState.Init(UnitMaskPixelNum);
						blockState.State = FogBlockState.Close;
						blockState.FlushColors();
					}
					else
					{
						Debug.LogError($"战争迷雾索引越界：{index}");
					}
				}			
			}

			FlushMaskTex();
		}

		public void SetFogState(int[] indexs, FogBlockState state = FogBlockState.Open, float time = 0, System.Action onFinish = null)
		{
			// As InitFogLockList: a call before Start (the frame the fog is made) builds the mask first.
			Init();
			m_FadeTimer = 0;
			m_FadeDuration = time;
			m_Fade = false;
			
			// Blocks from a fade still running are snapped to their final state, because Fade
			// false makes FlushColors paint the target alpha.
			if (m_FadeBlocks.Count > 0)
			{
				for (int i = 0; i < m_FadeBlocks.Count; i++)
				{
					int index = m_FadeBlocks[i];
					if (index >= 0 && index < stateFlags.Length)
					{
						int x = index % BlockColumn;
						int y = index / BlockColumn;
						var blockState = stateFlags[index];
						blockState.Fade = false;
						blockState.FlushColors();
						
						FogMask?.SetPixels(x * UnitMaskPixelNum, y * UnitMaskPixelNum, UnitMaskPixelNum, UnitMaskPixelNum, blockState.GetColors());
					}
				}
			}
			
			m_FadeBlocks.Clear();

			for (int i = 0; i < indexs.Length; i++)
			{
				int index = indexs[i];
				if (index >= 0 && index < stateFlags.Length)
				{
					int x = index % BlockColumn;
					int y = index / BlockColumn;
					
					SetState(x, y, state, time, false);

					m_FadeBlocks.Add(index);
				}
			}
			
			FogMask?.Apply();

			// The previous fade was cut short, so its callback is called now.
			if (m_FadeFinish != null)
			{
				var func = m_FadeFinish;
				m_FadeFinish = null;
				func.Invoke();
			}
			
			// With no time the callback runs at once; otherwise Update runs the fade and calls the
			// callback when the fade ends.
			if (time <= 0)
			{
				onFinish?.Invoke();
			}
			else
			{
				m_FadeFinish = onFinish;
				m_Fade = true;
			}
		}

		List<int> m_SelectBlocks = new List<int>();

		public void SelectBlocks(int[] indexs, float speed, Color selectColor)
		{
			Init();
			// The selection color and the loop speed are global shader values, not set per block.
			Shader.SetGlobalColor(CustomShaders.ShaderHelper.propID_WarFogSelectColor, selectColor);
			Shader.SetGlobalFloat(CustomShaders.ShaderHelper.propID_WarFogSelectLoopSpeed, speed);

			// Without a texture only the block states are updated, so the selection is kept for
			// later repaints.
			if (FogMask == null)
			{
				foreach (var index in m_SelectBlocks)
				{
					var state = stateFlags[index];
					state.SetSelect(false);
				}
			
				m_SelectBlocks.Clear();

				foreach (var index in indexs)
				{
					if (index >= 0 && index < stateFlags.Length)
					{
						var state = stateFlags[index];
						state.SetSelect(true);
					
						m_SelectBlocks.Add(index);
					}
				}			
				
				return;
			}
			
			bool hasflush = false;
			foreach (var index in m_SelectBlocks)
			{
				var state = stateFlags[index];
				state.SetSelect(false);

				int x = index % BlockColumn;
				int y = index / BlockColumn;

				FogMask?.SetPixels(x * UnitMaskPixelNum, y * UnitMaskPixelNum, UnitMaskPixelNum, UnitMaskPixelNum, state.GetColors());
				hasflush = true;
			}
			
			m_SelectBlocks.Clear();

			foreach (var index in indexs)
			{
				if (index >= 0 && index < stateFlags.Length)
				{
					var state = stateFlags[index];
					state.SetSelect(true);

					int x = index % BlockColumn;
					int y = index / BlockColumn;
					FogMask?.SetPixels(x * UnitMaskPixelNum, y * UnitMaskPixelNum, UnitMaskPixelNum, UnitMaskPixelNum, state.GetColors());
					
					m_SelectBlocks.Add(index);
					hasflush = true;
				}
			}			

			// Apply runs only when some pixels were written.
			if (hasflush)
			{
				FogMask.Apply();
			}
		}
	}
}
