/*
 * Converts a value to and from a byte array with BinaryFormatter through an in-memory stream. The
 * value's type must be marked serializable for the formatter to accept it.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;


namespace PrideRel.Core.Serialization
{
    public class SerializationHelper
    {
        public static Byte[] BinarySerialize<T>(T data)
        {
            Stream stream = null;

			Byte[] bytes = null;

            using (stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();

                formatter.Serialize(stream, data);

                // Rewinds after writing, so the read copies the whole stream from the start into
                // an array of its length.
                stream.Position = 0;

				bytes = new Byte[stream.Length];
                stream.Read(bytes, 0, (int)stream.Length);


            }

            return bytes;
        }

        public static T BinaryDeserialize<T>(Byte[] data)
        {
            Stream stream = null;

            T obj = default(T);

            using (stream = new MemoryStream(data, 0, data.Length))
            {
                BinaryFormatter formatter = new BinaryFormatter();

                // The cast throws if the stored object is not a T.
                obj = (T)formatter.Deserialize(stream);


            }

            return obj;
        }


    }
}
