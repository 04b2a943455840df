/*
 * Keeps string settings for one application key inside an XmlDocument, under manager/settings
 * elements whose application attribute equals the key. The constructor copies matching setting
 * entries into a dictionary; later reads and writes touch only that dictionary until SaveSettings
 * rebuilds the application's node from it and raises OnDocumentSave. The manager never writes a
 * file itself, so persistence depends on a subscriber to that event.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SettingsManager
{
    public class SettingsManager
    {

        private Dictionary<string, string> settings;
        private XmlDocument document;
        private string applicationKey = "";

        public SettingsManager(string applicationkey, XmlDocument document)
        {
            if (String.IsNullOrEmpty(applicationkey))
            {
                // Both arguments are required; each failure throws ArgumentException naming the
                // parameter.
                throw new ArgumentException("Value cannot be empty", "applicationkey");
            }
            if (document == null)
            {
                throw new ArgumentException("Value cannot be empty", "document");
            }
            this.document = document;
            this.applicationKey = applicationkey;
            settings = new Dictionary<string, string>();
            // Every settings node with this key is read, so keys are merged across them; a key
            // repeated anywhere makes Dictionary.Add throw ArgumentException, and a setting
            // without a key or value attribute throws NullReferenceException.
            foreach (XmlNode applicationNode in document.SelectNodes("manager/settings"))
            {
                if (!IsApplicationNode(applicationNode))
                {
                    continue;
                }
                XmlNodeList nodes = applicationNode.SelectNodes("setting");
                foreach (XmlNode node in nodes)
                {
                    string key = node.Attributes["key"].Value;
                    string value = node.Attributes["value"].Value;
                    settings.Add(key, value);
                }
            }
        }

        private bool IsApplicationNode(XmlNode node)
        {
            XmlAttribute application = node.Attributes["application"];
            return application != null && application.Value == this.applicationKey;
        }

        /// <summary>
        /// Returns the first matching settings node, or null; SaveSettings rewrites only that one.
        /// </summary>
        private XmlNode FindApplicationNode()
        {
            foreach (XmlNode node in document.SelectNodes("manager/settings"))
            {
                if (IsApplicationNode(node))
                {
                    return node;
                }
            }
            return null;
        }

        public void SaveSettings() 
        {
            XmlNode applicationNode = FindApplicationNode();
            // An application's first save gives it its own settings node under the root.
            if (applicationNode == null)
            {
                applicationNode = document.CreateElement("settings");
                // The new node is appended to the document element, so the constructor finds it
                // again only when that root is named manager.
                document.DocumentElement.AppendChild(applicationNode);
            }
            // RemoveAll drops attributes as well as children, which is why the application
            // attribute is added back next.
            applicationNode.RemoveAll();

            XmlAttribute att = document.CreateAttribute("application");
            att.Value = this.applicationKey;
            applicationNode.Attributes.Append(att);

            foreach (KeyValuePair<string, string> keyValue in settings) {
                XmlNode setting = document.CreateElement("setting");

                XmlAttribute key = document.CreateAttribute("key");
                key.Value = keyValue.Key;
                XmlAttribute value = document.CreateAttribute("value");
                value.Value = keyValue.Value;

                setting.Attributes.Append(key);
                setting.Attributes.Append(value);

                applicationNode.AppendChild(setting);
               

            }

            // Without a subscriber the rebuilt document stays only in memory.
            if (OnDocumentSave != null) 
            {
                OnDocumentSave(this.document);
            }
        }

        public bool ContainsKey(string key)
        {
            return settings.ContainsKey(key);
        }
        /// <summary>
        /// Removing an absent key does nothing.
        /// </summary>
        public void DeleteKey(string key)
        {
            settings.Remove(key);
        }
        public void SetValue(string key, string value)
        {
            if (settings.ContainsKey(key))
            {
                settings[key] = value;
            }
            else
            {
                settings.Add(key, value);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown key; check ContainsKey first.
        /// </summary>
        public string GetValue(string key)
        {
            return settings[key];
        }

        public event Action<XmlDocument> OnDocumentSave;
    }
}
