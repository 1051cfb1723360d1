/*
 * Draws a scrolling bar graph with IMGUI. Each entry in Samples becomes a coloured bar that starts
 * at the right and slides left as it ages. An entry is dropped once it is older than TimeLength
 * seconds. Subclasses fill Samples and must call base.Start so the texture exists.
 */
using System.Collections.Generic;
using UnityEngine;

public class DebugGraphBase : MonoBehaviour
{
    public List<Sample> Samples = new List<Sample>();

    public float TimeLength=5f;
    public float ValueRate = 8f;
    public float ValueWidth = 32f;
    public float SampleTime = 0.03f;
    public Color color = Color.green;
    public struct Sample
    {
        public float timestamp;
        public float value;
        public Color color;
    }
    Texture2D lineTex;
    protected virtual void Start()
    {
        if (!lineTex)
        {
            lineTex = new Texture2D(1, 1);
        }
    }
    void Update()
    {
    }
    private void OnGUI()
    {
        int itemToRemove = -1;
        for (int i=0;i<Samples.Count;i++)
        {
            Sample sample = Samples[i];
            // Seconds left on screen; x = time*ValueWidth, so a fresh sample sits at 5*32=160 px.
            float time = sample.timestamp+TimeLength-Time.unscaledTime;
            if (time < 0f)
            {
                itemToRemove = i;
            }
            else
            {
                float sampleTime = 0f;
                 sampleTime = SampleTime;
                // Bar height in pixels, so a value of 800 draws 800/8=100 px tall.
                float valueWidth = sample.value / ValueRate;
                GUI.color = sample.color;
                GUI.DrawTexture(new Rect(time * ValueWidth, 0, sampleTime*ValueWidth, valueWidth), lineTex);
    
            }
        }
        if (itemToRemove>=0)
        {
            // Deletes the newest expired entry and every one before it, which relies on Samples
            // being kept in timestamp order.
            for (int i = itemToRemove; i >= 0; i--)
            {
                Samples.RemoveAt(i);
            }
        }
    }

}
