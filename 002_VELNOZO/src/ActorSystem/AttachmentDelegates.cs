namespace ActorSystem
{
    /// <summary>
    /// A slot finished loading; the flag tells whether its model (for the main slot, the
    /// skeleton) was loaded anew.
    /// </summary>
    public delegate void OnAttachmentSlotLoad(AttachmentSlot slot, bool modelLoaded);

    /// <summary>
    /// An actor's body or attachment finished loading; the flag tells whether the skeleton
    /// changed.
    /// </summary>
    public delegate void OnAttachmentSlotLoadFinish(AttachmentSlot slot, bool skeletonChanged);

    /// <summary>
    /// A slot's model was replaced, so the attachments hung on its old behaviour move to the new
    /// one.
    /// </summary>
    public delegate void OnReparent(AttachmentSlot slot, AttachmentBehavior newBehavior);

    public delegate void FilterCallback(AttachmentSlot slot);
}
