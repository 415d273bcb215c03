/*
 * Loads language string tables from XML assets into a dictionary and serves them by key through a
 * single shared instance. Initialize or ReInitialize first try the requested language and, if that
 * load fails, switch Lang to "en" and load English. Lookups return null for missing keys instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Threading.Tasks;
using SpaceKitty.Entity.Localization;
using Android.Content;
using Android;
using Android.Content.Res;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Managers
{
    class LocalizationManager
    {
        private const string Path = "Content/Localization";
        public string Lang { get; set; }

        private Dictionary<String, String> _resources; // для хранения ресурсов
        private static LocalizationManager _instance;

        private LocalizationManager()
        {
            _resources = new Dictionary<string, string>();
        }

        public static LocalizationManager Instance => _instance ?? (_instance = new LocalizationManager());

        /// <summary>
        /// Does not clear existing entries, so it is meant to be called once; ReInitialize replaces
        /// the dictionary before loading.
        /// </summary>
        public async Task<bool> Initialize(string lang)
        {
            Lang = lang;
            if (await LoadXmlResources(lang))
                return true;
            
            Lang = "en";
            return await LoadXmlResources("en");
        }

        public async Task<bool> ReInitialize(string lang)
        {
            Lang = lang;
            _resources = new Dictionary<string, string>();

            if (await LoadXmlResources(lang))
                return true;

            Lang = "en";
            return await LoadXmlResources("en");
        }

        public string GetLocalizedString(string key)
        {
            if (!_resources.ContainsKey(key))
                return null;

            return _resources[key];
        }

        public string this[string key] => GetLocalizedString(key);



        private async Task<bool> LoadXmlResources(string lang)
        {
            // The Japanese table is stored as "jp.xml", so "ja" is remapped.
            if (lang == "ja")
                lang = "jp";

            // Any failure, including a missing file, bad XML or a duplicate name, is turned into
            // false so the caller can fall back to English.
            try
            {
                var fileName = $"{Path}/{lang}.xml";
                StringResources stringResources;
                using (var stream = Microsoft.Xna.Framework.Game.Activity.Assets.Open(fileName))
                {
                    var deserializer = new XmlSerializer(typeof(StringResources));
                    stringResources = (StringResources)deserializer.Deserialize(stream);
                }
                
                
                if (stringResources == null)
                    return false;

                foreach (var stringResourceData in stringResources.ResourceList)
                {
                    // Add throws on a repeated name, which ends the load as a failure; entries
                    // added before it stay in the dictionary.
                    _resources.Add(stringResourceData.Name, stringResourceData.Value);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

     
    }
}
