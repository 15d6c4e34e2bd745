/*
 * Deep-copies an object by serialising it with BinaryFormatter into a memory stream and reading it
 * back, so every type in its graph must be [Serializable].
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AnalysisMD
{
    public static class clsClone {
        public static T CloneDeep<T>(this T target) {
            var copy = default(T);

            using (var memory = new MemoryStream()) {
                var formatter = new BinaryFormatter();
                formatter.Serialize(memory, target);
                // The stream is rewound so Deserialize reads from the start.
                memory.Position = 0;
                copy = (T)formatter.Deserialize(memory);
            }

            return copy;
        }
    }
}
