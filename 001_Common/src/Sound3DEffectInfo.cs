/*
 * Binds one AudioSource to a looping, fully 3D clip loaded from an asset bundle. Play requests a
 * load only when the bundle or asset name changes, and it passes the names along so the callback
 * can match them. The callback registers the asset reference with SoundManager and keeps it in the
 * holder before playing.
 */
using UnityEngine;

using AssetBundleSystem;

public class Sound3DEffectInfo
{
    private AudioSource _mAudioSource = null;

	private float _mVolWeight = 1;	
	public float volWeight
	{
		get { return _mVolWeight; }
		set { _mVolWeight = value; }
	}

    public AudioSource AudioSource
    {
        get { return _mAudioSource; }
        set { _mAudioSource = value; }
    }

	protected AssetRefHolder m_assetRefHolder = new AssetRefHolder();
    public IAssetRef assetRef { get { return m_assetRefHolder.assetRef; } set { m_assetRefHolder.assetRef = value; } }

    private string _mBundleName;

    private string _mAssetName;

    public void Play(string bundleName, string assetName)
    {
        if (_mBundleName != bundleName || _mAssetName != assetName)
        {
            _mBundleName = bundleName;
            _mAssetName = assetName;
            const int kMaxRetryCount = 1;
            AssetBundleSystem.Loader.AssetLoader.LoadAsset<AudioClip>(new object[] { bundleName, assetName }, _mBundleName, _mAssetName, false, kMaxRetryCount,
                new AssetBundleSystem.Loader.LoadAssetRefCallback<AudioClip>(OnResourceLoaded));
        }
    }

	void OnResourceLoaded(object[] data, AudioClip clip, IAssetRef newAssetRef)
    {
        // A load for a track asked for before the current one is ignored.
        if ((string)data[0] != _mBundleName || (string)data[1] != _mAssetName)
            return;
        if(clip == null)
        {
            return;
        }

		GameCore.SoundManager.Instance.AddAssetRef(newAssetRef);
		assetRef = newAssetRef;

        AudioSource audioSource = _mAudioSource;

        // Reloading the clip already assigned leaves playback running instead of restarting it.
        if(audioSource.clip != clip)
        {
            audioSource.clip = clip;
            audioSource.Play();
        }

        // A spatialBlend of 1 makes the source fully 3D, so the position and distances set by the
        // caller apply.
        audioSource.spatialBlend = 1;
        audioSource.loop = true;
    }
}
