/*
 * Describes a scene read from JSON: grid layout sizes, the island list and a flat height table.
 * ReadConfig deserializes it and then calls Init, which fills what the JSON does not carry: each
 * island's bundle name, the grid dimensions and the table count used by GetHeight.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

using ConfigData;

namespace XianJie
{
    public class GridData
    {
        public byte prop;
        public short m_Height;//0.01f
        public float Height
        {
            get
            {
                return m_Height*0.01f;
            }
            set
            {
                // Truncates to hundredths: setting 1.234 stores 123, which reads back as 1.23.
                // Only about -327.68 to 327.67 fits in a short.
                m_Height = (short)(value * 100);
            }
        }

        /// <summary>
        /// The raw stored value, without scaling.
        /// </summary>
        public short RealHeight
        {
            get
            {
                return m_Height;
            }
            set
            {
                m_Height = value;
            }
        }

        public bool IsIsland()
        {
            return prop != 0;
        }
    }

    [Serializable]
    public class XJIslandConfig
    {
        [SerializeField]
        public int id;

        [SerializeField]
        public Vector3 pos;

        [SerializeField]
        public Vector3 scale;

        [SerializeField]
        public Vector2 size;

        [SerializeField]
        public Vector3 angle;

        [NonSerialized]
        public string assetBundleName;


    }

    [Serializable]
    public class XJSceneConfig
    {
        //json部分
        [SerializeField]
        public int sceneID;//场景ID

        [SerializeField]
        public string sceneName;//场景名字

        [SerializeField]
        public string xjFogABName;

        [SerializeField]
        public float GridSize = 2.5f;           //每个小格子边长

        [SerializeField]
        public int CeilNumOfBlock = 40;         //每个小区块边有多少个小格子

        [SerializeField]
        public int BlockColumn = 14;            //横着多少个区块

        [SerializeField]
        public int BlockRow = 14;               //纵向多少个区块

        public List<string> islandABList = new List<string>();  //岛屿列表

        [SerializeField]
        public List<XJIslandConfig> isLands = new List<XJIslandConfig>();    //岛屿属性集

        //导出部分
        public List<float> mapHeightInfo;//混合数据【占位+地块高度】 

        protected int mapHeightInfoCount = -1;

        [NonSerialized]
        protected int WidthNum;
        [NonSerialized]
        protected int HeightNum;

        public void Init()
        {
            foreach (var isLand in isLands)
            {
                // id is an index into islandABList; an id outside that list throws.
                isLand.assetBundleName = islandABList[isLand.id];
            }

            // With the defaults, 14 blocks of 40 cells give 560 cells per row and per column.
            WidthNum = BlockColumn * CeilNumOfBlock;
            HeightNum = BlockRow * CeilNumOfBlock;

            if (mapHeightInfo != null)
            {
                mapHeightInfoCount = mapHeightInfo.Count;
            }
            else
            {
                // With no height table, the count of -1 makes every GetHeight call fall through to
                // 0.
                mapHeightInfoCount = -1;
            }
        }



        public static XJSceneConfig ReadConfig(string root,string localUrl)
        {
            byte[] bytes = DataLoader.ReadData(root, localUrl);

            string jsonstr = Encoding.UTF8.GetString(bytes);
            // JsonUtility fills only serialized fields, so Init must run afterwards for the rest.
            XJSceneConfig config = JsonUtility.FromJson(jsonstr, typeof(XJSceneConfig)) as XJSceneConfig;
            config.Init();
            return config;
        }


        public float GetHeight(int x, int y)
        {
            // Row-major layout: with WidthNum 560, cell (3, 2) is index 3 + 2 * 560 = 1123.
            // Indexes outside the table give 0.
            var index = x + y * WidthNum;

            if(index >= 0 && index < mapHeightInfoCount)
                return mapHeightInfo[index];

            return 0;
        }
    }
}
