/*
 * Derives one effective pose ID and height offset from main, custom, mount and wing inputs,
 * recomputing both in FlushPoseID whenever a setter changes an input. The order of precedence is
 * the custom pose when enabled, then mounting, then winging, then main. Callers read only the
 * derived PoseID and HeightOffset.
 */
namespace ActorSystem
{
	public class PoseIDManager
    {
        /// <summary>
        /// mPoseID and mHeightOffset are outputs written only by FlushPoseID; every other field is
        /// an input.
        /// </summary>
        private int mPoseID;
        private float mHeightOffset;
        private int mMainPoseID;
        private float mMainOffset;
        private bool mEnableCustomPoseID;
        private int mCustomPoseID;
        private bool mIsMounting;
        private int mMountPoseID;
        private float mMountOffset;
        private bool mIsWinging;
        private int mWingPoseID;
        private float mWingOffset;

        /// <summary>
        /// Reads 0 until some setter has run, since FlushPoseID is the only writer.
        /// </summary>
        public int PoseID
        {
            get { return mPoseID; }
        }

        public float HeightOffset
        {
            get { return mHeightOffset; }
        }

        /// <summary>
        /// Write-only; unlike the guarded setters below, this setter and MainOffset recompute even
        /// when the value is unchanged.
        /// </summary>
        public int MainPoseID
        {
            set
            {
                mMainPoseID = value;
                FlushPoseID();
            }
        }

        public float MainOffset
        {
            set
            {
                mMainOffset = value;
                FlushPoseID();
            }
        }

        public bool EnableCustomPoseID
        {
            set
            {
                if (mEnableCustomPoseID != value)
                {
                    mEnableCustomPoseID = value;
                    FlushPoseID();
                }
            }
        }

        public int CustomPoseID
        {
            set
            {
                if (mCustomPoseID != value)
                {
                    mCustomPoseID = value;
                    FlushPoseID();
                }
            }
        }

        public bool IsMounting
        {
            get { return mIsMounting; }
            set
            {
                if (mIsMounting != value)
                {
                    mIsMounting = value;
                    FlushPoseID();
                }
            }
        }

        public int MountPoseID
        {
            set
            {
                if (mMountPoseID != value)
                {
                    mMountPoseID = value;
                    FlushPoseID();
                }
            }
        }

        public float MountOffset
        {
            set
            {
                if (mMountOffset != value)
                {
                    mMountOffset = value;
                    FlushPoseID();
                }
            }
        }

        public bool IsWinging
        {
            get { return mIsWinging; }
            set
            {
                if (mIsWinging != value)
                {
                    mIsWinging = value;
                    FlushPoseID();
                }
            }
        }

        public int WingPoseID
        {
            set
            {
                if (mWingPoseID != value)
                {
                    mWingPoseID = value;
                    FlushPoseID();
                }
            }
        }

        public float WingOffset
        {
            set
            {
                if (mWingOffset != value)
                {
                    mWingOffset = value;
                    FlushPoseID();
                }
            }
        }


        private void FlushPoseID()
        {
            if (!mEnableCustomPoseID)
            {
                if(mIsMounting)
                {
                    // Mounting wins over winging when both flags are set, and it uses the mount
                    // offset with no fallback to the main offset.
                    mPoseID = mMountPoseID;
                    mHeightOffset = mMountOffset;
                }
                else if (mIsWinging)
                {
                    mPoseID = mWingPoseID;
                    // A wing offset of zero or less falls back to the main offset: wing 0 with
                    // main 1.2 gives 1.2, while wing 0.5 gives 0.5.
                    mHeightOffset = mWingOffset>0? mWingOffset: mMainOffset;
                }
                else
                {
                    mPoseID = mMainPoseID;
                    mHeightOffset = mMainOffset;
                }
            }
            else
            {
                // The custom pose always takes the main offset and ignores mount and wing state.
                // Turning EnableCustomPoseID off restores whichever of those applies.
                mPoseID = mCustomPoseID;
                mHeightOffset = mMainOffset;
            }
        }
    }
}
