// A stand-in for the host program: the state that its part sets and its navigation changes.
using System.Collections.Generic;
using MediaPortal.UI.Presentation.DataObjects;

namespace MediaPortal.UI.Presentation.Workflow
{
    public static class Host
    {
        public const string HomeState = "Home";

        public static string SkinFolder { get; set; }
        public static ItemsList MenuItems { get; private set; }
        // The navigation path, home first.
        public static List<string> NavigationPath { get; private set; }

        static Host() { Reset(); }

        public static void Reset()
        {
            SkinFolder = null;
            MenuItems = new ItemsList();
            NavigationPath = new List<string> { HomeState };
        }

        // Executing a menu item navigates into the state that it names.
        public static void AddMenuItem(string name)
        {
            MenuItems.Add(new ListItem(name, () => NavigationPath.Add(name)));
        }
    }
}
