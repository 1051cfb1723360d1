// Stand-in for UnityEngine.AssetBundleRequest and UnityEngine.AssetBundleCreateRequest: the load
// runs on the frame after the request, then the request is done.
using System;

namespace UnityEngine
{
    public partial class AssetBundleRequest : AsyncOperation
    {
        readonly Func<Object[]> m_Load;
        Object[] m_Assets;

        internal AssetBundleRequest(Func<Object[]> load)
        {
            m_Load = load;
            Begin();
        }

        internal override bool Step()
        {
            m_Assets = m_Load();
            return true;
        }

        public Object asset { get { return m_Assets != null && m_Assets.Length > 0 ? m_Assets[0] : null; } }

        public Object[] allAssets { get { return m_Assets ?? new Object[0]; } }
    }

    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        readonly Func<AssetBundle> m_Load;

        internal AssetBundleCreateRequest(Func<AssetBundle> load)
        {
            m_Load = load;
            Begin();
        }

        internal override bool Step()
        {
            assetBundle = m_Load();
            return true;
        }

        public AssetBundle assetBundle { get; private set; }
    }
}
