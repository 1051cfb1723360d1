/*
 * Displays star ratings by toggling two arrays of objects: GroundStar for the total slots and Star
 * for the lit ones. Count setters turn every entry off and then turn the first number of entries
 * on, so each call fully replaces the previous state. Single setters light one star by its 1-based
 * position and can turn the others off first. A number above the array length logs an error and
 * changes nothing. The IStarLabel members map onto these setters, with totals going to GroundStar
 * and lit counts to Star.
 */
using UnityEngine;
namespace VELNOZO
{
    public class VELNOZOStarBase : MonoBehaviour,IStarLabel {

        public GameObject[] Star=null;
        public GameObject[] GroundStar = null;

        /// <summary>
        /// For example, 3 with five ground stars leaves entries 0 to 2 on and entries 3 and 4 off;
        /// 0 turns all of them off.
        /// </summary>
        public void SetGroundStarNum(int number)
        {
            if (number > GroundStar.Length)
            {
                Debug.LogError("Set GroundStar Out Index ");
                return;
            }
            for (var i = 0; i < GroundStar.Length; ++i)
            {
                GroundStar[i].SetActive(false);
            }

            for (var i = 0; i < number; ++i)
            {
                GroundStar[i].SetActive(true);
            }
        }

        public void SetStarNum(int number)
        {
            if (number > Star.Length)
            {
                Debug.LogError("Set Star Out Index ");
                return;
            }
            for (var i = 0; i < Star.Length; ++i)
            {
                Star[i].SetActive(false);
            }
            for (var i = 0; i < number; ++i)
            {
                Star[i].SetActive(true);
            }
        }
        /// <summary>
        /// number is 1-based, so 1 lights Star[0]. With isotherfalse false, stars that are already
        /// lit stay lit.
        /// </summary>
        public void SetSingleStar(int number, bool isotherfalse)
        {
            if (number > Star.Length)
            {
                Debug.LogError("Set Star Out Index ");
                return;
            }
            if (isotherfalse)
            {
                for (var i = 0; i < Star.Length; ++i)
                {
                    Star[i].SetActive(false);
                }
            }
            Star[number - 1].SetActive(true);
        }
        public void SetSingleGroundStar(int number, bool isotherfalse)
        {
            if (number > GroundStar.Length)
            {
                Debug.LogError("Set GroundStar Out Index ");
                return;
            }
            if (isotherfalse)
            {
                for (var i = 0; i < GroundStar.Length; ++i)
                {
                    GroundStar[i].SetActive(false);
                }
            }
            GroundStar[number - 1].SetActive(true);
        }


        public void Start()
        {
           
        }

        void Update()
        {
            
        }
        /// <summary>
        /// Inspector values that the private Test methods below pass to the setters.
        /// </summary>
        [SerializeField]
        private int curnumber = 0;
        [SerializeField]
        private bool otherActive = false;
        private void TestGroundStarNum()
        {
            SetGroundStarNum(curnumber);
        }

        private void TestStarNum()
        {
            SetStarNum(curnumber);
        }

        private void TestSingleStar()
        {
            SetSingleStar(curnumber, otherActive);
        }

        private void TestSingleGroundStar()
        {
            SetSingleGroundStar(curnumber, otherActive);
        }



        #region IStarLabel
        public void SetStarActive(bool active) {
            gameObject.SetActive(active);
        }

        /// <summary>
        /// InitStar and SetStarLabel both set the ground count before the lit count.
        /// </summary>
        public void InitStar(int totalStar, int solidStar) {
            SetGroundStarNum(totalStar);
            SetStarNum(solidStar);
        }

        public void SetStarLabel(int totalStar, int solidStar) {
            SetGroundStarNum(totalStar);
            SetStarNum(solidStar);
        }

        public void SetTotalNum(int num) {
            SetGroundStarNum(num);
        }
        #endregion
    }
}
