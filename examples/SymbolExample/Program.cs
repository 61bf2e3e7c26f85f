/*
 * Loads a symbol tree from a file and prints it, then connects to PLC 2 on device 0, writes 1500
 * to PLC_1.Line.Speed and reads it back through an access handle built from that path. One result
 * variable carries the first failure from connect to read, and each later step runs only while it
 * is zero. The access handle is freed before the root, which goes last.
 */
using System;
using Melrelio.AGLink;

namespace SymbolExample
{
    /// <summary>
    /// Loads a symbol tree (the stand-in's text format, plant.txt beside the program by default), prints it and reads
    /// PLC_1.Line.Speed from PLC 2 on device 0 through an access handle, after writing it.
    /// </summary>
    internal static class Program
    {
        private const int Timeout = 3000;

        private static int Main(string[] args)
        {
            // A first command-line argument overrides the default file plant.txt in the program's
            // directory.
            string file = args.Length > 0 ? args[0] : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plant.txt");
            IntPtr root = IntPtr.Zero;
            int result = AGL4.Symbolic_LoadAGLinkSymbolsFromFile(file, ref root);
            if (result != 0)
            {
                Console.WriteLine("Loading {0} failed: {1}", file, result);
                return 1;
            }
            Print(root, 0);

            int connNr;
            // Only PLCConnect's result is checked; the return values of these device calls are
            // ignored.
            AGL4.OpenDevice(0);
            AGL4.DialUp(0, Timeout);
            AGL4.InitAdapter(0, Timeout);
            result = AGL4.PLCConnect(0, 2, out connNr, Timeout);
            IntPtr access = IntPtr.Zero;
            int errorPos = 0, size = 0;
            if (result == 0)
                result = AGL4.Symbolic_CreateAccessByPath(root, "PLC_1.Line.Speed", ref access, ref errorPos);
            if (result == 0)
            {
                // The size comes from the access handle, so one size fits both the write and the
                // read buffer.
                AGL4.Symbolic_GetAccessBufferSize(access, ref size);
                var rw = new[] { new AGL4.SymbolicRW { AccessHandle = access, Buffer = new byte[size], BufferLen = size } };
                // Puts 1500 at offset 0 of the buffer, in the layout the access handle expects.
                AGL4.Symbolic_SetAccessBufferInt16(access, rw[0].Buffer, 0, (short)1500);
                result = AGL4.Symbolic_WriteMixEx(connNr, rw, Timeout);
                // A fresh zeroed buffer, so the printed value can only come from the read and not
                // from the bytes just written.
                rw[0].Buffer = new byte[size];
                if (result == 0)
                    result = AGL4.Symbolic_ReadMixEx(connNr, rw, Timeout);
                short speed = 0;
                if (result == 0)
                {
                    AGL4.Symbolic_GetAccessBufferInt16(access, rw[0].Buffer, 0, ref speed);
                    Console.WriteLine("PLC_1.Line.Speed = {0}", speed);
                }
                AGL4.Symbolic_FreeHandle(access);
            }
            // Reports any nonzero result, whether it came from connecting, creating the access,
            // writing or reading.
            if (result != 0)
                Console.WriteLine("Reading PLC_1.Line.Speed failed: {0}", result);
            AGL4.PLCDisconnect(connNr, Timeout);
            AGL4.CloseDevice(0);
            AGL4.Symbolic_FreeHandle(root);
            return result == 0 ? 0 : 1;
        }

        /// <summary>
        /// One line per node: name, system type, and for arrays the bounds of each dimension.
        /// </summary>
        private static void Print(IntPtr node, int depth)
        {
            // Initial values are required because the getters take ref parameters.
            string name = "";
            AGL4.SystemType systemType = AGL4.SystemType.UNDEFINED;
            AGL4.HierarchyType hierarchy = AGL4.HierarchyType.UNDEFINED;
            AGL4.Symbolic_GetName(node, ref name);
            AGL4.Symbolic_GetSystemType(node, ref systemType);
            AGL4.Symbolic_GetHierarchyType(node, ref hierarchy);
            // Two spaces per depth level: a node Line at depth 1 prints as two spaces, Line, a
            // colon and its system type name.
            string line = new string(' ', depth * 2) + name + " : " + systemType;
            // Array nodes end the recursion: bounds are appended per dimension, numbered from 1,
            // so bounds 0..9 and 1..3 add " [0..9] [1..3]", and children are not visited.
            if (hierarchy == AGL4.HierarchyType.ARRAY)
            {
                int dimensions = 0, lower = 0, upper = 0;
                AGL4.Symbolic_GetArrayDimensionCount(node, ref dimensions);
                for (int d = 1; d <= dimensions; d++)
                {
                    AGL4.Symbolic_GetArrayDimension(node, d, ref lower, ref upper);
                    line += string.Format(" [{0}..{1}]", lower, upper);
                }
                Console.WriteLine(line);
                return;
            }
            Console.WriteLine(line);
            int count = 0;
            AGL4.Symbolic_GetChildCount(node, ref count);
            // Children are indexed from 0 to count - 1, each printed one level deeper.
            for (int i = 0; i < count; i++)
            {
                IntPtr child = IntPtr.Zero;
                AGL4.Symbolic_GetChild(node, i, ref child);
                Print(child, depth + 1);
            }
        }
    }
}
