/*
 * Saves objects to XML files with XmlSerializer and loads them back. Load needs the type the file
 * was written as, while Save uses the object's runtime type. Both methods close the file in
 * finally, even when serialization throws.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace SollaNor.Common
{
    public class Serialization
    {
        /// <summary>
        /// 加载一个对像序列
        /// </summary>
        /// <param name="type"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static object Load(Type type, string filename)
        {

            FileStream fileStream = null;
            try
            {

                // FileMode.Open throws if the file does not exist; FileShare.ReadWrite lets other
                // handles keep writing while it is read.
                fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlSerializer dso = new XmlSerializer(type);
                return dso.Deserialize(fileStream);

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
        /// <summary>
        /// 保存对像为指定文件
        /// </summary>
        /// <param name="obj"> </param>
        /// <param name="filename"></param>
        public static void Save(object obj, string filename)
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create truncates an existing file before serializing, so a failure
                // here, including a null obj at GetType, leaves an empty or partial file.
                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

                XmlSerializer dso = new XmlSerializer(obj.GetType());
                dso.Serialize(fileStream, obj);

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
    }
}
