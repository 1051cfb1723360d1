// Stand-in for UnityEngine.UI.Selectable.image: the Image the selectable shows its states on.
namespace UnityEngine.UI
{
    public partial class Selectable
    {
        [SerializeField] Graphic m_TargetGraphic;

        public Image image
        {
            get { return m_TargetGraphic as Image; }
            set { m_TargetGraphic = value; }
        }
    }
}
