// Stand-in for the vendor's native control set: the tables its controls share in one process.
// An int cannot hold an address of this 64-bit process, so memory blocks are handed out by number.
using System.Collections.Generic;

namespace DorroNo.Stubs
{
    /// <summary>Control links: the number a phone control hands out and other controls find it by.</summary>
    public static class ControlLinks
    {
        private static readonly Dictionary<int, object> Controls = new Dictionary<int, object>();
        private static int next = 1000;

        public static int Register(object control)
        {
            lock (Controls)
            {
                Controls.Add(++next, control);
                return next;
            }
        }

        /// <summary>The control registered under <paramref name="link"/>, or null.</summary>
        public static object Find(int link)
        {
            object control;
            lock (Controls) return Controls.TryGetValue(link, out control) ? control : null;
        }
    }

    /// <summary>Memory blocks that stand-in controls hand out as int "pointers".</summary>
    public static class MemoryBlocks
    {
        private static readonly Dictionary<int, byte[]> Blocks = new Dictionary<int, byte[]>();
        private static int next = 0x10000;

        public static int Add(byte[] data)
        {
            lock (Blocks)
            {
                next += 0x10000;
                Blocks.Add(next, data);
                return next;
            }
        }

        /// <summary>The block handed out as <paramref name="pointer"/>, or null.</summary>
        public static byte[] Get(int pointer)
        {
            byte[] data;
            lock (Blocks) return Blocks.TryGetValue(pointer, out data) ? data : null;
        }

        public static bool Release(int pointer)
        {
            lock (Blocks) return Blocks.Remove(pointer);
        }
    }
}
