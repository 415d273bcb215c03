/*
 * Holds a language's display name paired with its two-letter ISO language code.
 */
using System;

namespace SpaceKitty.Screens
{
    class Language
    {
        public String Name { get; set; }
        public String TwoLetterIsoLanguageName { get; set; }
    }
}
