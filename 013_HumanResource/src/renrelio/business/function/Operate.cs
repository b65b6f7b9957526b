/*
 * Static helpers that post form data to a remote URL and read small XML replies into Hashtables.
 * WebPost expects a reply whose message element carries a flag attribute and reports the outcome
 * as the keys flag (bool) and text (string); GetKeyValuesByUrl instead maps each child of the
 * document's first node from its first attribute value to its text.
 */
using System;
using System.Collections;
using System.Text;
using System.Net;
using System.Collections.Specialized;
using System.Xml;


namespace renrelio.business.function
{
    public class Operate
    {
        public static string Md5(string inputString, int code)
        {
            return inputString;
        }

        /// <summary>
        /// 简单的向远程网页地址提交数据，并解析出返回的XML
        /// </summary>
        /// <returns></returns>
        public static Hashtable WebPost(string urlstr, NameValueCollection PostVars)
        {
            try
            {
                XmlDocument xdoc = new XmlDocument();
                // A null resolver stops the parser from fetching external resources named in the
                // reply.
                xdoc.XmlResolver = null;

                WebClient wc = new WebClient();
                byte[] bResponse = wc.UploadValues(urlstr, "POST", PostVars);
                string sResponse = System.Text.Encoding.UTF8.GetString(bResponse);
                xdoc.LoadXml(sResponse.Trim());
                return GetHashtableByXml(xdoc);
            }
            catch (Exception e)
            {
                // Any failure here, including a network error, malformed XML or a message element
                // without a flag attribute, returns the same two-key shape with flag false and the
                // exception text.
                Hashtable hash = new Hashtable();
                hash.Add("flag", false);
                hash.Add("text", e.Message);
                return hash;
            }
        }

        private static Hashtable GetHashtableByXml(XmlDocument xml)
        {
            Hashtable hash = new Hashtable();
            XmlNode node = xml.GetElementsByTagName("message")[0];
            if (node != null)
            {
                // Only the exact text true counts as success; True or 1 give false.
                if (node.Attributes["flag"].Value == "true")
                {
                    hash.Add("flag", true);
                }
                else
                {
                    hash.Add("flag", false);
                }
                hash.Add("text", node.InnerXml);
            }
            else
            {
                hash.Add("flag", false);
                hash.Add("text", "未知错误");
            }
            return hash;
        }

        /// <summary>
        /// 根据给出的URL地址获得xml数据的键值对
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Hashtable GetKeyValuesByUrl(string url)
        {
            Hashtable hash = new Hashtable();
            XmlDocument xml = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            using (XmlReader reader = XmlReader.Create(url, settings))
            {
                xml.Load(reader);
            }
            // FirstChild is the document's first node, so with a leading XML declaration the loop
            // sees that node and adds nothing; Hashtable.Add throws on a repeated attribute value,
            // and errors here are not caught.
            for (int i = 0; i < xml.FirstChild.ChildNodes.Count; i++)
            {
                hash.Add(xml.FirstChild.ChildNodes[i].Attributes[0].Value, xml.FirstChild.ChildNodes[i].InnerText);
            }
            return hash;
        }
    }
}
