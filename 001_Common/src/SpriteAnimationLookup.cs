/*
 * Holds a name-to-entry table for sprite animations, where each entry gives a size and an asset
 * bundle name, and moves it between a versioned binary RawFile and JSON. Write and Read use the
 * same record layout: the version, the entry count, then key, size and bundle name per entry, so
 * the two must change together. ToJson flattens the dictionary into SpriteAnimationJson, because
 * JsonUtility cannot serialize a Dictionary directly.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.IO;

using System.Security.Cryptography;
using ConfigData;
public class SpriteAnimationLookupData
{
    public int size;
    public string assetbundlename;
    public SpriteAnimationLookupData(string _assetbundlename,int _size)
    {
        this.size = _size;
        this.assetbundlename = _assetbundlename;
    }
}
public class SpriteAnimationJson
{
    public int fileVersion = 0;
    public int num = 0;
    
    public SpriteAnimationArray[] array;
    /// <summary>
    /// The attribute marks SpriteAnimationArray, which lets JsonUtility write each element of the
    /// array field.
    /// </summary>
    [Serializable]

    public class SpriteAnimationArray
    {
        public string name;
        public int size;
        public string assetbundlename;
  

    }






}
public class SpriteAnimationLookup
{
    public static int FileVersion = 1;

    public Dictionary<string, SpriteAnimationLookupData> mSpriteAnimationLookupData;
    
    public void Write(RawFile file)
    {

        RawFileWritter.Write(file, FileVersion);
        // Throws if mSpriteAnimationLookupData was never assigned, so it must be filled before
        // writing.
        RawFileWritter.Write(file, mSpriteAnimationLookupData.Count);
        
        foreach (var i in mSpriteAnimationLookupData)
        {
            RawFileWritter.Write(file, i.Key);
            RawFileWritter.Write(file, i.Value.size);
            RawFileWritter.Write(file, i.Value.assetbundlename);
      
        }

    }

    public string ToJson()
    {
        List<SpriteAnimationJson.SpriteAnimationArray> array = new List<SpriteAnimationJson.SpriteAnimationArray>();
        foreach (var i in mSpriteAnimationLookupData)
        {

            SpriteAnimationJson.SpriteAnimationArray arrayData = new SpriteAnimationJson.SpriteAnimationArray();
            arrayData.name = i.Key;
            arrayData.assetbundlename = i.Value.assetbundlename;
            arrayData.size = i.Value.size;
            array.Add(arrayData);

        }

        SpriteAnimationJson data = new SpriteAnimationJson() { fileVersion = FileVersion, num = mSpriteAnimationLookupData.Count, array = array.ToArray() };
        return JsonUtility.ToJson(data);
    }

    public void Read(RawFile file)
    {


        int ver = RawFileReaderUtils.intRead(file);
        // On a version mismatch the method logs and returns with mSpriteAnimationLookupData
        // unchanged, leaving the rest of the file unread.
        if (FileVersion != ver)
        {
            UnityEngine.Debug.LogErrorFormat("File version not match {0} {1} {2}", ver, FileVersion, file.FileName);
            return;
        }


        int count = RawFileReaderUtils.intRead(file);
        // A zero count leaves the dictionary as before, which is null on a new instance; a
        // repeated key makes Add throw.
        if (count > 0)
        {
            mSpriteAnimationLookupData = new Dictionary<string, SpriteAnimationLookupData>();
            for (int i = 0; i < count; i++)
            {
                string key = RawFileReaderUtils.stringRead(file);
                int size = RawFileReaderUtils.intRead(file);
                string assetbundlename = RawFileReaderUtils.stringRead(file);

                mSpriteAnimationLookupData.Add(key, new SpriteAnimationLookupData(assetbundlename,size));
            }
        }
        


        // Bytes left after the last entry mean the layout written and the layout read disagree.
        if (!file.EndOfFile())
        {
            UnityEngine.Debug.LogErrorFormat("RawFile error {0}", file.FileName);
        }
       

    }


}
