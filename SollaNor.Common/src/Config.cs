/*
 * Loads the site settings object from a file and saves it back, passing the settings type, object
 * and file path to Serialization.
 */
using SollaNor.Model;

namespace SollaNor.Common
{
    /// <summary>
    /// 网站配置文件读写
    /// </summary>
    public class Config
    {
        public static WeldeNex_Config Deserialize(string path)
        {
            return (WeldeNex_Config)Serialization.Load(typeof(WeldeNex_Config), path);
        }

        public static void Serialize(WeldeNex_Config config, string path)
        {
            Serialization.Save(config, path);
        }
    }
}
