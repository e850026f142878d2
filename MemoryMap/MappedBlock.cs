// The shared-memory blocks the simulator writes and the instruments read. Each block is a file,
// mapped into memory, in one folder both sides know, so it crosses processes also under Mono
// (whose named memory maps stay inside one process).
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Text;

namespace MemoryMap
{
    /// <summary>
    /// One block's file <c>&lt;name&gt;.map</c> in <see cref="Folder"/>, holding the public fields of
    /// <typeparamref name="T"/> in declaration order: a double in 8 bytes, an int in 4 (machine
    /// byte order, as BitConverter gives them), a string in a slot of <see cref="StringBytes"/>
    /// bytes of UTF-8, zero-padded. A new file is zero-filled, so a block the simulator never wrote
    /// reads as zeros and empty strings.
    /// </summary>
    internal sealed class MappedBlock<T> where T : struct
    {
        /// <summary>Bytes of a string slot; longer text is cut.</summary>
        public const int StringBytes = 64;

        private static readonly FieldInfo[] fields = typeof(T)
            .GetFields(BindingFlags.Public | BindingFlags.Instance)
            .OrderBy(f => f.MetadataToken)
            .ToArray();

        private static readonly int size = fields.Sum(f => SizeOf(f.FieldType));

        private readonly string name;
        private MemoryMappedFile file;
        private MemoryMappedViewAccessor view;

        public MappedBlock(string name)
        {
            this.name = name;
        }

        /// <summary>The folder of the block files: MemoryMap in the temporary folder (TMPDIR).</summary>
        public static string Folder
        {
            get { return Path.Combine(Path.GetTempPath(), "MemoryMap"); }
        }

        /// <summary>Maps the block's file, creating the folder and a zero-filled file if absent.</summary>
        public void OpenOrCreate()
        {
            Close();
            Directory.CreateDirectory(Folder);
            file = MemoryMappedFile.CreateFromFile(Path.Combine(Folder, name + ".map"), FileMode.OpenOrCreate,
                null, size, MemoryMappedFileAccess.ReadWrite);
            view = file.CreateViewAccessor(0, size);
        }

        /// <summary>The block's current contents.</summary>
        public T Read()
        {
            byte[] bytes = new byte[size];
            view.ReadArray(0, bytes, 0, size);
            object value = new T();
            int offset = 0;
            foreach (FieldInfo field in fields)
            {
                if (field.FieldType == typeof(double))
                {
                    field.SetValue(value, BitConverter.ToDouble(bytes, offset));
                }
                else if (field.FieldType == typeof(int))
                {
                    field.SetValue(value, BitConverter.ToInt32(bytes, offset));
                }
                else
                {
                    int length = Array.IndexOf(bytes, (byte)0, offset, StringBytes) - offset;
                    field.SetValue(value, Encoding.UTF8.GetString(bytes, offset, length < 0 ? StringBytes : length));
                }
                offset += SizeOf(field.FieldType);
            }
            return (T)value;
        }

        /// <summary>Stores <paramref name="value"/> as the block's contents.</summary>
        public void Write(T value)
        {
            byte[] bytes = new byte[size];
            int offset = 0;
            foreach (FieldInfo field in fields)
            {
                object fieldValue = field.GetValue(value);
                byte[] encoded;
                if (field.FieldType == typeof(double))
                {
                    encoded = BitConverter.GetBytes((double)fieldValue);
                }
                else if (field.FieldType == typeof(int))
                {
                    encoded = BitConverter.GetBytes((int)fieldValue);
                }
                else
                {
                    encoded = Encoding.UTF8.GetBytes((string)fieldValue ?? string.Empty);
                }
                Array.Copy(encoded, 0, bytes, offset, Math.Min(encoded.Length, SizeOf(field.FieldType)));
                offset += SizeOf(field.FieldType);
            }
            view.WriteArray(0, bytes, 0, size);
        }

        private void Close()
        {
            if (view != null)
            {
                view.Dispose();
                file.Dispose();
            }
        }

        private static int SizeOf(Type type)
        {
            if (type == typeof(double))
            {
                return 8;
            }
            if (type == typeof(int))
            {
                return 4;
            }
            if (type == typeof(string))
            {
                return StringBytes;
            }
            throw new NotSupportedException(type.Name);
        }
    }
}
