/*
 * Holds site-wide settings such as name, URL, keywords, notice text and template choice as string
 * properties over private fields, without validation. Unlike the entity classes beside it, no
 * field has an initializer and there is no DataTable_Action_ member, so every property of a
 * freshly built instance reads null until assigned.
 */
using System;
 namespace SollaNor.Model
{
	/// <summary>
	/// WeldeNex_Config:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class WeldeNex_Config
	{
        /// <summary>
        /// The empty constructor leaves all eleven fields null, so callers that concatenate, trim
        /// or compare these values before loading them must handle null.
        /// </summary>
        public WeldeNex_Config()
		{}

        private string _siteName;
        private string _siteUrl;
        /// <summary>
        /// Property casing does not always follow field casing: keyWords is exposed in lower camel
        /// case, while _templets and _regxy back the Pascal-cased Templets and Regxy. Reflection or
        /// data binding by name must use the property spelling.
        /// </summary>
        private string _keyWords;
        private string _Description;
        private string _CompanyName;
        private string _RegInfo;
        private string _Notice;
        private string _templets;
        private string _regxy;
        private string _UserMessage;
        private string _PackName;

        /// <summary>
        /// SiteName
        /// </summary>		
        public string SiteName
        {
            set { _siteName = value; }
            get { return _siteName; }
        }
        /// <summary>
        /// SiteUrl
        /// </summary>		
        public string SiteUrl
        {
            set { _siteUrl = value; }
            get { return _siteUrl; }
        }
        /// <summary>
        /// keyWords
        /// </summary>		
        public string keyWords
        {
            set { _keyWords = value; }
            get { return _keyWords; }
        }
        /// <summary>
        /// Description
        /// </summary>		
        public string Description
        {
            set { _Description = value; }
            get { return _Description; }
        }
        /// <summary>
        /// CompanyName
        /// </summary>		
        public string CompanyName
        {
            set { _CompanyName = value; }
            get { return _CompanyName; }
        }
        /// <summary>
        /// RegInfo
        /// </summary>		
        public string RegInfo
        {
            set { _RegInfo = value; }
            get { return _RegInfo; }
        }
        /// <summary>
        /// Notice
        /// </summary>		
        public string Notice
        {
            set { _Notice = value; }
            get { return _Notice; }
        }
        /// <summary>
        /// Templets
        /// </summary>		
        public string Templets
        {
            set { _templets = value; }
            get { return _templets; }
        }
        /// <summary>
        /// regxy
        /// </summary>		
        public string Regxy
        {
            set { _regxy = value; }
            get { return _regxy; }
        }
        /// <summary>
        /// UserMessage
        /// </summary>		
        public string UserMessage
        {
            set { _UserMessage = value; }
            get { return _UserMessage; }
        }
        /// <summary>
        /// PackName
        /// </summary>		
        public string PackName
        {
            set { _PackName = value; }
            get { return _PackName; }
        }
    }
}
