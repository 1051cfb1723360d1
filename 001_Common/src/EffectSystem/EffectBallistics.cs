/*
 * Loads ballistic path settings that other code looks up by name, and holds two small helpers that
 * place points on a circle or along an arch. EffectBallisticsManager.Init asks the asset loader
 * for every TextAsset in "ballistics.ab". Its callback parses each asset's bytes into an
 * EffectBallisticsConfig and stores it under the asset's name. Each config reads its
 * EffectBallisticsPath entries first and then its own fields, so the field order in each Load has
 * to match the byte layout exactly. The static load flag stays false until every asset has been
 * parsed.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System.IO;
using Common;
using AssetBundleSystem;
using AssetBundleSystem.Loader;

namespace EffectSystem
{
    public static class EffectBallisticsUtils
    {
        /// <summary>
        /// Turns an angle in degrees into a point on a circle of the given radius around the
        /// origin; for example angle 90 and radius 2 give roughly (0, 2).
        /// </summary>
        public static Vector2 Angle2PosV2(float angle, float radius)
        {
            // 2π/360 is the degrees-to-radians factor.
            const float degree2rad = ((2.0f * Mathf.PI) / 360.0f);

            float f = angle * degree2rad;

            float x = Mathf.Cos(f) * radius;
            float y = Mathf.Sin(f) * radius;

            return new Vector2(x, y);
        }
        /// <summary>
        /// Spreads a group of points evenly across a width centred on zero, with a height that
        /// follows half a sine arch and peaks in the middle. Example: group_count 3, vector (2, 1)
        /// gives W = 3; index 0 gives (-3, 0), index 1 gives (0, 1) because sin(π/2) = 1, and index
        /// 2 gives (3, ~0). Planes other than XY and XZ return Vector3.zero.
        /// </summary>
        public static Vector3 ApplySin(ePathPlane mPlane, Vector2 vector, int index, int group_index, int group_count)
        {
            float W = group_count * vector.x * 0.5f;
            float TStep = (float)(index) / (float)(group_count - 1);
            switch (mPlane)
            {
                case ePathPlane.XY:
                    {
                        return new Vector3(Mathf.Lerp(-W, W, TStep), Mathf.Sin(TStep * Mathf.PI) * vector.y, 0.0f);
                    }
                case ePathPlane.XZ:
                    {
                        return new Vector3(Mathf.Lerp(-W, W, TStep), 0, Mathf.Sin(TStep * Mathf.PI) * vector.y);
                    }
            }
            return Vector3.zero;
        }
    }

    /// <summary>
    /// One curve of a ballistic. Points and Weights are parallel arrays, and Weights must be at
    /// least as long as Points for Save to work.
    /// </summary>
    public class EffectBallisticsPath
    {
        public Vector3[] Points = null;
        public float[] Weights = null;

        public DG.Tweening.PathType PathType;
        public DG.Tweening.Ease EaseFunc;
        public float TraceT;
        public int MidPointCount;
        public bool IsRotated;
        public int AnimationID;

        /// <summary>
        /// Byte layout: point count, then x, y, z and weight as floats for each point, then
        /// PathType and EaseFunc as int32, TraceT as a float, IsRotated as a one-byte bool,
        /// AnimationID, and three zero int32s. Load reads back exactly this sequence.
        /// </summary>
        public void Save(BinaryWriter bw)
        {
            bw.Write(Points.Length);

            for (int i = 0; i < Points.Length; ++i)
            {
                bw.Write(Points[i].x);
                bw.Write(Points[i].y);
                bw.Write(Points[i].z);
                bw.Write(Weights[i]);
            }

            bw.Write((int)PathType);
            bw.Write((int)EaseFunc);
            bw.Write(TraceT);
            bw.Write(IsRotated);
            bw.Write(AnimationID);

            // The three reserved int32s keep a fixed trailer; Load reads them and throws them
            // away.
            bw.Write(0); // reserve
            bw.Write(0);
            bw.Write(0);
        }

        /// <summary>
        /// Reads the same layout Save writes and replaces both arrays with new ones sized by the
        /// stored count.
        /// </summary>
        public void Load(BinaryReader br)
        {
            int cnt = br.ReadInt32();
            Points = new Vector3[cnt];
            Weights = new float[cnt];
            for (int i = 0; i < cnt; ++i)
            {
                // Vector3 is a struct, so the components are set directly inside the newly
                // allocated array elements.
                Points[i].x = br.ReadSingle();
                Points[i].y = br.ReadSingle();
                Points[i].z = br.ReadSingle();

                Weights[i] = br.ReadSingle();
            }

            PathType = (DG.Tweening.PathType)br.ReadInt32();
            EaseFunc = (DG.Tweening.Ease)br.ReadInt32();
            TraceT = br.ReadSingle();
            IsRotated = br.ReadBoolean();
            AnimationID = br.ReadInt32();

            br.ReadInt32();
            br.ReadInt32();
            br.ReadInt32();
        }
    }

    /// <summary>
    /// Holds the whole ballistic: CurveCount paths, then ZMaxLength, ZMinLength and TraceT,
    /// PathType stored as one byte (the paths store their enums as int32), ExtraFlag, and three
    /// reserved int32s.
    /// </summary>
    public class EffectBallisticsConfig
    {
        public int CurveCount = 0;
        public float ZMaxLength;
        public float ZMinLength = 0.0f;
        public float TraceT;
        public ePathType PathType;
        public EffectBallisticsPath[] Paths = null;

        #region Extra Flag
        /// <summary>
        /// Bit field read by the properties below: 0x1 source mass Y offset, 0x2 destination mass Y
        /// offset, 0x4 source position offset, 0x8 destination position offset. For example, 5
        /// turns on the 0x1 and 0x4 flags.
        /// </summary>
        public int ExtraFlag = 0;
        public bool addMassYOffsetToSrc
        {
            get { return (ExtraFlag & 0x1) != 0; }
        }
        public bool addMassYOffsetToDst
        {
            get { return (ExtraFlag & 0x2) != 0; }
        }
        public bool addPosOffsetToSrc
        {
            get { return (ExtraFlag & 0x4) != 0; }
        }
        public bool addPosOffsetToDst
        {
            get { return (ExtraFlag & 0x8) != 0; }
        }
        /// <summary>
        /// Not a separate stored value; it returns ZMaxLength.
        /// </summary>
        public float rotationTimeStep
        {
            get { return ZMaxLength; }
        }
        #endregion

        public void Load(BinaryReader br)
        {
            CurveCount = br.ReadInt32();
            Paths = new EffectBallisticsPath[CurveCount];
            for (int i = 0; i < CurveCount; ++i)
            {
                EffectBallisticsPath path = new EffectBallisticsPath();
                path.Load(br);
                Paths[i] = path;
            }
            ZMaxLength = br.ReadSingle();
            ZMinLength = br.ReadSingle();
            TraceT = br.ReadSingle();
            PathType = (ePathType)br.ReadByte();
            ExtraFlag = br.ReadInt32();

            br.ReadInt32();// reserve
            br.ReadInt32();
            br.ReadInt32();
        }

        /// <summary>
        /// Wraps the bytes in a MemoryStream, and disposing the reader closes that stream.
        /// </summary>
        public void Load(byte[] bytes)
        {
            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                Load(br);
            }
        }
    }

    public class EffectBallisticsManager : Singleton<EffectBallisticsManager>
    {
        public Dictionary<string, EffectBallisticsConfig> BallisticsDict = new Dictionary<string, EffectBallisticsConfig>();
        private static bool s_isLoadFinish = false;
        public void Init()
        {
            // Loading finishes later in OnLoadFinish, so lookups made before IsLoadedFinish
            // returns true see an empty or partial dictionary.
            AssetLoader.LoadAssetList<TextAsset>(null, "ballistics.ab", true, OnLoadFinish);
        }

        /// <summary>
        /// Each asset's name becomes its key. Dictionary.Add throws on a duplicate name, which
        /// stops the loop before the finish flag is set.
        /// </summary>
        public void OnLoadFinish(object[] args, TextAsset[] allactions, IAssetRef assetRef)
        {
            for (int i = 0; i < allactions.Length; ++i)
            {
                TextAsset value = allactions[i];
                EffectBallisticsConfig config = new EffectBallisticsConfig();
                config.Load(value.bytes);

                BallisticsDict.Add(value.name, config);

            }
            // The flag is static, so it is shared across all instances and not tied to this one.
            s_isLoadFinish = true;
        }

        public static bool IsLoadedFinish()
        {
            return s_isLoadFinish;
        }
    }
}
