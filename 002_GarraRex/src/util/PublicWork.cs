/*
 * Provides a CloneObject extension that copies an object by round-tripping it through
 * Newtonsoft.Json serialization.
 */
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace GarraRex.util
{
    /**
     * 类方法扩展
     */
    internal static class PublicWork
    {
        static public T CloneObject<T>(this T source)
        {
            if (ReferenceEquals(source, null))
            {
                return default(T);
            }

            // Replace makes deserialization build new collections instead of adding to ones the
            // constructor already filled.
            var settings = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace };

            //序列化成Json，再反序列化出来，生成新的对象和引用
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source), settings);

        }

    }
}
