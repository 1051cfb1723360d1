using System;

namespace ActorSystem
{
    /// <summary>
    /// Body parts an actor can load. SetupBodyParts names the values 0 to 20 by their enum names,
    /// which are the keys of the attachment tables and of the slot tags; the JSON load config gives
    /// parts by number. The numbers are this project's own.
    /// </summary>
    public enum eBodyParts
    {
        None = 0,
        BODY = 1,
        HP_FACE = 2,
        COMMON = 3,
        UNKNOWN = 20,
    }

    /// <summary>
    /// Render groups of an attachment, combined with |= and tested with a bit mask.
    /// </summary>
    [Flags]
    public enum eRenderBody
    {
        eNone = 0,
        eBody = 1,
        eAttachment = 2,
    }

    public enum AttachmentState
    {
        eNone,
        eLoading,
        eActive,
    }

    /// <summary>
    /// Kept by Actor as a field only; no value is read.
    /// </summary>
    public enum eActorPhysicType
    {
    }

    /// <summary>
    /// Kept by Actor and taken by AttachmentBehavior.ShowEffect; no value is read.
    /// </summary>
    public enum EffectQuality
    {
    }
}
