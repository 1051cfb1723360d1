// Stand-in for UnityEngine.EventSystems.UIBehaviour: the base of the UI components, with the
// life-cycle messages as overridable methods.
namespace UnityEngine.EventSystems
{
    public abstract partial class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }

        // Sent by RectTransform when the size of its rect changes.
        protected virtual void OnRectTransformDimensionsChange() { }

        internal void SendRectTransformDimensionsChange()
        {
            OnRectTransformDimensionsChange();
        }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }
}
