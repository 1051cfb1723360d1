/*
 * Drives one sprite in a troop through a small state machine. Create builds its SpriteRenderer and
 * calls EnterScene, and Update carries it from Enter into Alert while it follows its slot on the
 * troop's follow node. EnterToDeath starts a fall that DeathUpdate plays until it reports done.
 * Durations, stretch and fall height are drawn at random from ranges in the troop's TroopConfig,
 * so soldiers move slightly out of step. Troops owns each soldier, ticks it every frame and
 * destroys its GameObject.
 */
using Common;
using EffectSystem;
using FightUnit;
using System;
using UnityEngine;

namespace EntitySystem
{
    public class Soldier
    {
        public Transform transform;

        public SpriteRenderer spriteRenderer;
        public SoldierState state = SoldierState.Alert;

        /// <summary>
        /// Start and end points of the death fall, set by EnterToDeath.
        /// </summary>
        public Vector3 OrgPos = Vector3.zero, DestPos = Vector3.zero;
        public Quaternion rot = Quaternion.identity, destRot = Quaternion.identity;
        /// <summary>
        /// Timer and length of the current state; m_Scale is the Alert stretch amount.
        /// </summary>
        private float m_Timer, m_Duration = 1.5f, m_Scale = 0.1f;
        /// <summary>
        /// Slot position in follow-node space, taken from the formation.
        /// </summary>
        public Vector3 LocalPos = Vector3.zero;
        public float enterYOffset;
        public float enterDelayTime;

        // 用于处理每个Sprite的渲染顺序
        public int SortTag;

        private Troops m_Troops;
        private TroopConfig m_TroopConfig;

        /// <summary>
        /// Velocity kept between SmoothDamp calls in FollowRoot.
        /// </summary>
        private Vector3 m_CurMoveSpeed = Vector3.zero;

        /// <summary>
        /// Base tint that the death fade multiplies, captured from the sprite in EnterToDeath.
        /// </summary>
        private Color Color = Color.white;

        private EnterActionType m_EnterActionType;
        private int m_EnterEffectGUID;

        private EffectObject m_EnterEffectObj;
        private TroopsSpriteConfig m_TroopsSpriteConfig;

        private bool m_ShowFadeInEffect;

        /// <summary>
        /// Returns a random float between rp.x and rp.y.
        /// </summary>
        internal float GenRandValue(ref Vector2 rp)
        {
            return UnityEngine.Random.Range(rp.x, rp.y);
        }

        public void Create(Troops troops,
            Transform root,
            Vector3 local,
            TroopsSpriteConfig troopsSpriteConfig,
            SoldierSpriteType spriteTypo,
            EnterActionType enterActionType, int sortTag)
        {
            m_Troops = troops;
            m_TroopConfig = m_Troops.TroopCfg;
            m_TroopsSpriteConfig = troopsSpriteConfig;
            SortTag = sortTag;

            var sprite = new GameObject();
            spriteRenderer = sprite.AddComponent<SpriteRenderer>();
            // Every soldier uses the troop's material through sharedMaterial.
            spriteRenderer.sharedMaterial = m_Troops.GetMat();
            LocalPos = local;

            transform = spriteRenderer.transform;
            transform.SetParent(root, true);
            transform.localScale = Vector3.one;

            var spriteLen = troopsSpriteConfig.GetSprite(spriteTypo);
            // Picks one of the sprites configured for this type at random, so the config must hold
            // at least one.
            spriteRenderer.sprite = spriteLen[UnityEngine.Random.Range(0, spriteLen.Length)];

            // Flips when the follow node's yaw is under 60 degrees. eulerAngles.y runs from 0 to
            // 360, so a yaw of 30 flips and a yaw of 300 does not.
            spriteRenderer.flipX = Math.Abs(m_Troops.followNode.eulerAngles.y) < 60.0f;
            EnterScene(enterActionType);
        }

        public void EnterScene(EnterActionType enterActionType)
        {
            m_EnterActionType = enterActionType;

            state = SoldierState.Enter;
            m_Timer = 0.0f;
            m_Duration = GenRandValue(ref m_Troops.TroopCfg.RP_EnterDuration);
            enterDelayTime = GenRandValue(ref m_Troops.TroopCfg.RP_EnterDuration);

            enterYOffset = GenRandValue(ref m_Troops.TroopCfg.RP_EnterY);

            switch (enterActionType)
            {
                case EnterActionType.OrgPositionFadeIn:
                    // Fade-in starts at the slot, fully transparent, and may roll for a one-time
                    // effect.
                    transform.SetPositionAndRotation(m_Troops.followNode.TransformPoint(LocalPos), m_Troops.Rotation);

                    // The effect plays only if the sprite config names one and a random roll beats
                    // FadeInEffectProbability; a value of 0.3 gives about a 30% chance.
                    m_ShowFadeInEffect = m_TroopsSpriteConfig.FadeInEffectID != 0 &&
                                         UnityEngine.Random.Range(0f, 1f) < m_TroopConfig.FadeInEffectProbability;

                    spriteRenderer.color = Color.clear;
                    break;
                default:
                    transform.SetPositionAndRotation(m_Troops.followNode.TransformPoint(LocalPos), m_Troops.Rotation);
                    spriteRenderer.color = Color.white;
                    break;
            }

            Color = Color.white;
        }

        public void EnterAlert()
        {
            state = SoldierState.Alert;
            m_Timer = 0.0f;
            // Each entry into Alert draws a new duration and stretch.
            m_Duration = GenRandValue(ref m_Troops.TroopCfg.RP_AlertDuration);
            m_Scale = GenRandValue(ref m_Troops.TroopCfg.RP_AlertScale);
        }

        public void EnterToDeath()
        {
            state = SoldierState.ToDead;
            m_Timer = 0.0f;
            m_Duration = GenRandValue(ref m_Troops.TroopCfg.RP_ToDeathDuration);


            OrgPos = transform.position;
            DestPos = transform.position;
            rot = transform.rotation;
            destRot = rot;
            // The target rotation is the current one turned 180 degrees around z, so the sprite
            // ends upside down.
            var au = rot.eulerAngles;
            au.z += 180.0f;
            destRot.eulerAngles = au;
            Color = spriteRenderer.color;
            // The fall height comes from RP_ToDeathFallingY; a negative draw makes the sprite
            // drop.
            DestPos.y += GenRandValue(ref m_Troops.TroopCfg.RP_ToDeathFallingY);
        }

        protected Vector3 FollowRoot(float smoothTime, ref Vector3 localPos)
        {
            // The target is the slot mapped through the follow node. SmoothDamp eases toward it,
            // capped at maxSpeed.
            var rpos = m_Troops.followNode.TransformPoint(localPos);
            var npos = Vector3.SmoothDamp(transform.position,
                rpos, ref m_CurMoveSpeed,
                smoothTime, m_TroopConfig.maxSpeed);

            // Facing is re-checked only while horizontal speed is under the threshold, so a
            // fast-moving sprite keeps its side.
            if (Math.Abs(m_CurMoveSpeed.x) < m_TroopConfig.flipXSpeedThreshold)
            {
                spriteRenderer.flipX = Math.Abs(m_Troops.followNode.eulerAngles.y) < 60.0f;
            }

            return npos;
        }

        public void Update(float deltaTime)
        {
            switch (state)
            {
                case SoldierState.Enter:
                    m_Timer += deltaTime;
                    var lp = LocalPos;
                    switch (m_EnterActionType)
                    {
                        case EnterActionType.Random:
                            m_Timer += m_Duration;
                            transform.position = FollowRoot(m_Duration, ref lp);
                            break;
                        case EnterActionType.OrgPositionFadeIn:
                            // Fraction of the entry that has passed, fed to the alpha curve; a
                            // timer of 0.75 with a duration of 1.5 gives 0.5.
                            var time = m_Timer / m_Duration;
                            spriteRenderer.color = new Color(1, 1, 1, m_TroopConfig.enterAlphaCurve.Evaluate(time));
                            // The effect plays once, placed at the soldier, after the fraction
                            // passes FadeInEffectDelayTime.
                            if (m_ShowFadeInEffect && time > m_TroopConfig.FadeInEffectDelayTime)
                            {
                                m_ShowFadeInEffect = false;
                                if (EffectSystemLocator.effectManager.PlayEffect(
                                    out m_EnterEffectObj,
                                    m_TroopsSpriteConfig.FadeInEffectID))
                                {
                                    m_EnterEffectObj.transform.position = transform.position;
                                }
                            }

                            transform.position = FollowRoot(m_Duration, ref lp);
                            break;
                    }

                    // When the entry time is up, the soldier switches to Alert.
                    if (m_Timer >= m_Duration)
                    {
                        if (m_EnterEffectGUID != 0)
                        {
                            m_EnterEffectObj = null;
                            GameEffectMgr.Instance.StopEffect(m_EnterEffectGUID);
                            m_EnterEffectGUID = 0;
                        }

                        EnterAlert();
                    }

                    break;
                case SoldierState.Alert:
                    m_Timer += deltaTime;
                    Vector3 ls = Vector3.one;
                    // Only y is stretched: with m_Scale 0.1 and a curve value of 1, the sprite is
                    // 1.1 tall. Adding the random m_Duration shifts where each soldier reads the
                    // curve.
                    ls.y *= (1.0f + m_Scale * m_TroopConfig.alertScaleCurve.Evaluate(
                        m_Timer + m_Duration
                    ));
                    transform.localScale = ls;
                    var alertPos = FollowRoot(m_Duration, ref LocalPos);
                    transform.position = alertPos;
                    break;
            }
        }


        /// <summary>
        /// Returns true once the fall is over. The sprite is hidden at that point, and later calls
        /// with a positive delta return true again.
        /// </summary>
        public bool DeathUpdate(float deltaTime)
        {
            m_Timer += deltaTime;
            if (m_Timer > m_Duration)
            {
                m_Timer = m_Duration;
                spriteRenderer.gameObject.SetActive(false);
                state = SoldierState.Death;
                return true;
            }

            float t = m_Timer / m_Duration;

            // Position eases in with t^1.2, while rotation uses t^0.125 and so finishes early. At
            // t = 0.5 the turn is about 92% done and the fall about 44%.
            transform.position = Vector3.Lerp(OrgPos, DestPos, Mathf.Pow(t, 1.2f));
            transform.rotation = Quaternion.Slerp(rot, destRot, Mathf.Pow(t, 0.125f));
            // The alpha curve scales the whole captured colour, RGB as well as alpha.
            spriteRenderer.color = Color * m_TroopConfig.deathAlphaCurve.Evaluate(t);

            return false;
        }
    }
}
