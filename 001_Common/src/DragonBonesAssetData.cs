/*
 * Stores the index tables that locate DragonBones displays and armatures. There are four string
 * tables of bundle, data, armature and slot names, and two dictionaries that map a file name to
 * index lists into those tables. Write and Read share one binary layout in a RawFile: the version,
 * then each string table as a count plus strings, then DisplayIndex entries as a key plus five
 * ints, then BodyIndex entries as a key plus four ints. Read must consume fields in exactly the
 * order Write emits them, and it checks that the file ends right after the last entry.
 */
using System;
using System.Collections.Generic;
using ConfigData;


public class DragonBonesAssetData
{
    /// <summary>
    /// Written first and compared on Read, so a file written under another value is rejected.
    /// </summary>
    public static int FileVersion = 2;

    // 引用DragonBones的prefab资源
    public List<string> AssetBundles = new List<string>();
    // DragonBonesData名字资源
    public List<string> DragonBonesName = new List<string>();
    // 骨骼名称
    public List<string> ArmatureName = new List<string>();
    // 插槽名称
    public List<string> SlotName = new List<string>();
    // 最终资源的索引   结果为空不加入
    // {"insideslot_fangbianmian.png", {0, 0, 0, 0, 0}}
    // key 图片名字.png
    // value 第一位是prefab在AssetBundles的索引
    //       第二位是DragonBonesData在DragonBonesName的索引
    //       第三位是骨骼名称的索引
    //       第四位是插槽名称的索引
    //       第五位是插槽里的display的display的索引
    public Dictionary<string, List<int>> DisplayIndex = new Dictionary<string, List<int>>();
    // {"inside_Clothes.xml", {0, 0, 0, 0}}
    // key 骨骼数据名字.xml
    // value 第一位是prefab在AssetBundles的索引
    //       第二位是DragonBonesData在DragonBonesName的索引
    //       第三位是骨骼名称的索引
    //       第四位是插槽名称的索引
    public Dictionary<string, List<int>> BodyIndex = new Dictionary<string, List<int>>();

    public void Write(RawFile file)
    {
        RawFileWritter.Write(file, FileVersion);

        // 上面四张表
        RawFileWritter.Write(file, AssetBundles.Count);
        foreach (var i in AssetBundles)
        {
            RawFileWritter.Write(file, i);
        }
        RawFileWritter.Write(file, DragonBonesName.Count);
        foreach (var i in DragonBonesName)
        {
            RawFileWritter.Write(file, i);
        }
        RawFileWritter.Write(file, ArmatureName.Count);
        foreach (var i in ArmatureName)
        {
            RawFileWritter.Write(file, i);
        }
        RawFileWritter.Write(file, SlotName.Count);
        foreach (var i in SlotName)
        {
            RawFileWritter.Write(file, i);
        }

        // 最后两张表
        RawFileWritter.Write(file, DisplayIndex.Count);
        // Each value must hold at least five ints, and only the first five are written; for
        // example {2, 0, 1, 3, 0} resolves to AssetBundles[2], DragonBonesName[0],
        // ArmatureName[1], SlotName[3] and display 0.
        foreach (var i in DisplayIndex)
        {
            // key
            RawFileWritter.Write(file, i.Key);
            // value
            RawFileWritter.Write(file, i.Value[0]);
            RawFileWritter.Write(file, i.Value[1]);
            RawFileWritter.Write(file, i.Value[2]);
            RawFileWritter.Write(file, i.Value[3]);
            RawFileWritter.Write(file, i.Value[4]);
        }

        RawFileWritter.Write(file, BodyIndex.Count);
        // Each BodyIndex value needs at least four ints, and exactly four are written.
        foreach (var i in BodyIndex)
        {
            // key
            RawFileWritter.Write(file, i.Key);
            // value
            RawFileWritter.Write(file, i.Value[0]);
            RawFileWritter.Write(file, i.Value[1]);
            RawFileWritter.Write(file, i.Value[2]);
            RawFileWritter.Write(file, i.Value[3]);
        }
    }

    public void Read(RawFile file)
    {
        // 版本验证
        int ver = RawFileReaderUtils.intRead(file);
        // On a mismatch the method logs and returns, leaving every table as it was and the rest of
        // the file unread.
        if (FileVersion != ver)
        {
            UnityEngine.Debug.LogErrorFormat("File version not match {0} {1} {2}", ver, FileVersion, file.FileName);
            return;
        }

        // 读取上面4张表
        int count = RawFileReaderUtils.intRead(file);
        // A zero count keeps the existing list, which is empty on a new instance.
        if (count > 0)
        {
            AssetBundles = new List<string>(count);

            for (int i = 0; i < count; i++)
            {
                AssetBundles.Add(RawFileReaderUtils.stringRead(file));
            }
        }
            
        count = RawFileReaderUtils.intRead(file);
        if (count > 0)
        {
            DragonBonesName = new List<string>(count);

            for (int i = 0; i < count; i++)
            {
                DragonBonesName.Add(RawFileReaderUtils.stringRead(file));
            }
        }

        count = RawFileReaderUtils.intRead(file);
        if (count > 0)
        {
            ArmatureName = new List<string>(count);

            for (int i = 0; i < count; i++)
            {
                ArmatureName.Add(RawFileReaderUtils.stringRead(file));
            }
        }

        count = RawFileReaderUtils.intRead(file);
        if (count > 0)
        {
            SlotName = new List<string>(count);

            for (int i = 0; i < count; i++)
            {
                SlotName.Add(RawFileReaderUtils.stringRead(file));
            }
        }

        // 读取最后两张表
        count = RawFileReaderUtils.intRead(file);
        // A zero count leaves DisplayIndex as it was.
        if (count > 0)
        {
            DisplayIndex = new Dictionary<string, List<int>>(count);

            for (int i = 0; i < count; i++)
            {
                string key = RawFileReaderUtils.stringRead(file);
                List<int> val = new List<int>(5);
                // Reads exactly five ints per entry, matching Write.
                for (int j = 0; j < 5; j++)
                {
                    // 注意顺序写的是int   读的时候要和顺序一致
                    val.Add(file.ReadInt());
                }
                // A repeated key in the file makes Add throw, stopping the read partway.
                DisplayIndex.Add(key, val); 
            }
        }
        count = RawFileReaderUtils.intRead(file);
        if (count > 0)
        {
            BodyIndex = new Dictionary<string, List<int>>(count);

            for (int i = 0; i < count; i++)
            {
                string key = RawFileReaderUtils.stringRead(file);
                List<int> val = new List<int>(4);
                // Four ints per entry, matching the BodyIndex layout in Write.
                for (int j = 0; j < 4; j++)
                {
                    // 注意顺序写的是int   读的时候要和顺序一致
                    val.Add(file.ReadInt());
                }
                BodyIndex.Add(key, val); 
            }
        }

        // 文件数据正确结束
        if (!file.EndOfFile())
        {
            // Leftover bytes after BodyIndex mean the reader and writer disagree on the layout;
            // the error is only logged, and the tables read so far stay.
            UnityEngine.Debug.LogErrorFormat("RawFile error {0}", file.FileName);
        }
    }
}
