/*
 * Switches the body renderers of the Actor on this GameObject to the reappear shader and fills in
 * its properties. OnStart acts only when Duration is positive, and lets FilterAttachment call
 * ReappearBegin for the body. ReappearBegin looks up the shader and passes OnSetRendererProperty
 * to the slot, which records each material it edits in materials. OnUpdate succeeds when that list
 * exists and fails otherwise.
 */
using CustomShaders;
using ActorSystem;
using UnityEngine;
using System.Collections.Generic;
using BehaviorDesigner;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class ReappearShader : Action
    {
        [Runtime.ObjectDrawers.FloatSlider(0f, 0.5f)]
        public float EdgeWidth = 0.2f;
        public Color EdgeColor = Color.white;
        public float Duration;
        public bool RestoreWhenFinish;
        public bool AwakeInvoke;

        float _duration;


        Shader reappearShader;
        List<Material> materials;

        /// <summary>
        /// These property IDs are static and shared by every instance; has_nameid makes
        /// InitialShaderProperty resolve them only on the first call.
        /// </summary>
        static int nameid_noisetex;
        static int nameid_edgecolor;
        static int nameid_edgewidth;
        static int nameid_starttime;
        static int nameid_dissolvespeed;
        static bool has_nameid;

        private static void InitialShaderProperty()
        {
            if (has_nameid)
                return;
            has_nameid = true;
            nameid_noisetex = Shader.PropertyToID("_NoiseTex");
            nameid_edgecolor = Shader.PropertyToID("_EdgeColor");
            nameid_edgewidth = Shader.PropertyToID("_EdgeWidth");
            nameid_starttime = Shader.PropertyToID("_StartTime");
            nameid_dissolvespeed = Shader.PropertyToID("_DissolveSpeed");
        }

        private void OnSetRendererProperty(Renderer rnd)
        {
            // Renderer.material gives this renderer its own material instance, so the shader swap
            // does not change the shared asset.
            Material material = rnd.material;
            material.shader = reappearShader;
            material.SetTexture(nameid_noisetex, ShaderHelper.Texture2D_Reapper_Noise);
            material.SetColor(nameid_edgecolor, EdgeColor);
            material.SetFloat(nameid_edgewidth, EdgeWidth);
            material.SetFloat(nameid_starttime, Time.timeSinceLevelLoad);
            material.SetFloat(nameid_dissolvespeed, Duration);
            materials.Add(material);
        }

        private void ReappearBegin(AttachmentSlot slot)
        {
            reappearShader = CustomShaders.ShaderManager.Find("Custom/Character/CH_Reappear");
            if (reappearShader != null)
            {
                materials = new List<Material>();
                InitialShaderProperty();
                slot.SetRendererProperty(OnSetRendererProperty);
            }
            else
            {
                Debug.LogError("Not Exit Custom/Character/CH_Reappear");
            }
        }

        public override void OnStart()
        {

            _duration = Duration;
            if (_duration > 0)
                gameObject.GetComponent<Actor>().FilterAttachment(eRenderBody.eBody, ReappearBegin);
        }

        public override TaskStatus OnUpdate()
        {
            // materials is assigned only in ReappearBegin. The task therefore fails when Duration
            // is not positive or the shader is missing, and once assigned the list stays set for
            // later runs.
            if (materials == null)
                return TaskStatus.Failure;
            return TaskStatus.Success;
        }
    }
}
