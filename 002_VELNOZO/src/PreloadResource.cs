/*
 * On Awake, registers itself as the static Instance, turns on the _ALPHA_GRID shader keyword
 * globally and publishes its texture to every shader as _AlphaGridTex.
 */
using UnityEngine;
public class PreloadResource : MonoBehaviour
{
	public static PreloadResource Instance;

	[SerializeField]
	public Texture2D Texture2D_AlphaGridTex;

	/// <summary>
	/// 实体的阴影资源
	/// </summary>
	public GameObject entityShadow;

	/// <summary>
	/// 状态显示的资源对象。0 对应生命显示，1 对应状态显示
	/// </summary>
	public Transform[] statusWidget;

	private void Awake()
	{
		Instance = this;

		Shader.EnableKeyword("_ALPHA_GRID");
		Shader.SetGlobalTexture("_AlphaGridTex", Texture2D_AlphaGridTex);
	}
}
