/*
 * Button that plays sound m_SoundID through the shared AudioMixerManager after the normal click
 * handling runs.
 */
using Common;
using GameCore;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ButtonSound : Button
{
    [SerializeField]
    public int m_SoundID = 100;

    public override void OnPointerClick(PointerEventData eventData)
    {
        base.OnPointerClick(eventData);
        SharedSingletonBehaviour<AudioMixerManager>.Instance.Play(m_SoundID);
    }
}
