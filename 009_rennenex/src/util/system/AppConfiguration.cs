/*
 * `GetValue` reads from the loaded configuration's `appSettings` and returns null for a null or
 * empty name. `SetValue` edits an XML file on disk whose path is the application base directory
 * plus `applicationname` plus a suffix from `rennenex.util.j.ah`. It changes an attribute on the
 * first matching element, then saves the file.
 */
namespace rennenex.util.system
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Xml;
    using rennenex.util;

    public class AppConfiguration
    {
        public static string GetValue(string paramname)
        {
            if ((paramname != null) && (paramname.Length != 0))
            {
                // A key that is absent yields null here as well.
                return ConfigurationSettings.AppSettings[paramname];
            }
            return null;
        }

        public static bool SetValue(string paramname, string paramvalue, string applicationname)
        {
            XmlDocument document = new XmlDocument();
            string str = AppDomain.CurrentDomain.BaseDirectory.ToString() + applicationname + rennenex.util.j.ah("");
            // A missing file returns false with nothing written.
            if (File.Exists(str))
            {
                try
                {
                    document.Load(str);
                    XmlNodeList elementsByTagName = document.GetElementsByTagName(rennenex.util.j.ah("YQBkAGQA"));
                    for (int i = 0; i < elementsByTagName.Count; i++)
                    {
                        XmlAttribute attribute = elementsByTagName[i].Attributes[rennenex.util.j.ah("")];
                        // An element lacking the looked-up attribute makes `attribute` null,
                        // throws here and ends in false. Only the first match is changed, and the
                        // file is saved and true returned even when no element matched.
                        if (attribute.Value == paramname)
                        {
                            attribute = elementsByTagName[i].Attributes[rennenex.util.j.ah("")];
                            attribute.Value = paramvalue;
                            break;
                        }
                    }
                    document.Save(str);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }
    }
}
