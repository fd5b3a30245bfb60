// A stand-in for the host program and the plug-in whose menu model the start menu derives from.
using System.IO;
using MediaPortal.UI.Presentation.DataObjects;
using MediaPortal.UI.Presentation.Workflow;

namespace MediaPortal.UiComponents.SkinBase.Models
{
    public class MenuModel
    {
        public ItemsList MenuItems
        {
            get { return Host.MenuItems; }
        }
    }
}

namespace MediaPortal.UI.SkinEngine.SpecialElements.Controls
{
    public class WorkflowNavigationBar
    {
        public ItemsList NavigationItems { get; } = new ItemsList();

        // One item per entry of the host's navigation path; executing one navigates back to it.
        public WorkflowNavigationBar()
        {
            for (int i = 0; i < Host.NavigationPath.Count; i++)
            {
                int depth = i + 1;
                NavigationItems.Add(new ListItem(Host.NavigationPath[i],
                        () => Host.NavigationPath.RemoveRange(depth, Host.NavigationPath.Count - depth)));
            }
        }
    }
}

namespace MediaPortal.UI.SkinEngine.SkinManagement
{
    public class SkinResources
    {
        // The full path of that file under the host's skin folder, or null when there is none.
        public string GetResourceFilePath(string path)
        {
            if (Host.SkinFolder == null)
                return null;
            string file = Path.Combine(Host.SkinFolder, path.Replace('\\', Path.DirectorySeparatorChar));
            return File.Exists(file) ? file : null;
        }
    }

    public static class SkinContext
    {
        public static SkinResources SkinResources { get; } = new SkinResources();
    }
}
