/*
 * Moves a battle role across a hex map with DOTween and attaches a loaded sprite to it. MoveTo
 * slides to a single cell in one tween. MoveToPath builds a sequence that stops every few path
 * points, updating position and firing callbacks along the way. The sequence is kept in
 * m_pathSequence so PauseMove, ResumeMove and StopMove can control it, and starting a new path
 * kills any previous one.
 */
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;
using DG.Tweening;
using EntitySystem;
using Rendering;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;

namespace IsoTilemapGame
{
	public class HexRoleBase : HexTilemapObject
    {
 		public float moveSpeed = 5;
		
		/// <summary>
		/// Reuses the first AssetRef2DSpriteLoaderMono found in children, or creates an
		/// attachSprite child with one. It adds a SpriteRenderer if one is missing, then loads the
		/// asset into it and sets its local offset.
		/// </summary>
		public void SetSprite(string abName,string assetName, float offsetX = 0, float offsetY = 0)
		{
			//新启动一个物件，用AssetRef2DSpriteLoaderMono挂住，进行替换
			var cs = this.GetComponentInChildren<AssetRef2DSpriteLoaderMono>();
			SpriteRenderer renderer;
			if (cs == null)
			{
				GameObject testObj = new GameObject("attachSprite", typeof(AssetRef2DSpriteLoaderMono));
				cs = testObj.GetComponent<AssetRef2DSpriteLoaderMono>();
				testObj.transform.SetParent(this.transform);
				renderer=testObj.AddComponent<SpriteRenderer>();
			}
			else
			{
				renderer = cs.GetComponent<SpriteRenderer>();
				if (renderer == null)
					renderer = cs.gameObject.AddComponent<SpriteRenderer>();
			}
			cs.LoadSpriteAsset(renderer, abName, assetName, true);
			cs.transform.localPosition = new Vector3(offsetX, offsetY, 0);
		}

		/// <summary>
		/// 战场角色移动(平移过去)
		/// </summary>
		/// <param name="pos">移动坐标点</param>
		public void MoveTo(Vector3Int pos, Action callback)
        {
			var localPos = HexagonMapManager.Instance().GetCellCenterLocal(pos);
			// Duration is distance over moveSpeed: 2.5 local units at speed 5 takes 0.5 seconds.
			// position only changes when the tween completes.
			float moveTime = (localPos - transform.localPosition).magnitude / moveSpeed;
			transform.DOLocalMove(localPos, moveTime).SetEase(Ease.InOutBounce).OnComplete(() => 
			{
				position = pos;
				callback?.Invoke();
			});
		}

		private Sequence m_pathSequence = null;
		//控制当前在path上的点
		private int m_pathIndex = 0;
		/// <summary>
		/// 战场角色沿着路线移动（动画移动过去）
		/// </summary>
		/// <param name="path">路径</param>
		/// <param name="steps">每个路径点步长</param>
		/// <param name="callback">路线结束的返回</param>
		/// <param name="pointCallBack">每走过一个路点的回调</param>
		public Sequence MoveToPath(Vector3[] path, int steps, float moveSpeed, Action callback, Action<Vector3,int> pointCallBack,HexMapLayer mapLayer,Action<Vector3> beginCallBack,Action<Vector3> prepareCallBack)
		{
			int maxIndex = path.Length - 1;
			Vector3[] worldPath = new Vector3[path.Length];
			for (int i =0;i< worldPath.Length;i++)
			{
				// Path points are converted up front to world cell centres on mapLayer, because
				// DOMove tweens world positions.
				worldPath[i] = HexagonMapManager.Instance().GetCellCenterWorld(Vector3Int.FloorToInt(path[i]), mapLayer);
			}
			//通过path个数算出最后一个path点的索引
			//重置当前在path上的点索引
			//通过每个步长，得到前面每个索引停顿的地方，然后挨个动画完成
			m_pathIndex = 0;
			// Stops any running tweens on this transform and the previous path sequence, so two
			// moves never drive the object at once.
			transform.DOKill();
			if (m_pathSequence != null)
			{
				m_pathSequence.Kill();
				m_pathSequence = null;
			}
			m_pathSequence = DOTween.Sequence();
			m_pathSequence.AppendCallback(() => { prepareCallBack?.Invoke(path[m_pathIndex]); }).AppendInterval(0.1f);
			// Stops land on every steps-th index. For example, 6 points (maxIndex 5) with steps 2
			// stop at 2 and 4, then the tail block below adds index 5. The moveSpeed parameter is
			// used as each segment's duration.
			for (int i = steps; i <= maxIndex; i += steps)
            {
				m_pathSequence.AppendCallback(() =>
				{
					// The index advances inside the callback, when the sequence reaches this step
					// rather than while the loop builds it, and position is set before the segment
					// moves.
					m_pathIndex += steps;
					position = Vector3Int.FloorToInt(path[m_pathIndex]);
                    beginCallBack?.Invoke(path[m_pathIndex]);
                }).Append(transform.DOMove(worldPath[i], moveSpeed)).AppendCallback(() =>
				{
					pointCallBack?.Invoke(path[m_pathIndex], m_pathIndex);
				});
			}
			//查看最后一部是否能被最大索引整除
			if (maxIndex % steps != 0)
			{
				m_pathSequence.Append(transform.DOMove(worldPath[maxIndex], moveSpeed)).AppendCallback(() =>
				{
					m_pathIndex = maxIndex;
					position = Vector3Int.FloorToInt(path[m_pathIndex]);
                    pointCallBack?.Invoke(path[m_pathIndex], m_pathIndex);
                });
			}
			m_pathSequence.OnComplete(() => 
			{ 
				m_pathSequence.Kill();
				m_pathSequence = null;
				callback?.Invoke();
			});

			return m_pathSequence;
		}

        /// <summary>
        /// 继续移动
        /// </summary>
        public void ResumeMove()
		{
			m_pathSequence?.Play();
		}

		/// <summary>
		/// 暂停移动
		/// </summary>
		public void PauseMove()
		{
			m_pathSequence?.Pause();
		}

		/// <summary>
		/// Kills the sequence without completing it, so the OnComplete callback is not run and the
		/// role stays where it stopped.
		/// </summary>
		public void StopMove()
        {
			m_pathSequence?.Kill();
			m_pathSequence = null;
		}
    }
}
