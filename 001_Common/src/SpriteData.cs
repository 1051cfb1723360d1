/*
 * Sprite index table: bundle names stored under integer indices, sprite keys pointing at those
 * indices, and optional per-icon sizes. Replace builds the table by reusing an existing index for
 * a known bundle name or handing out NextIndex for a new one. Write and Read store the table in a
 * versioned RawFile and keep NextIndex, so later Replace calls continue the numbering.
 */
using System.Collections.Generic;
using System;
using System.IO;


using ConfigData;


public class SpriteData
{
    public static int FileVersion = 1;

    public int NextIndex;
    public Dictionary<int, string> Assetbundles;
    public Dictionary<string, int> SpriteIndex;

    public Dictionary<string, int> IconSize;


    public void Replace(string key, string value)
    {
        // If either dictionary is missing, both are recreated empty.
        if (Assetbundles == null || SpriteIndex == null)
        {
            Assetbundles = new Dictionary<int, string>();
            SpriteIndex = new Dictionary<string, int>();
        }

        int i = 0;
        bool found = false;
        // Linear scan for an existing index of the bundle name; starting empty with NextIndex 0,
        // Replace("a","ui") stores ui at 0, Replace("b","ui") reuses 0, and Replace("c","fx")
        // takes 1 and leaves NextIndex at 2.
        foreach (var kv in Assetbundles)
        {
            if (kv.Value == value)
            {
                i = kv.Key;
                found = true;
                break;
            }
        }

        if (found == false)
        {
            i = NextIndex;
            Assetbundles.Add(i, value);
            NextIndex++;
        }

        // An existing key is repointed to the new index.
        var map = SpriteIndex;
        if (map.ContainsKey(key))
            map[key] = i;
        else
            map.Add(key, i);
    }

  
    public void AddIconSize(string icon, int size)
    {
        if (IconSize == null)
            IconSize = new Dictionary<string, int>();

        // The first size recorded for an icon wins, and later duplicates are ignored.
        if (!IconSize.ContainsKey(icon))
            IconSize.Add(icon, size);
    }


    public void Write(RawFile file)
    {

        RawFileWritter.Write(file, FileVersion);

        RawFileWritter.Write(file, NextIndex);

        RawFileWritter.Write(file, Assetbundles.Count);
        foreach(var i in Assetbundles)
        {
            RawFileWritter.Write(file, i.Key);
            RawFileWritter.Write(file, i.Value);
        }

        RawFileWritter.Write(file, SpriteIndex.Count);
        foreach(var i in SpriteIndex)
        {
            RawFileWritter.Write(file, i.Key);
            RawFileWritter.Write(file, i.Value);
        }

        // A missing IconSize writes a zero count, which Read treats as no entries.
        if (IconSize != null)
        {
            RawFileWritter.Write(file, IconSize.Count);
            foreach (var i in IconSize)
            {
                RawFileWritter.Write(file, i.Key);
                RawFileWritter.Write(file, i.Value);
            }
        }
        else
        {
            RawFileWritter.Write(file, 0);
        }
    }


    public void Read(RawFile file)
    {
        int ver = RawFileReaderUtils.intRead(file);
        // On a version mismatch the method logs and returns, leaving every field as it was.
        if (FileVersion != ver)
        {
            UnityEngine.Debug.LogErrorFormat("File version not match {0} {1} {2}", ver, FileVersion, file.FileName);
            return;
        }

        NextIndex = RawFileReaderUtils.intRead(file);

        int count = RawFileReaderUtils.intRead(file);
        // A zero count leaves the matching dictionary unchanged, which is null on a new instance.
        if (count > 0)
        {
            Assetbundles = new Dictionary<int, string>(count);
            for (int i = 0; i < count; i++)
            {
                int key = RawFileReaderUtils.intRead(file);
                string val = RawFileReaderUtils.stringRead(file);
                Assetbundles.Add(key, val); 
            }
        }
        
        count = RawFileReaderUtils.intRead(file);
        if (count > 0)
        {
            SpriteIndex = new Dictionary<string, int>(count);
            for (int i = 0; i < count; i++)
            {
                string key = RawFileReaderUtils.stringRead(file);
                int val = RawFileReaderUtils.intRead(file);
                SpriteIndex.Add(key, val); 
            }
        }

        count = RawFileReaderUtils.intRead(file);
        if(count > 0)
        {
            IconSize = new Dictionary<string, int>(count);
            for(int i = 0; i < count; i++)
            {
                string key = RawFileReaderUtils.stringRead(file);
                int val = RawFileReaderUtils.intRead(file);
                IconSize.Add(key, val);
            }
        }


        // Leftover bytes mean Write and Read no longer agree on the layout.
        if (!file.EndOfFile())
        {
            UnityEngine.Debug.LogErrorFormat("RawFile error {0}", file.FileName);
        }
        

    }


     

}
