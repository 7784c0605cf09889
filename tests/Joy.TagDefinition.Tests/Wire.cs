using System.IO;
using System.Runtime.Serialization;

namespace Joy.TagDefinition.Tests
{
    /// <summary>
    /// Sends a value through DataContractSerializer under the declared type T, as a WCF peer does.
    /// </summary>
    static class Wire
    {
        public static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
