/*
 * Holds one entry's name, code, percentage, money range and type as plain properties; only
 * upPercenter changes the value it stores.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SollaNor.Common;
using SollaNor.DALFactory;

namespace SollaNor.Web.Admin
{
    public class GpInfo
    {
        private string _gpname;

        public string GpName
        {
            get { return _gpname; }
            set { _gpname = value; }
        }
        private string _gpcode;

        public string GpCode
        {
            get { return _gpcode; }
            set { _gpcode = value; }
        }

        private string _uppercent;

        public string upPercenter
        {
            get { return _uppercent; }
            set { 
                // The text is parsed to a double, which is 0 when parsing fails or the value is
                // null. It is then formatted with "N" and left-padded with zeros to at least five
                // characters: "3.5" becomes 3.50 then 03.50, "abc" becomes 00.00, and 12.34 stays
                // as it is.
                double d=0;
                double.TryParse(value, out d);
                _uppercent = d.ToString("N").PadLeft(5,'0');
            }
        }

        private float _minMoney;

        public float MinMoney
        {
            get { return _minMoney; }
            set { _minMoney = value; }
        }
        private float _maxMoney;

        public float MaxMoney
        {
            get { return _maxMoney; }
            set { _maxMoney = value; }
        }

        private string _gptype;

        public string GpType
        {
            get { return _gptype; }
            set { _gptype = value; }
        }
    }
}
