// Stand-in for Emgu CV's Emgu.Util.UnmanagedObject: Ptr is a handle that CvInvoke turns back into
// the object, in place of the native OpenCV pointer.
using System;
using System.Runtime.InteropServices;

namespace Emgu.Util
{
    public abstract class UnmanagedObject
    {
        private GCHandle handle;

        public IntPtr Ptr
        {
            get
            {
                if (!handle.IsAllocated)
                    handle = GCHandle.Alloc(this, GCHandleType.Weak);
                return GCHandle.ToIntPtr(handle);
            }
        }

        public static implicit operator IntPtr(UnmanagedObject obj)
        {
            return obj == null ? IntPtr.Zero : obj.Ptr;
        }

        /// <summary>The object a Ptr stands for, or null when it is gone.</summary>
        internal static object FromPtr(IntPtr ptr)
        {
            return ptr == IntPtr.Zero ? null : GCHandle.FromIntPtr(ptr).Target;
        }

        ~UnmanagedObject()
        {
            if (handle.IsAllocated)
                handle.Free();
        }
    }
}
