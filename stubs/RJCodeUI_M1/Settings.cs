// Stand-in for the RJCodeUI_M1 kit's appearance settings (RJCodeUI_M1.Settings) and its user model
// (RJCodeUI_M1.Models). The colours are process-wide; the kit's forms read them when they are
// built. alteraCorMenu/alteraCorPrimary are the calls the program makes to change them;
// SettingsManager keeps them in a small file in the user's local application data.
using System;
using System.Drawing;
using System.IO;

namespace RJCodeUI_M1.Settings
{
    public static class RJColors
    {
        /// <summary>Background of the side menu.</summary>
        public static Color SideMenu { get; set; } = Color.FromArgb(0, 125, 237);

        public static void alteraCorMenu(Color cor) { SideMenu = cor; }
    }

    public static class UIAppearance
    {
        /// <summary>Main colour of the kit: title bar and desktop header.</summary>
        public static Color PrimaryStyleColor { get; set; } = Color.FromArgb(83, 97, 212);

        public static void alteraCorPrimary(Color cor) { PrimaryStyleColor = cor; }
    }

    public static class SettingsManager
    {
        private static string FilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RJCodeUI_M1", "appearance.txt"); }
        }

        /// <summary>Reads the saved colours, if any were saved; otherwise keeps the current ones.</summary>
        public static void LoadApperanceSettings()
        {
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] parts = line.Split('=');
                int argb;
                if (parts.Length != 2 || !int.TryParse(parts[1], out argb)) continue;
                if (parts[0] == "PrimaryStyleColor") UIAppearance.PrimaryStyleColor = Color.FromArgb(argb);
                else if (parts[0] == "SideMenu") RJColors.SideMenu = Color.FromArgb(argb);
            }
        }

        public static void SaveAppearanceSettings()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, new[]
            {
                "PrimaryStyleColor=" + UIAppearance.PrimaryStyleColor.ToArgb(),
                "SideMenu=" + RJColors.SideMenu.ToArgb()
            });
        }
    }
}

namespace RJCodeUI_M1.Models
{
    public class User
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime Birthdate { get; set; }
    }
}
