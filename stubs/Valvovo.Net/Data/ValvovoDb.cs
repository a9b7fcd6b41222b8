// Stand-in for the Valvovo.Net host framework (Valvovo.Net.Data): the real framework is not available here. Only the members this module calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Valvovo.Net.Data
{
    /// <summary>
    /// The host's option store: named string values, kept in memory and saved to
    /// LocalApplicationData/Valvovo/options.xml (the temp folder when there is no such folder).
    /// </summary>
    public static class ValvovoDb
    {
        private static readonly object sync = new object();
        private static Dictionary<string, string> options;

        /// <summary>
        /// Stores the value under the key and saves the store; a null value removes the option.
        /// </summary>
        public static void AddOption(string key, string value)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }
            lock (sync)
            {
                Dictionary<string, string> store = GetStore();
                if (value == null)
                {
                    store.Remove(key);
                }
                else
                {
                    store[key] = value;
                }
                Save(store);
            }
        }

        /// <summary>
        /// The value stored under the key, or defaultValue when there is none.
        /// </summary>
        public static string GetOption(string key, string defaultValue)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }
            lock (sync)
            {
                string value;
                return GetStore().TryGetValue(key, out value) ? value : defaultValue;
            }
        }

        private static string StorePath
        {
            get
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.GetTempPath();
                }
                return Path.Combine(folder, "Valvovo", "options.xml");
            }
        }

        private static Dictionary<string, string> GetStore()
        {
            if (options == null)
            {
                options = Load(StorePath);
            }
            return options;
        }

        private static Dictionary<string, string> Load(string path)
        {
            Dictionary<string, string> store = new Dictionary<string, string>(StringComparer.Ordinal);
            if (!File.Exists(path))
            {
                return store;
            }
            XDocument document = XDocument.Load(path);
            foreach (XElement option in document.Root.Elements("Option"))
            {
                string key = (string)option.Attribute("Key");
                string value = (string)option.Attribute("Value");
                if (key != null && value != null)
                {
                    store[key] = value;
                }
            }
            return store;
        }

        private static void Save(Dictionary<string, string> store)
        {
            string path = StorePath;
            XElement root = new XElement("Options");
            foreach (KeyValuePair<string, string> option in store)
            {
                root.Add(new XElement("Option", new XAttribute("Key", option.Key), new XAttribute("Value", option.Value)));
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XDocument(root).Save(path);
            }
            catch (IOException)
            {
                // The options stay in memory for this run when the file cannot be written.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
