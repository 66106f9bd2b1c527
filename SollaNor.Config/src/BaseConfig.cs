/*
 * Reads the data-layer name from app settings and returns the matching connection string; for
 * Access, the stored value is treated as a site-relative file path and wrapped in a Jet OLE DB
 * string.
 */
using System.Configuration;
using System.Web;

namespace SollaNor.Config
{
    public class BaseConfig
    {
        public static string Path
        {
            get
            {
                // WebDAL "Access" yields "SollaNor.Access".
                return string.Format("SollaNor.{0}", ConfigurationManager.AppSettings["WebDAL"]);
            }
        }

        public static string ConStr
        {
            get
            {
                // A missing conStr entry fails here with a null reference.
                string conStr = ConfigurationManager.ConnectionStrings["conStr"].ConnectionString;
                if (ConfigurationManager.AppSettings["WebDAL"] == "Access")
                {
                    // MapPath needs a current HTTP request, so this branch works only inside one.
                    return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=True;", HttpContext.Current.Server.MapPath(conStr));
                }
                return conStr;
            }
        }
    }
}
