/*
 * A part slot that passes its arguments to AttachmentSlot and creates both a BoneFinder and a
 * NodeFinder, each owned by this slot, with the NodeFinder also holding the actor builder.
 */
using Common;
using ConfigData;
using Pools;

namespace ActorSystem
{
    public class AttachmentPartSlot : AttachmentSlot
    {

        public AttachmentPartSlot(
            ActorModelBuilder actorBuilder,
            OnAttachmentSlotLoad cb,
            eBodyParts partID,
            string name,
            bool isRenderEnable,
            int rendererLayer,
            int rendererLOD,
            bool preloadExtendAnimations,
            string clockID,
            string materialKeyword)
            : base(actorBuilder, cb, partID, name, isRenderEnable, rendererLayer, rendererLOD, preloadExtendAnimations, clockID, materialKeyword)
        {
            m_BoneFinder = new BoneFinder { m_Owner = this };
            m_NodeFinder = new NodeFinder { m_Owner = this, m_Builder = actorBuilder };
        }
    }
}
