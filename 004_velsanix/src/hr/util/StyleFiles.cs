/*
 * Holds relative paths of .SUI skin files under a Skins folder. Each path starts with a backslash
 * so it can be appended to a base directory path.
 */
using System;

namespace hr.util
{
    public class StyleFiles
    {
        public const String LONGHORN = "\\Skins\\LONGHORN.SUI";
        public const String MACOS = "\\Skins\\MACOS.SUI";
        public const String REALONE = "\\Skins\\REALONE.SUI";
        public const String DEEPCYAN = "\\Skins\\DEEPCYAN.SUI";
        public const String ONEBLUE = "\\Skins\\ONEBLUE.SUI";
        public const String ONECYAN = "\\Skins\\ONECYAN.SUI";
        public const String XPSILVER = "\\Skins\\XPSILVER.SUI";
        public const String SPORTSBLACK = "\\Skins\\SPORTSBLACK.SUI";
    }
}
