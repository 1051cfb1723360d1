/*
 * Computes a flying path's displacement for a time t in three phases and maps that one value onto
 * the output axis chosen by axes.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace WorldObject
{
    public partial class WorldFlyWay : WorldMoveWay
    {
        private float a0;
        private float an;
        private float t1;
        private float tn;
        private Vector3Int axes;

        public WorldFlyWay(UnityEngine.Vector3[] keys, float a0, float an, float t1, float tn, Vector3Int axes)
            : base(keys)
        {
            this.a0 = a0;
            this.an = an;
            this.t1 = t1;
            this.tn = tn;
            this.axes = axes;
        }

        public override WorldMoveMoment GetMoment(float t)
        {
            float x = 0;
            float z = 0;
            float y = 0;
            // The phase is picked from t plus one fixed step, but the formulas use t itself.
            // Before t1, y = a0·t²/2 (a0 = 2, t = 1 gives 1). After tn, an·(t−tn)²/2 is subtracted
            // from GetFlyDistance(t). In between, GetFlyDistance(t) is used as is.
            float fTime = t + Time.fixedDeltaTime;
            if (fTime < t1)
            {
                y = a0 * t * t * 0.5f;
            }
            else if (fTime > tn)
            {
                y = GetFlyDistance(t) - an * ( t-tn ) * ( t-  tn) *0.5f;
            }
            else
            {
                y = GetFlyDistance(t);
            }
            WorldMoveMoment moment;
            // y is always set. It is copied to x when axes.x is nonzero, or else to z when axes.y
            // is nonzero.
            if (axes.x != 0)
            {
                x = y;
            } 
            else if (axes.y != 0)
            {
                z = y;
            }
            else
            {
                Debug.LogError("fly axes id Wrong");
            }
            moment = new WorldMoveMoment(new Vector3(x, y, z));
            return moment;
        }
    }
}
