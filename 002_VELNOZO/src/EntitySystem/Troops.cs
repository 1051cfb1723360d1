/*
 * Builds and animates a crowd of Soldier sprites for one troop. Init clears the old sprites, lays
 * out a formation with GenFormation, creates one Soldier per slot and files each in m_Roles by
 * sprite type. Update ticks every living and every dying soldier. SetProgress turns a falling live
 * fraction into deaths: it chooses victims by type list and moves them to TodeathRoles to play
 * their fall, and Update destroys that group once all of them have finished. Width and Height give
 * the formation's extent.
 */
using System;
using System.Collections.Generic;
using Common;
using FightUnit;
using UnityEngine;

namespace EntitySystem
{
    [Serializable]
    public class Troops
    {
        public Transform followNode;
        public int atlasID;
        /// <summary>
        /// GenFormation sets both counts to the final soldier count after size scaling.
        /// </summary>
        public int TotalNum = 100, CurrentNum;
        public float Width, Height;
        /// <summary>
        /// Rotation given to each soldier on entry; Init resets it to identity.
        /// </summary>
        [HideInInspector] public Quaternion Rotation = Quaternion.identity;
        public TroopConfig TroopCfg;

        /// <summary>
        /// Living soldiers grouped by (int)SoldierSpriteType. The array holds 5 lists, so type
        /// values must stay below 5.
        /// </summary>
        private List<Soldier>[] m_Roles;
        /// <summary>
        /// Last live fraction accepted by SetProgress; it is 1 after a new formation.
        /// </summary>
        public float m_LivePercentity;

        /// <summary>
        /// Soldiers playing their death fall; they are destroyed together once all are done.
        /// </summary>
        private List<Soldier> TodeathRoles = new List<Soldier>();

        private TroopsSpriteConfig spriteCfg;

        public Troops()
        {
            m_Roles = new List<Soldier>[5];
            for (int i = 0; i < m_Roles.Length; i++)
            {
                m_Roles[i] = new List<Soldier>();
            }
        }

        /// <summary>
        /// Needs Init to have set spriteCfg; each soldier calls this during creation.
        /// </summary>
        public Material GetMat()
        {
            return spriteCfg.mat;
        }

        public List<SoldierBaseInfo> GenFormation(int num,
            TroopConfig troopCfg,
            int FrontBigNum,
            int MidBigNum,
            float SpriteSizeScale)
        {
            var soldierBaseInfos = new List<SoldierBaseInfo>();
            // Bigger sprites mean fewer soldiers on larger cells: 100 soldiers at scale 2 gives
            // 50, and at scale 0.5 gives 200.
            num = Mathf.CeilToInt(num / SpriteSizeScale);
            float unitWidth = troopCfg.unitWidth * SpriteSizeScale;
            float unitHeight = troopCfg.unitHeight * SpriteSizeScale;
            var unitWidthRandom = troopCfg.unitWidthRandom;
            var unitHeightRandom = troopCfg.unitHeightRandom;
            int row = 0, col = 0;
            // totalRow is sqrt(num) rounded down, so 100 gives 10. The column bounds are fractions
            // of totalRow, and minCol is at least 1.
            int totalRow = (int) Mathf.Sqrt(num), minCol = Math.Max(1, (int) (totalRow * troopCfg.MinColunmNumPercentage)), curCol = minCol;
            int maxCol = (int) (totalRow * troopCfg.MaxColunmNumPercentage), colDif = maxCol - minCol;

            float lastRowZ = float.MinValue;
            float minZSpacing = troopCfg.MinZSpacing;
            int frontCol = Math.Max(1, (int) (totalRow * troopCfg.FrontColPercentity));
            int frontMidCol = Math.Max(2, (int) (totalRow * troopCfg.FrontAndMidColPercentity));
            int frontMidColDif = Math.Max(1, (int) (totalRow * troopCfg.FrontToMidColPercentity));
            int midBackColDif = Math.Max(1, (int) (totalRow * troopCfg.MidToBackColPercentity));

            float midChangePro = troopCfg.FrontToMidSpriteChangeProb;
            float backChangePro = troopCfg.MidToBackSpriteChagneProb;

            float x = 0;
            float z = 0;
            // Height uses maxCol, not the widest row actually built.
            Height = maxCol * unitHeight;
            SoldierSpriteType curType = SoldierSpriteType.Front;
            // These counters are set once per formation, so each limit holds for the whole troop.
            int midBigNum = troopCfg.MidBigSpriteMaxNum;
            int frontBigNum = troopCfg.FrontBigSpriteMaxNum;
            for (int i = 0; i < num; i++)
            {
                // Rows run toward -x and columns along z, shifted back by curCol / 4 in integer
                // division.
                float baseX = -row;
                float baseZ = col - curCol / 4;
                var rowRate = row * 1.0f / totalRow;

                //首行作为边界，角色逐行往外，z轴形成一个扇形
                var lineRate = (1.2f - Mathf.Clamp01(Mathf.Abs(col * 0.5f / curCol) * 0.5f / totalRow));

                //队列深度
                var depthRate = 1 + rowRate * troopCfg.unitDistanceScale;
                // Each slot gets random jitter in cell units before scaling. The whole block is
                // then shifted in z by totalRow / 4 cells, also in integer division.
                x = (baseX + UnityEngine.Random.Range(-unitWidthRandom, unitWidthRandom)) * unitWidth;
                z = (baseZ + UnityEngine.Random.Range(-unitHeightRandom, unitHeightRandom) * lineRate) * (unitHeight) *
                    depthRate - unitHeight * (totalRow / 4);

                //为了解决队列中，部分角色渲染顺序错误的问题。保证纵向有最小距离
                if (Math.Abs(lastRowZ - z) < minZSpacing)
                {
                    // A soldier too close to the previous one in the same row is placed exactly
                    // minZSpacing beyond it. lastRowZ starts at float.MinValue, so the first
                    // soldier of each row is never moved.
                    z = lastRowZ + minZSpacing;
                }

                lastRowZ = z;

                var info = new SoldierBaseInfo();
                soldierBaseInfos.Add(info);
                info.Postion = new Vector3(x, 0, z);
                info.SpriteType = curType;

                // Front rows hold Front sprites, with Middle mixed in near the back of this band,
                // and FrontBig possible near a row's end (col ≥ curCol - 2) while the sprite
                // config allows them.
                if (row < frontCol)
                {
                    if (row != 0 && row >= frontCol - frontMidColDif && col != 0)
                    {
                        // row is below frontCol here, so the row term is negative and lowers the
                        // chance; frontCol 3, frontMidColDif 1 and row 2 give -0.2.
                        if (UnityEngine.Random.Range(0f, 1f) < midChangePro + (row - (frontCol + frontMidColDif)) * 0.1f)
                            info.SpriteType = SoldierSpriteType.Middle;
                        else
                            info.SpriteType = SoldierSpriteType.Front;
                    }
                    else if (col >= curCol - 2)
                    {
                        if (FrontBigNum > 0)
                        {
                            // frontBigNum counts down as big sprites are placed, and the +0.2 per
                            // remaining slot makes a placement likelier while many slots remain.
                            if (frontBigNum > 0 &&
                                UnityEngine.Random.Range(0f, 1f) <
                                troopCfg.FrontBigSpriteProbability + frontBigNum * 0.2f)
                            {
                                frontBigNum--;
                                info.SpriteType = SoldierSpriteType.FrontBig;
                            }
                            else
                                info.SpriteType = SoldierSpriteType.Front;
                        }
                        else
                        {
                            info.SpriteType = SoldierSpriteType.Front;
                        }
                    }
                    else
                        info.SpriteType = SoldierSpriteType.Front;
                }
                else if (row <= frontMidCol)
                {
                    //前后对称
                    if (row >= frontMidCol - midBackColDif && col != 0)
                    {
                        // Here row ≤ frontMidCol, so subtracting (row - frontMidCol) * 0.1 adds
                        // 0.1 for each row short of frontMidCol.
                        if (UnityEngine.Random.Range(0f, 1f) < backChangePro - (row - frontMidCol) * 0.1f)
                            info.SpriteType = SoldierSpriteType.Middle;
                        else
                            info.SpriteType = SoldierSpriteType.Back;
                    }
                    else if (col != 0 && MidBigNum > 0 && midBigNum > 0 &&
                             UnityEngine.Random.Range(0f, 1f) < troopCfg.MidToBackSpriteChagneProb + 0.2f * midBigNum)
                    {
                        midBigNum--;
                        info.SpriteType = SoldierSpriteType.MiddleBig;
                    }
                    else
                    {
                        info.SpriteType = SoldierSpriteType.Middle;
                    }
                }
                else
                {
                    // Every row past frontMidCol is Back.
                    info.SpriteType = SoldierSpriteType.Back;
                }

                ++col;
                // At each row's end the width grows by one while colDif ≥ 0, then shrinks back to
                // minCol. With minCol 5 and maxCol 8 (colDif 3), rows hold 5, 6, 7, 8, 9, 8, 7, 6,
                // 5, 5 soldiers.
                if (col >= curCol)
                {
                    col = 0;
                    ++row;
                    lastRowZ = float.MinValue;

                    if (colDif < 0)
                    {
                        curCol--;
                        curCol = Math.Max(curCol, minCol);
                    }
                    else
                    {
                        curCol++;
                    }

                    colDif -= 1;
                }
            }

            // Width comes from the last slot's x, which lies in the deepest row.
            Width = Mathf.Abs(x) + unitWidth * 0.5f;

            TotalNum = num;
            CurrentNum = num;
            m_LivePercentity = 1.0f;
            return soldierBaseInfos;
        }

        public void Init(Transform root, Transform followNode, TroopConfig troopCfg,
            TroopsSpriteConfig spriteCfg,
            int num,
            EnterActionType enterActionType)
        {
            // Replaces any current formation; followNode and TroopCfg are set before creation
            // because every Soldier reads them.
            Clean();
            this.followNode = followNode;
            TroopCfg = troopCfg;
            Rotation.eulerAngles = new Vector3(0, 0, 0);
            this.spriteCfg = spriteCfg;
            var infos = GenFormation(num,
                troopCfg,
                spriteCfg.FrontBigNum,
                spriteCfg.MiddleBigNum,
                spriteCfg.SizeScale);
            // Each soldier gets a SortTag of -1, 0 or 1, since the upper bound of Next is
            // exclusive.
            var random = new System.Random();
            foreach (var i in infos)
            {
                var s = new Soldier();
                s.Create(this, root, i.Postion, spriteCfg, i.SpriteType, enterActionType, random.Next(-1, 2));
                m_Roles[(int)i.SpriteType].Add(s);
            }

            foreach (var ss in m_Roles)
            {
                // Sorting by SortTag puts the highest tags at each list's tail, where SetProgress
                // takes its deaths from.
                ss.Sort((a, b) => a.SortTag.CompareTo(b.SortTag));
            }
        }

        public void Clean()
        {
            // Destroys every soldier's GameObject, living or dying, and empties all lists.
            foreach (var i in m_Roles)
            {
                foreach (var j in i)
                {
                    UnityEngine.Object.Destroy(j.transform.gameObject);
                }

                i.Clear();
            }

            foreach (var i in TodeathRoles)
            {
                UnityEngine.Object.Destroy(i.transform.gameObject);
            }

            TodeathRoles.Clear();
        }

        public void Update(float deltaTime)
        {
            foreach (var i in m_Roles)
            {
                foreach (var j in i)
                {
                    j.Update(deltaTime);
                }
            }

            // The dying group is destroyed only after every member's DeathUpdate reports done;
            // finished members stay hidden until then.
            bool clearToDeathRole = true;
            foreach (var i in TodeathRoles)
            {
                if (!i.DeathUpdate(deltaTime))
                {
                    clearToDeathRole = false;
                }
            }

            if (clearToDeathRole && TodeathRoles.Count > 0)
            {
                for (var i = 0; i < TodeathRoles.Count; i++)
                {
                    UnityEngine.Object.Destroy(TodeathRoles[i].transform.gameObject);
                }

                TodeathRoles.Clear();
            }
        }

        public void SetProgress(float percentity)
        {
            // Progress only ever falls; a value not below the last one is ignored.
            if (m_LivePercentity <= percentity)
                return;
            m_LivePercentity = percentity;

            if (percentity > 0)
            {
                // offset starts at the previous count, and the deaths are the drop: with TotalNum
                // 100, going from 100 to 0.6 gives CurrentNum 60 and deathNum 40. Any positive
                // value leaves at least one soldier.
                var offset = CurrentNum;
                //已死亡
                CurrentNum = Mathf.Max(1, (int) (percentity * TotalNum));

                var deathNum = offset - CurrentNum;
                // Walks the type lists in index order, taking deaths from each list's tail until
                // deathNum is used up.
                for (var troopsIndex = 0; troopsIndex < m_Roles.Length; troopsIndex++)
                {
                    var roles = m_Roles[troopsIndex];
                    var curNum = roles.Count;
                    // The share taken from this list grows with its index (DeathTypeAddRatio per
                    // step) and with its fraction of the soldiers not yet visited
                    // (DeathTypeFixedRatio). It is then capped by the remaining deaths.
                    var removeNum = (int) (curNum * (troopsIndex * TroopCfg.DeathTypeAddRatio +
                                                     curNum * TroopCfg.DeathTypeFixedRatio / offset));

                    removeNum = Math.Min(deathNum, removeNum);
                    deathNum -= removeNum;

                    // offset now counts the soldiers in later lists. If they cannot absorb the
                    // remaining deaths, all of them die, and the rest comes from this list and
                    // then from earlier ones.
                    offset -= curNum;
                    if (deathNum > offset)
                    {
                        //移除 中 和 小
                        for (int j = troopsIndex + 1; j < m_Roles.Length; j++)
                        {
                            var otherRoles = m_Roles[j];
                            foreach (var s in otherRoles)
                            {
                                s.EnterToDeath();
                                TodeathRoles.Add(s);
                            }

                            otherRoles.Clear();
                        }


                        //计算大兵需要死亡的数量
                        var remainNum = deathNum + removeNum - offset;
                        // remainNum is what this list must now lose. If that covers the whole
                        // list, earlier lists give up the rest from their tails, highest index
                        // first.
                        if (roles.Count <= remainNum)
                        {
                            removeNum = 0;
                            //大兵全死
                            remainNum -= roles.Count;
                            foreach (var s in roles)
                            {
                                s.EnterToDeath();
                                TodeathRoles.Add(s);
                            }

                            roles.Clear();

                            //大兵死完后
                            //从后往前死
                            for (int j = troopsIndex - 1; j >= 0; j--)
                            {
                                var otherRoles = m_Roles[j];
                                var l = otherRoles.Count;
                                if (l < remainNum)
                                {
                                    foreach (var s in otherRoles)
                                    {
                                        s.EnterToDeath();
                                        TodeathRoles.Add(s);
                                    }

                                    remainNum -= l;
                                    otherRoles.Clear();
                                }
                                else
                                {
                                    for (int m = otherRoles.Count - remainNum; m < otherRoles.Count; m++)
                                    {
                                        var s = otherRoles[m];
                                        s.EnterToDeath();
                                        TodeathRoles.Add(s);
                                    }

                                    otherRoles.RemoveRange(otherRoles.Count - remainNum, remainNum);
                                    remainNum = 0;
                                }
                            }
                        }
                        else
                        {
                            // Otherwise this list alone covers the remaining deaths.
                            removeNum = remainNum;
                        }

                        deathNum = 0;
                    }

                    // Removes the chosen count from the tail, where the highest SortTags sit.
                    for (int j = roles.Count - removeNum; j < roles.Count; j++)
                    {
                        var s = roles[j];
                        s.EnterToDeath();
                        TodeathRoles.Add(s);
                    }

                    roles.RemoveRange(roles.Count - removeNum, removeNum);
                    removeNum = 0;

                    if (deathNum <= 0)
                    {
                        break;
                    }
                }
            }
            else
            {
                // A fraction of zero or less kills every soldier.
                foreach (var i in m_Roles)
                {
                    foreach (var j in i)
                    {
                        j.EnterToDeath();
                        TodeathRoles.Add(j);
                    }

                    i.Clear();
                }

                CurrentNum = 0;
            }
        }

        public void SetDeath(int count)
        {
            // count is read as a live percentage, so 30 leaves 0.3 of TotalNum alive.
            SetProgress(count / 100.0f);
        }
    }
}
