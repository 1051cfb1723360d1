/*
 * WeakPtr typed to RefHolder; emptyptr is a shared static field that starts as null.
 */
namespace Common
{
    public class RefHolderPtr : WeakPtr<RefHolder>
    {
        public static RefHolderPtr emptyptr = null;

        public RefHolderPtr()
            : base()
        {
        }

        public RefHolderPtr(RefHolder o)
            : base(o)
        {
        }
    }
}
