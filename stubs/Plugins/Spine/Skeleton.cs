// Stand-in for the Spine runtime's skeleton instance: Skeleton, Bone, Slot, Skin and the region and
// bounding-box attachments. Bones keep their setup pose (animations are not applied to them) and
// their world positions follow the skeleton's position and scale; skins and attachments really
// change what each slot holds.
using System;
using System.Collections.Generic;

namespace Spine
{
    public abstract partial class Attachment
    {
        public string Name { get; private set; }

        protected Attachment(string name)
        {
            Name = name;
        }
    }

    public partial class RegionAttachment : Attachment
    {
        public string Path;
        public float X, Y, Rotation, ScaleX = 1f, ScaleY = 1f, Width, Height;
        public object RendererObject;
        public float RegionOffsetX, RegionOffsetY, RegionWidth, RegionHeight, RegionOriginalWidth, RegionOriginalHeight;
        // The four corners in the bone's space (x, y pairs) and their texture coordinates.
        public float[] Offset = new float[8];
        public float[] UVs = new float[8];

        public RegionAttachment(string name) : base(name)
        {
        }

        public void SetUVs(float u, float v, float u2, float v2, bool rotate)
        {
            if (rotate)
            {
                UVs = new float[] { u2, v2, u, v2, u, v, u2, v };
            }
            else
            {
                UVs = new float[] { u, v2, u, v, u2, v, u2, v2 };
            }
        }

        // The corners from the region's size and offsets, scaled, rotated and placed at X, Y.
        public void UpdateOffset()
        {
            // With RegionOriginalWidth or Height at 0, as after SkeletonJson here, which fills no
            // region fields, the scale falls back to ScaleX or ScaleY and the quad spans Width by
            // Height; the runtime divides without this check. Example: Width 64, ScaleX 1, no
            // region gives corners at x -32 and 32.
            float regionScaleX = RegionOriginalWidth > 0 ? Width / RegionOriginalWidth * ScaleX : ScaleX;
            float regionScaleY = RegionOriginalHeight > 0 ? Height / RegionOriginalHeight * ScaleY : ScaleY;
            float localX = -Width / 2 * ScaleX + RegionOffsetX * regionScaleX;
            float localY = -Height / 2 * ScaleY + RegionOffsetY * regionScaleY;
            float localX2 = localX + (RegionWidth > 0 ? RegionWidth * regionScaleX : Width * ScaleX);
            float localY2 = localY + (RegionHeight > 0 ? RegionHeight * regionScaleY : Height * ScaleY);
            double radians = Rotation * Math.PI / 180.0;
            float cos = (float)Math.Cos(radians);
            float sin = (float)Math.Sin(radians);
            float[] xs = { localX, localX, localX2, localX2 };
            float[] ys = { localY, localY2, localY2, localY };
            for (int i = 0; i < 4; ++i)
            {
                Offset[i * 2] = xs[i] * cos - ys[i] * sin + X;
                Offset[i * 2 + 1] = xs[i] * sin + ys[i] * cos + Y;
            }
        }
    }

    public partial class BoundingBoxAttachment : Attachment
    {
        // The polygon in its bone's space, as x, y pairs.
        public float[] Vertices = new float[0];

        public BoundingBoxAttachment(string name) : base(name)
        {
        }
    }

    public partial class Skin
    {
        public partial struct SkinEntry
        {
            public int SlotIndex { get; private set; }
            public string Name { get; private set; }
            public Attachment Attachment { get; private set; }

            public SkinEntry(int slotIndex, string name, Attachment attachment)
            {
                SlotIndex = slotIndex;
                Name = name;
                Attachment = attachment;
            }
        }

        readonly Dictionary<KeyValuePair<int, string>, SkinEntry> attachments = new Dictionary<KeyValuePair<int, string>, SkinEntry>();

        public string Name { get; private set; }
        public ExposedList<BoneData> Bones = new ExposedList<BoneData>();
        public ExposedList<ConstraintData> Constraints = new ExposedList<ConstraintData>();

        public Skin(string name)
        {
            Name = name;
        }

        public ICollection<SkinEntry> Attachments
        {
            get { return attachments.Values; }
        }

        public void SetAttachment(int slotIndex, string name, Attachment attachment)
        {
            attachments[new KeyValuePair<int, string>(slotIndex, name)] = new SkinEntry(slotIndex, name, attachment);
        }

        public Attachment GetAttachment(int slotIndex, string name)
        {
            SkinEntry entry;
            return attachments.TryGetValue(new KeyValuePair<int, string>(slotIndex, name), out entry) ? entry.Attachment : null;
        }

        public ICollection<SkinEntry> GetAttachments()
        {
            return new List<SkinEntry>(attachments.Values);
        }

        // Adds the other skin's bones, constraints and attachments to this one.
        public void AddSkin(Skin skin)
        {
            foreach (BoneData bone in skin.Bones)
            {
                if (!Bones.Contains(bone))
                {
                    Bones.Add(bone);
                }
            }
            foreach (ConstraintData constraint in skin.Constraints)
            {
                if (!Constraints.Contains(constraint))
                {
                    Constraints.Add(constraint);
                }
            }
            foreach (SkinEntry entry in skin.Attachments)
            {
                SetAttachment(entry.SlotIndex, entry.Name, entry.Attachment);
            }
        }
    }

    public partial class Bone
    {
        public BoneData Data { get; private set; }
        public Skeleton Skeleton { get; private set; }
        public Bone Parent { get; private set; }
        public float X, Y, Rotation, ScaleX, ScaleY;
        public float WorldX { get; private set; }
        public float WorldY { get; private set; }
        // The world transform's 2x2 part.
        float a = 1f, b, c, d = 1f;

        public Bone(BoneData data, Skeleton skeleton, Bone parent)
        {
            Data = data;
            Skeleton = skeleton;
            Parent = parent;
            SetToSetupPose();
        }

        public void SetToSetupPose()
        {
            X = Data.X;
            Y = Data.Y;
            Rotation = Data.Rotation;
            ScaleX = Data.ScaleX;
            ScaleY = Data.ScaleY;
        }

        public void UpdateWorldTransform()
        {
            // A child always takes its parent's full 2x2 transform; the runtime also applies shear
            // and each bone's transform mode (such as ignoring the parent's rotation or scale),
            // which this BoneData does not hold.
            double radians = Rotation * Math.PI / 180.0;
            float la = (float)Math.Cos(radians) * ScaleX, lb = -(float)Math.Sin(radians) * ScaleY;
            float lc = (float)Math.Sin(radians) * ScaleX, ld = (float)Math.Cos(radians) * ScaleY;
            if (Parent == null)
            {
                float sx = Skeleton.ScaleX, sy = Skeleton.ScaleY;
                a = la * sx;
                b = lb * sx;
                c = lc * sy;
                d = ld * sy;
                WorldX = X * sx + Skeleton.X;
                WorldY = Y * sy + Skeleton.Y;
                return;
            }
            WorldX = Parent.a * X + Parent.b * Y + Parent.WorldX;
            WorldY = Parent.c * X + Parent.d * Y + Parent.WorldY;
            a = Parent.a * la + Parent.b * lc;
            b = Parent.a * lb + Parent.b * ld;
            c = Parent.c * la + Parent.d * lc;
            d = Parent.c * lb + Parent.d * ld;
        }

        // A point in this bone's space, in the skeleton's.
        public void LocalToWorld(float localX, float localY, out float worldX, out float worldY)
        {
            worldX = a * localX + b * localY + WorldX;
            worldY = c * localX + d * localY + WorldY;
        }
    }

    public partial class Slot
    {
        public SlotData Data { get; private set; }
        public Bone Bone { get; private set; }
        public Skeleton Skeleton { get { return Bone.Skeleton; } }
        public float R = 1f, G = 1f, B = 1f, A = 1f;
        Attachment attachment;

        public Slot(SlotData data, Bone bone)
        {
            Data = data;
            Bone = bone;
        }

        public Attachment Attachment
        {
            get { return attachment; }
            // Only stores the value; the runtime's setter, when the attachment changes, also
            // resets the slot's attachment time and clears its deform vertices.
            set { attachment = value; }
        }

        public void SetToSetupPose()
        {
            R = Data.R;
            G = Data.G;
            B = Data.B;
            A = Data.A;
            Attachment = Data.AttachmentName == null ? null : Skeleton.GetAttachment(Data.Index, Data.AttachmentName);
        }
    }

    public partial class Skeleton
    {
        public SkeletonData Data { get; private set; }
        public ExposedList<Bone> Bones = new ExposedList<Bone>();
        public ExposedList<Slot> Slots = new ExposedList<Slot>();
        public ExposedList<Slot> DrawOrder = new ExposedList<Slot>();
        Skin skin;
        public float X, Y, ScaleX = 1f, ScaleY = 1f;

        public Skeleton(SkeletonData data)
        {
            Data = data;
            foreach (BoneData boneData in data.Bones)
            {
                Bone parent = boneData.Parent == null ? null : Bones.Items[boneData.Parent.Index];
                Bones.Add(new Bone(boneData, this, parent));
            }
            foreach (SlotData slotData in data.Slots)
            {
                Slot slot = new Slot(slotData, Bones.Items[slotData.BoneData.Index]);
                Slots.Add(slot);
                DrawOrder.Add(slot);
            }
            SetToSetupPose();
            UpdateWorldTransform();
        }

        public Skin Skin
        {
            get { return skin; }
            set { SetSkin(value); }
        }

        public Bone RootBone
        {
            get { return Bones.Count == 0 ? null : Bones.Items[0]; }
        }

        public Bone FindBone(string name)
        {
            foreach (Bone bone in Bones)
            {
                if (bone.Data.Name == name)
                {
                    return bone;
                }
            }
            return null;
        }

        public Slot FindSlot(string name)
        {
            foreach (Slot slot in Slots)
            {
                if (slot.Data.Name == name)
                {
                    return slot;
                }
            }
            return null;
        }

        // The skin's attachment, else the default skin's.
        public Attachment GetAttachment(int slotIndex, string name)
        {
            Attachment attachment = Skin != null ? Skin.GetAttachment(slotIndex, name) : null;
            if (attachment == null && Data.DefaultSkin != null)
            {
                attachment = Data.DefaultSkin.GetAttachment(slotIndex, name);
            }
            return attachment;
        }

        public void SetAttachment(string slotName, string attachmentName)
        {
            Slot slot = FindSlot(slotName);
            if (slot == null)
            {
                throw new ArgumentException("Slot not found: " + slotName, "slotName");
            }
            Attachment attachment = null;
            if (attachmentName != null)
            {
                attachment = GetAttachment(slot.Data.Index, attachmentName);
                if (attachment == null)
                {
                    throw new ArgumentException("Attachment not found: " + attachmentName + ", for slot: " + slotName, "attachmentName");
                }
            }
            slot.Attachment = attachment;
        }

        public void SetSkin(string skinName)
        {
            Skin skin = Data.FindSkin(skinName);
            if (skin == null)
            {
                throw new ArgumentException("Skin not found: " + skinName, "skinName");
            }
            SetSkin(skin);
        }

        // Slots that showed an attachment of the old skin show the new skin's of the same name;
        // with no old skin, each slot shows its setup attachment from the new skin.
        public void SetSkin(Skin newSkin)
        {
            if (newSkin == skin)
            {
                return;
            }
            if (newSkin != null)
            {
                foreach (Slot slot in Slots)
                {
                    if (Skin != null && slot.Attachment != null)
                    {
                        // Matches by the current attachment's own Name, for any slot showing an
                        // attachment; the runtime instead goes through the old skin's entries,
                        // acts only on slots still showing one of them, and looks up that entry's
                        // key, which differs from Name when the JSON gives the attachment a
                        // separate name.
                        Attachment attachment = newSkin.GetAttachment(slot.Data.Index, slot.Attachment.Name);
                        if (attachment != null)
                        {
                            slot.Attachment = attachment;
                        }
                    }
                    else if (Skin == null && slot.Data.AttachmentName != null)
                    {
                        Attachment attachment = newSkin.GetAttachment(slot.Data.Index, slot.Data.AttachmentName);
                        if (attachment != null)
                        {
                            slot.Attachment = attachment;
                        }
                    }
                }
            }
            skin = newSkin;
            UpdateCache();
        }

        // Bone and constraint order would be rebuilt here; the stand-in keeps bones in data order.
        public void UpdateCache()
        {
        }

        public void SetToSetupPose()
        {
            SetBonesToSetupPose();
            SetSlotsToSetupPose();
        }

        public void SetBonesToSetupPose()
        {
            foreach (Bone bone in Bones)
            {
                bone.SetToSetupPose();
            }
        }

        public void SetSlotsToSetupPose()
        {
            DrawOrder.Clear();
            foreach (Slot slot in Slots)
            {
                DrawOrder.Add(slot);
                slot.SetToSetupPose();
            }
        }

        public void UpdateWorldTransform()
        {
            // Constraints are not run; the runtime updates bones and IK, transform and path
            // constraints in its cached order.
            foreach (Bone bone in Bones)
            {
                bone.UpdateWorldTransform();
            }
        }
    }

    // The skeleton's bounding-box attachments in skeleton space, for hit tests.
    public partial class SkeletonBounds
    {
        readonly List<BoundingBoxAttachment> boxes = new List<BoundingBoxAttachment>();
        readonly List<float[]> polygons = new List<float[]>();
        float minX, minY, maxX, maxY;

        public void Update(Skeleton skeleton, bool updateAabb)
        {
            // updateAabb is ignored and the box is always computed; the runtime leaves the box
            // unbounded when it is false. Vertices are taken as plain bone-space pairs; the
            // runtime also handles weighted ones.
            boxes.Clear();
            polygons.Clear();
            minX = minY = float.MaxValue;
            maxX = maxY = float.MinValue;
            foreach (Slot slot in skeleton.Slots)
            {
                BoundingBoxAttachment box = slot.Attachment as BoundingBoxAttachment;
                if (box == null)
                {
                    continue;
                }
                float[] polygon = new float[box.Vertices.Length];
                for (int i = 0; i + 1 < polygon.Length; i += 2)
                {
                    slot.Bone.LocalToWorld(box.Vertices[i], box.Vertices[i + 1], out polygon[i], out polygon[i + 1]);
                    minX = Math.Min(minX, polygon[i]);
                    maxX = Math.Max(maxX, polygon[i]);
                    minY = Math.Min(minY, polygon[i + 1]);
                    maxY = Math.Max(maxY, polygon[i + 1]);
                }
                boxes.Add(box);
                polygons.Add(polygon);
            }
        }

        public bool AabbContainsPoint(float x, float y)
        {
            return x >= minX && x <= maxX && y >= minY && y <= maxY;
        }

        // The first bounding box whose polygon holds the point, or null.
        public BoundingBoxAttachment ContainsPoint(float x, float y)
        {
            for (int p = 0; p < polygons.Count; ++p)
            {
                float[] v = polygons[p];
                bool inside = false;
                for (int i = 0, j = v.Length - 2; i < v.Length; j = i, i += 2)
                {
                    if ((v[i + 1] > y) != (v[j + 1] > y) && x < (v[j] - v[i]) * (y - v[i + 1]) / (v[j + 1] - v[i + 1]) + v[i])
                    {
                        inside = !inside;
                    }
                }
                if (inside)
                {
                    return boxes[p];
                }
            }
            return null;
        }
    }
}
