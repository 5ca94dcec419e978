/*
 * Keeps unmanaged memory made for marshalling alive until it is released: MarshaledString copies a
 * .NET string into an HGlobal block and writes its address into a caller-supplied slot,
 * NativeMemoryHandle owns a native array pointer, and marshal_context disposes whatever disposable
 * nodes sit in its clean-up list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        public context_node_base()
        {
        }

        // most conversions copy the data, so we will need to
        // release this at the end of the context
        public static bool _Needs_Context = true;
    }

    internal class NativeMemoryHandle : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void FreeBuffer()
        {
            // _ptr is reset after freeing, so a second Dispose passes null to delete[], which
            // frees nothing.
            NativeMethods.DeleteArray((void*)_ptr);
            _ptr = null;
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // disposing is ignored, so the buffer is freed on every Dispose path.
            FreeBuffer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    internal class MarshaledString : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe MarshaledString(char** _to_object, string _from_object)
        {
            // The caller gets a raw pointer into this block; it stays valid only until this object
            // is disposed, so the object must be kept, for example in a context's clean-up list,
            // for as long as the pointer is used.
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
            GC.KeepAlive(this);
        }

        private void FreeString()
        {
            // _ip is reset after freeing, so disposing twice frees the block only once.
            if (_ip != IntPtr.Zero)
                Marshal.FreeHGlobal(_ip);
            _ip = IntPtr.Zero;
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            FreeString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void CleanUp()
        {
            // Items are disposed in the order they were added; items that are not IDisposable are
            // skipped, and the list itself is left unchanged.
            foreach (object item in _clean_up_list)
            {
                var disposable = item as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                CleanUp();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
