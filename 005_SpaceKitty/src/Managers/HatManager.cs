/*
 * Tracks which of four hats have been bought and which one is equipped, storing both in the
 * "Settings" shared preferences and raising Changed after each change. The singleton's constructor
 * reads the stored state once. After that, the in-memory dictionaries answer all queries, and
 * every write goes both to them and to storage. HatShopAction chooses buy, equip or unequip from
 * the current state. GetButtonSpritePath picks the shop button sprite from the same three cases,
 * and GetIngameHatSprite maps the equipped hat to its in-game sprite.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace SpaceKitty.Managers
{
    class HatManager
    {

        public event EventHandler Changed;

        private string EquipedHatStorageKey = "equipedhat";
        private string BoughtStoragePrefix = "hatbought";
        /// <summary>
        /// Bought flags are stored under the prefix plus the hat name, for example
        /// "hatboughtPirate".
        /// </summary>
        private static readonly ISharedPreferences Settings = Application.Context.GetSharedPreferences("Settings", FileCreationMode.Private);

        static HatManager _instance;
        public List<string> HatNames;

        Dictionary<string, string> _spritePath;
        Dictionary<string, bool> _boughtList;

        /// <summary>
        /// Null means no hat is equipped, which is also the value when nothing has been stored.
        /// </summary>
        string _equipedHat;

        string _buySpritePath = "Sprites/Buttons/Buy";
        string _equipSpritePath = "Sprites/Hats/inactive";
        string _unequipSpritePath = "Sprites/Hats/active";


        public static HatManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new HatManager();

                return _instance;
            }
        }

        protected HatManager()
        {
            HatNames = new List<string>()
            {
                "Kitty",
                "Pirate",
                "Crown",
                "Puss"
            };

            _boughtList = new Dictionary<string, bool>();

            _spritePath = new Dictionary<string, string>();
            _spritePath.Add("Kitty", "Sprites/Hats/Hats15_ingame");
            _spritePath.Add("Pirate", "Sprites/Hats/Hats14_ingame");
            _spritePath.Add("Crown", "Sprites/Hats/Hats8_ingame");
            _spritePath.Add("Puss", "Sprites/Hats/Hats12_ingame");

            foreach (var hatName in HatNames)
            {
                LoadBought(hatName);
            }

            LoadEquip();
        }

        void LoadBought(string hatName)
        {
            // A missing key reads as false, so every name in HatNames gets an entry and lookups by
            // these names do not throw.
            _boughtList[hatName] = Settings.GetBoolean(BoughtStoragePrefix + hatName, false);
        }

        void LoadEquip()
        {
            _equipedHat = Settings.GetString(EquipedHatStorageKey, null);
        }


        /// <summary>
        /// A name not in HatNames makes the dictionary lookup throw KeyNotFoundException.
        /// </summary>
        public void HatShopAction(string hatName)
        {
            if (!_boughtList[hatName])
            {
                BuyHat(hatName);
                return;
            }

            if (_equipedHat != hatName)
            {
                Equip(hatName);
                return;
            }

            // This is reached only when the hat is bought and already equipped, so the check
            // always holds and the call unequips the hat.
            if (_equipedHat == hatName)
            {
                Equip(null);
                return;
            }
        }


        public void Equip(string hatName)
        {
            _equipedHat = hatName;
            var editor = Settings.Edit();
            editor.PutString(EquipedHatStorageKey, hatName);
            editor.Commit();

            // Changed fires even when the new value equals the old one.
            if (Changed != null)
                Changed(this, new EventArgs());
        }

        public void BuyHat(string hatName)
        {
            // "all" buys every listed hat. Each inner call raises Changed, and one more event
            // fires here, so subscribers see five events for four hats.
            if (hatName == "all")
            {
                foreach (var actualHatName in HatNames)
                {
                    BuyHat(actualHatName);
                }

                if (Changed != null)
                    Changed(this, new EventArgs());

                return;
            }

            // Any name is accepted here, even one not in HatNames, and is stored and persisted as
            // bought.
            _boughtList[hatName] = true;
            var editor = Settings.Edit();
            editor.PutBoolean(BoughtStoragePrefix + hatName, true);
            editor.Commit();

            if (Changed != null)
                Changed(this, new EventArgs());
        }

        public bool IsBought(string hatName)
        {
            if (hatName == "all")
            {
                // The result is true only when every hat in HatNames is bought.
                bool result = true;

                foreach (var actualHatName in HatNames)
                {
                    if (!_boughtList[actualHatName])
                        result = false;
                }

                return result;
            }

            return _boughtList[hatName];
        }

        public string GetButtonSpritePath(string hatName)
        {
            if (!_boughtList[hatName])
                return _buySpritePath;

            // A hat that is bought and equipped shows the unequip sprite, matching HatShopAction's
            // third case.
            if (_equipedHat == hatName)
                return _unequipSpritePath;

            return _equipSpritePath;
        }


        public string GetIngameHatSprite()
        {
            if (_equipedHat == null)
                return null;

            return _spritePath[_equipedHat];
        }
    }
}
