/*
 * Derives from Singleton and loads three sprite tables from RawFile data: the sprite atlas index
 * and the 2D animation sprite index, both SpriteData, plus the SpriteAnimationLookup. Each Read
 * method replaces its table only when RawFile.ReadData succeeds. The lookup methods dereference
 * those tables directly, so the matching Read call must have run before any lookup. A separate key
 * map filled by KeyReplace lets callers redirect asset names through GetMapAssetName. The static
 * writers serialize a table into a new RawFile and end the write at the given path.
 */
using System.Collections.Generic;

using Common;

using ConfigData;





public class SpriteConfig : Singleton<SpriteConfig>
{

    SpriteData mSpriteConfig;
    SpriteAnimationLookup mSpriteAnimationLookup;
    SpriteData m_2DAnimtionSpriteConfig;

    Dictionary<string, string> mKeyMap = new Dictionary<string, string>();

    public SpriteData GetSpriteData()
    {
        return mSpriteConfig;
    }


    public void KeyReplace(string[] keyList)
    {
        // Reads keyList as key, value pairs, so it needs an even length; {"a","b","c","d"} maps a
        // to b and c to d, and later calls overwrite earlier keys.
        for(var i = 0; i < keyList.Length; i+=2)
        {
            mKeyMap[keyList[i]] = keyList[i + 1];
        }
    }

    public string GetMapAssetName(string key)
    {
        string v;
        if(mKeyMap.TryGetValue(key, out v))
        {
            return v;
        }

        // Unmapped keys come back unchanged.
        return key;
    }
    #region Sprite Atlas

    public string LookupSprite(string key)
    {
        int i = 0;
        // SpriteIndex maps a sprite key to a bundle index, which Assetbundles turns into the
        // bundle name; the result is null when the key is unknown.
        if (mSpriteConfig.SpriteIndex.TryGetValue(key, out i))
        {
            return mSpriteConfig.Assetbundles[i];
        }
        return null;
    }

    public int GetSpriteSize(string key)
    {
        // Returns 0 when no sizes were loaded or the key has none.
        int size = 0;
        if (mSpriteConfig.IconSize != null)
            mSpriteConfig.IconSize.TryGetValue(key, out size);

        return size;
    }

    public string Lookup2DAnimationSprite(string key)
    {
        int i = 0;
        if (m_2DAnimtionSpriteConfig.SpriteIndex.TryGetValue(key, out i))
        {
            return m_2DAnimtionSpriteConfig.Assetbundles[i];
        }
        return null;
    }
    #endregion


    #region SpriteAnimation

    public SpriteAnimationLookup GetSpriteAnimationLookup()
    {
        return mSpriteAnimationLookup;
    }

    public SpriteAnimationLookupData LookupSpriteAnimation(string key)
    {
        SpriteAnimationLookupData value = null;
        mSpriteAnimationLookup.mSpriteAnimationLookupData.TryGetValue(key, out value);
        return value;
    }

    #endregion

    #region Sprite 
    public bool ReadSpriteAtlas(string root, string localUrl)
    {
        RawFile file = new RawFile();
        // Returns true in every case; when ReadData fails, the previous table is kept.
        if (file.ReadData(root, localUrl))
        {
            mSpriteConfig = new SpriteData();
            mSpriteConfig.Read(file);
        }
        return true;
    }


    public bool ReadSpriteAnimation(string root, string localUrl)
    {
        RawFile file = new RawFile();
        if (file.ReadData(root, localUrl))
        {
            mSpriteAnimationLookup = new SpriteAnimationLookup();
            mSpriteAnimationLookup.Read(file);
        }
        return true;
    }


    public bool Read2DAnimationSprite(string root, string localUrl)
    {
        RawFile file = new RawFile();
        if (file.ReadData(root, localUrl))
        {
            m_2DAnimtionSpriteConfig = new SpriteData();
            m_2DAnimtionSpriteConfig.Read(file);
        }
        return true;
    }

    #endregion



    #region Writer
    public static bool WriteSpriteAnimation(SpriteAnimationLookup lookup, string localUrl)
    {
        ConfigData.RawFile file = new ConfigData.RawFile();
        file.StartWrite(4096);
        lookup.Write(file);
        file.EndWrite(localUrl);
        return true;
    }

    public static bool WriteSpriteAtlas(SpriteData spconfig, string localUrl)
    {
        ConfigData.RawFile file = new ConfigData.RawFile();
        file.StartWrite(4096);
        spconfig.Write(file);
        file.EndWrite(localUrl);
        return true;
    }

    #endregion
}
