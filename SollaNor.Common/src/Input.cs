/*
 * Provides static string helpers for a web application: rejecting SQL keywords, stripping or
 * encoding HTML, MD5 hashing through forms authentication, numeric and IP checks, byte-aware
 * truncation, GB2312/GBK/GB18030 hex, code and Base64 conversions, and string reversal. The
 * methods keep no shared state, and each call works only on its arguments. IsVip chains several of
 * them: it hashes both halves of a domain name with the 16-character MD5, interleaves the two
 * hashes, reverses the tail from an offset taken from ascii, then Base64-encodes the result as
 * GBK, hashes it again and reverses it before comparing it with the key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Security;
using Microsoft.VisualBasic;

namespace SollaNor.Common
{
    public class Input
    {
        /// <summary>
        /// Sql过滤
        /// </summary>
        /// <param name="sInput">要过滤的文本</param>
        /// <returns>过滤后的文本</returns>
        public static string Filter(string sInput)
        {
            // Null or empty input returns null rather than an empty string, so callers must handle
            // a null result.
            if (sInput == null || sInput == "")
                return null;
            // The pattern matches an asterisk, any listed word as a whole word, the openings
            // char(, mid( and chr(, or a single quote; because of \b, "selected" does not match
            // but "select" does.
            string pattern = @"\*|\b(and|exec|insert|select|delete|update|count|master|truncate|declare)\b|char\(|mid\(|chr\(|'";

            // The text is lower-cased and IgnoreCase is also set, so "SELECT" and "Select" both
            // match; a match throws instead of cleaning the text.
            if (Regex.Match(sInput.ToLower(), pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase).Success)
            {
                throw new Exception("字符串中含有非法字符!");
            }
            return sInput.Replace("'", "''");
        }
        /// <summary>
        /// 过滤html
        /// </summary>
        /// <param name="html">要过滤的文本</param>
        /// <returns>过滤后的文本</returns>
        public static string FilterHTML(string html)
        {
            // Null yields an empty string, unlike Filter, which returns null for empty input.
            if (html == null)
                return "";
            // [\s\S]+ is greedy, so with two script blocks everything from the first "<script" to
            // the last "</script>" is removed, including the text between them.
            Regex objRegExp1 = new Regex("<script[\\s\\S]+</script *>", RegexOptions.IgnoreCase);
            // Also greedy: it removes from the first " href=" up to the last "script:" in the
            // text.
            Regex objRegExp2 = new Regex(" href *= *[\\s\\S]*script *:", RegexOptions.IgnoreCase);
            // An attribute start such as " onclick=" becomes " _disibledevent=", so the attribute
            // value stays but under that name.
            Regex objRegExp3 = new Regex(" on\\w+ *=", RegexOptions.IgnoreCase);
            Regex objRegExp4 = new Regex("<iframe[\\s\\S]+</iframe *>", RegexOptions.IgnoreCase);
            Regex objRegExp5 = new Regex("<frameset[\\s\\S]+</frameset *>", RegexOptions.IgnoreCase);
            Regex objRegExp6 = new Regex("\\<img[^\\>]+\\>", RegexOptions.IgnoreCase);
            Regex objRegExp7 = new Regex("</p>", RegexOptions.IgnoreCase);
            Regex objRegExp8 = new Regex("<p>", RegexOptions.IgnoreCase);
            // Removes any tag left after the specific patterns above, leaving only the text
            // between tags.
            Regex objRegExp9 = new Regex("<[^>]*>", RegexOptions.IgnoreCase);

            html = objRegExp1.Replace(html, ""); //过滤<script></script>标记 
            html = objRegExp2.Replace(html, ""); //过滤href=javascript: (<A>) 属性
            html = objRegExp3.Replace(html, " _disibledevent="); //过滤其它控件的on...事件
            html = objRegExp4.Replace(html, ""); //过滤iframe
            html = objRegExp5.Replace(html, ""); //过滤frameset
            html = objRegExp6.Replace(html, ""); //过滤img
            html = objRegExp7.Replace(html, ""); //过滤</p>
            html = objRegExp8.Replace(html, ""); //过滤<p>
            html = objRegExp9.Replace(html, "");
            // Deletes every space, so words run together, e.g. "a b" becomes "ab".
            html = html.Replace(" ", "");
            html = html.Replace("</strong>", "");
            html = html.Replace("<strong>", "");
            return html;
        }
        /// <summary>
        /// Html输入编码
        /// </summary>
        /// <param name="Input">要过滤的文本</param>
        /// <returns>过滤后的文本</returns>
        public static string Htmls(string Input)
        {
            // Both empty and null input give string.Empty.
            if ((Input != string.Empty) && (Input != null))
            {
                string Inputs = Input;
                // The lookahead encodes only a "<" directly followed by "script" in any case;
                // together with the next line, "<script>x</script>" becomes
                // "&lt;script&gt;x</script&gt;", while "<script type=a>" keeps its closing ">".
                Inputs = Regex.Replace(Inputs, "<(?=script)", "&lt;", RegexOptions.IgnoreCase);
                Inputs = Regex.Replace(Inputs, "(?<=script)>", "&gt;", RegexOptions.IgnoreCase);
                // Encodes the server-side and template delimiters <% %> and <$ $> so they show as
                // text.
                Inputs = Inputs.Replace("<%", "&lt;%");
                Inputs = Inputs.Replace("%>", "%&gt;");
                Inputs = Inputs.Replace("<$", "&lt;$");
                Inputs = Inputs.Replace("$>", "$&gt;");
                return Inputs;
            }
            return string.Empty;
        }
        /// <summary>
        /// 将Html代换为普通文本格式
        /// </summary>
        public static string ToTxt(string Input)
        {
            StringBuilder Inputs = new StringBuilder(Input);
            Inputs.Replace("&nbsp;", " ");
            // The first replacement for each tag consumes every match, so every "<br>" becomes
            // CRLF and every "<br />" becomes LF.
            Inputs.Replace("<br>", "\r\n");
            Inputs.Replace("<br>", "\n");
            Inputs.Replace("<br />", "\n");
            Inputs.Replace("<br />", "\r\n");
            Inputs.Replace("&lt;", "<");
            Inputs.Replace("&gt;", ">");
            // "&amp;" is decoded last, so "&amp;lt;" becomes "&lt;" rather than "<".
            Inputs.Replace("&amp;", "&");
            return Inputs.ToString();
        }
        /// <summary>
        /// MD5 小写加密，Half为true时取16位，否则32位
        /// </summary>
        /// <param name="Input"></param>
        /// <param name="Half"></param>
        /// <returns></returns>
        public static string MD5(string Input, bool Half)
        {
            // HashPasswordForStoringInConfigFile returns the 32-character hex MD5 digest, which is
            // lower-cased here.
            string pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(Input, "MD5").ToLower();
            if (Half)
            {
                // Keeps the 16 characters from index 8 to 23, the middle half of the 32-character
                // digest.
                pwd = pwd.Substring(8, 16);
            }
            return pwd;
        }
        /// <summary>
        /// 16位MD5加密
        /// </summary>
        /// <param name="Input"></param>
        /// <returns></returns>
        public static string MD5(string Input)
        {
            // The one-argument overload always returns the 16-character form, which IsVip relies
            // on.
            return MD5(Input, true);
        }

        /// <summary>
        /// 判断是否是IP地址格式
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool IsIP(string ip)
        {
            // Each octet accepts 0 to 255, and one- to three-digit forms with leading zeros such
            // as "001" also match; "256" fails, and the anchors require the whole string to match.
            return Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        /// <summary>
        /// 判断是否为整型
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns>是否为整型</returns>
        public static bool IsNumeric(string strValue)
        {
            int Result;
            // Uses the current culture and default integer styles, so "-5" and " 12" pass, while
            // "1.0" and values beyond Int32 range fail.
            return int.TryParse(strValue, out Result);
        }
        /// <summary>
        /// 判断是否为整数
        /// </summary>
        /// <param name="strValue">输入的值</param>
        /// <param name="DefValue">默认值</param>
        /// <returns></returns>
        public static int IsNumeric(string strValue, int DefValue)
        {
            int Result;
            // Unparsable, null or overflowing input returns DefValue, e.g. ("abc", 7) gives 7.
            if (!int.TryParse(strValue, out Result))
                Result = DefValue;
            return Result;
        }
        /// <summary>
        /// 判断是否为浮点数
        /// </summary>
        public static bool IsFloat(string value)
        {
            float Result;
            // Default float styles allow a sign, a decimal point, thousands separators and
            // exponents, so "1e3" passes.
            return float.TryParse(value, out Result);
        }
        /// <summary>
        /// 判断是否为浮点数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defFloat"></param>
        /// <returns></returns>
        public static float IsFloat(string value, float defFloat)
        {
            float Result;
            if (!float.TryParse(value, out Result))
                Result = defFloat;
            return Result;
        }
        /// <summary>
        /// 取字符串左边字符，取不到，则返回为空字符串
        /// </summary>
        /// <param name="Str"></param>
        /// <param name="Num"></param>
        /// <returns></returns>
        public static string GetSubString(string Str, int Num)
        {
            // Num counts bytes in Encoding.Default, not characters.
            if (Str == null || Str == "")
            {
                return "";
            }
            string result = string.Empty;
            int byteCount = 0;
            foreach (char key in Str)
            {
                // Adds each character's byte count in the default code page; with a double-byte
                // code page a Chinese character counts 2 and a Latin letter 1, so ("ab中文", 5)
                // gives "ab中" (1+1+2 = 4, and the next character would make 6).
                byteCount = byteCount + Encoding.Default.GetByteCount(key.ToString());
                // Stops at the first character that would pass Num, so a two-byte character is
                // dropped whole rather than split.
                if (byteCount > Num)
                {
                    break;
                }
                result = result + key;
            }
            return result;
        }
        /// <summary>
        /// 取字符串左边字符，取不到，则返回为空字符串,过长的字符用后面指定的字符代替
        /// </summary>
        /// <param name="Str"></param>
        /// <param name="Num"></param>
        /// <param name="LastStr">过长的字符用后面指定的字符代替</param>
        /// <returns></returns>
        public static string GetSubString(string Str, int Num,string LastStr)
        {
            // Counts characters, not bytes, unlike the two-argument overload: ("abcdef", 3, "...")
            // gives "abc...", and a string whose length is at most Num comes back without LastStr.
            if (Str.Length <= Num) return Str;
            return Str.Substring(0, Num) + LastStr; 
        }
        /// <summary>
        /// ＳＴＲＩＮＧ　是ｎｕｌｌ
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsNull(string s)
        {
            return string.IsNullOrEmpty(s);
        }
        /// <summary>
        /// 生成差异的随机数
        /// </summary>
        public static List<int> GetDifferInt(int Count, int minValue, int maxValue)
        {

            // The list keeps insertion order, so the values come out in random order with no
            // duplicates.
            List<int> a = new List<int>();
            Random R = new Random();
            // The loop is capped at maxValue - minValue, the number of distinct values R.Next can
            // return since maxValue is exclusive; (10, 1, 5) returns only four values, each of 1
            // to 4 once, and without the cap the inner loop would never end.
            for (int I = 0; I < Count && I < maxValue - minValue; I++)
            {
                while (true)
                {
                    // Redraws until it finds an unused value, so later draws take longer as the
                    // range fills.
                    int k = R.Next(minValue, maxValue);
                    if (!a.Contains(k))
                    {
                        a.Add(k);
                        break;
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// xml转换为html编码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string xmlToHtml(string code)
        {
            string val = code;
            val = val.Replace("&lt;", "<");
            val = val.Replace("&gt;", ">");
            // "&amp;" is decoded after "&lt;" and "&gt;", so "&amp;lt;" yields "&lt;".
            val = val.Replace("&amp;", "&");
            // This maps "&#039;" to a backslash, the reverse of the backslash rule in HtmlToXml.
            val = val.Replace("&#039;", "\\"); 
            val = val.Replace("&#034;", "\"");
            // Removes CRLF pairs and trims the ends; a lone "\n" stays.
            val = val.Replace("\r\n", "").Trim();
            return val;
        }
        /// <summary>
        /// html编码转换为xml编码
        /// </summary> 
        /// <param name="code"></param>
        /// <returns></returns>
        public static string HtmlToXml(string code)
        {
            string val = code;
            // A backslash before a double quote becomes "&#034;" before the lone-backslash rule
            // runs, so that pair does not turn into "&#039;" followed by a quote.
            val = val.Replace("\\\"", "&#034;");
            val = val.Replace("\\", "&#039;");
            // The ampersands produced above are escaped again, so a single backslash ends as
            // "&amp;#039;"; xmlToHtml gets it back because it decodes "&amp;" before "&#039;".
            val = val.Replace("&", "&amp;");
            val = val.Replace(">", "&gt;");
            val = val.Replace("<", "&lt;");
            return val;
        }

        #region 转化
        /// <summary>
        /// 简体中文转化为16进制字符串
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string GetHexFromChs(string s)
        {
            // Odd-length input gets a space appended; this pads by character count, not byte
            // count.
            if (s.Length % 2 != 0)
            {
                s += " ";//空格   
            }
            // GB2312 gives two bytes per Chinese character and one per ASCII character, each
            // written as two uppercase hex digits, e.g. "A" is padded to "A " and yields "4120".
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("gb2312");
            byte[] b = encoding.GetBytes(s);
            String hex = "";
            for (int i = 0; i < b.Length; i++)
            {
                hex += string.Format("{0:X2}", b[i]);
            }
            return hex;
        }
        /// <summary>
        /// 将16进制转化为简体中文
        /// </summary>
        /// <param name="hex"></param> 
        /// <returns></returns>
        public static string GetChsFromHex(string hex)
        {
            if (hex == null)
            {
                throw new ArgumentNullException("hex");
            }

            if (hex.Length % 2 != 0)
            {
                hex += "20";//空格   
            }
            // 需要将 hex 转换成 byte 数组。    
            byte[] bytes = new byte[hex.Length / 2];

            // Each pair of hex digits becomes one byte; a pair that does not parse raises
            // ArgumentException naming hex.
            for (var i = 0; i < bytes.Length; i++)
            {
                try
                {
                    // 每两个字符是一个 byte。    
                    bytes[i] = byte.Parse(hex.Substring(i * 2, 2),
                        System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    // Rethrow an exception with custom message.      
                    throw new ArgumentException("hex is not a valid hex number!", "hex");
                }
            }
            // Decodes with GB2312, reversing GetHexFromChs; any padding space added there stays in
            // the result.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("gb2312");
            return encoding.GetString(bytes);
        }
        /// <summary>
        /// 检测是否是双字节字符
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        public static bool istwobyteschar(char chr)
        {
            string s = chr.ToString();
            System.Text.Encoding ascii = System.Text.Encoding.GetEncoding("gb18030");
            // GB18030 encodes a character in 1, 2 or 4 bytes; only exactly 2 counts, so ASCII and
            // four-byte characters give false.
            if (ascii.GetByteCount(s) == 2)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 获取字符的acii码
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        public static int ascii(char chr)
        {
            System.Text.Encoding ascii = System.Text.Encoding.GetEncoding("gb18030");
            byte[] bytes_4 = ascii.GetBytes(chr.ToString());
            if (istwobyteschar(chr))
            {
                // For two-byte characters the result is lead*256 + trail - 65536, a negative
                // number; e.g. bytes B0 A1 give 45217 - 65536 = -20319.
                return bytes_4[0] * 256 + bytes_4[1] - 65536;
            }
            else
            {
                // Otherwise only the first byte is returned, so ASCII letters give their usual
                // codes, e.g. 'e' gives 101.
                return bytes_4[0];
            }
        }
        /// <summary>
        ///  Ascii转换为字符
        /// </summary>
        /// <param name="AsciiCode"></param>
        /// <returns></returns>
        public static char AsciiToChar(int AsciiCode)
        {
            // Strings.Chr accepts -32768 to 65535 and reads values above 127 through the current
            // ANSI code page, so negative results of ascii are valid input.
            return Strings.Chr(AsciiCode);
        }
        /// <summary>
        /// BASE64编码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string EncodeBase64(string code)
        {
            string encode = "";
            // GetBytes runs outside the try, so null input throws instead of returning "";
            // DecodeBase64 must use the same GBK code page to get the text back.
            byte[] bytes = Encoding.GetEncoding("gbk").GetBytes(code);
            try
            {
                encode = Convert.ToBase64String(bytes);
            }
            catch
            {
                encode = "";
            }
            return encode;
        }
        /// <summary>
        /// BASE64解码
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public static string DecodeBase64(string Code)
        {
            string decode = "";
            try
            {
                // Invalid Base64 or null input is caught and "" returned, so an empty result can
                // mean either empty input or a failure.
                byte[] bytes = Convert.FromBase64String(Code);
                decode = Encoding.GetEncoding("gbk").GetString(bytes);
            }
            catch
            {
                decode = "";
            }
            return decode;
        }
        /// <summary>
        /// 字符串反转
        /// </summary> 
        /// <returns></returns>
        public static string TurnStr(string OldStr)
        {
            // Reverses the whole string, e.g. "abc" gives "cba".
            return TurnStr(OldStr, 0, OldStr.Length);
        }
        /// <summary>
        /// 字符串反转
        /// </summary> 
        /// <param name="startPos"></param>
        /// <returns></returns>
        public static string TurnStr(string OldStr, int startPos)
        {
            // Reverses from startPos to the end, e.g. ("abcdef", 2) gives "abfedc".
            return TurnStr(OldStr, startPos, OldStr.Length - startPos);
        }
        /// <summary>
        /// 字符串反转
        /// </summary> 
        /// <param name="startPos"> 默认是0从头开始,1从第二个字符开始反转</param>
        /// <param name="length">  默认是length反转所有</param>
        /// <returns></returns>
        public static string TurnStr(string OldStr, int startPos, int length)
        {
            if (OldStr.Length <= 0)
                return "";
            char[] CharArray = OldStr.ToCharArray();
            // Array.Reverse throws when startPos or length is negative or when startPos + length
            // passes the end of the array.
            Array.Reverse(CharArray, startPos, length);
            string newstr = new string(CharArray);
            return newstr;
        }

        /// <summary>
        /// 判断Vip的用户名和密钥是否匹配
        /// </summary>
        /// <param name="name">完整域名</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static bool IsVip(string name, string key)
        {
            // A null or empty name never matches.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            if (name.IndexOf("www") != 0)
            {
                name = "www." + name;
            }
            // Any exception in the steps below, such as an index out of range, is caught and the
            // method returns false.
            try
            {
                //域名二分之一切分然后MD5加密， 一共产生一个32位字母数字乱序的字符串key
                char[] s3 = MD5(name.Substring(name.Length / 2)).ToCharArray();
                // Both halves go through the 16-character MD5 overload; with an odd length the
                // second half, used for s3, gets the extra character.
                char[] s4 = MD5(name.Substring(0, name.Length / 2)).ToCharArray();
                char[] se = new char[32];
                // Even positions take from s3 and odd ones from s4, giving s3[0] s4[0] s3[1] s4[1]
                // and so on until 32 characters are filled.
                for (int i = 0; i < 32; i++)
                {
                    if (i % 2 == 0)
                    {
                        se[i] = s3[i / 2];
                    }
                    else
                    {
                        se[i] = s4[(i - 1) / 2];
                    }
                }

                string s = new string(se);
                int start = 0;
                int ii = 0;
                // Picks a start offset: the ascii code of the character at index Length/2 - ii,
                // modulo 10, stepping one character left while the result is 0; e.g. 'e' (101)
                // gives 1, and if the step passes index 0, Substring throws and the method returns
                // false.
                while (start == 0)
                {
                    start = ascii((name.Substring(name.Length / 2 - ii)).ToCharArray()[0]) % 10;
                    ii++;
                }
                // Reverses s from index start to its end.
                s = TurnStr(s, start);
                ii = 0;
                for (int i = 4; i <= 32; i += 4)
                {
                    if (ii >= name.Length)
                    {
                        break;
                    }
                    string str = (ascii((name.Substring(ii, 1)).ToCharArray()[0])).ToString();
                    s.Insert(i, str);
                    ii++;
                }
                // The 32 characters are Base64-encoded through GBK, reduced to the 16-character
                // MD5 and fully reversed; key must equal that exact lowercase string.
                s = EncodeBase64(s);
                s = MD5(s);
                s = TurnStr(s);
                if (s == key)
                {
                    return true;
                }
            }
            catch
            {

            }
            return false;


        }
        #endregion

    }
}
