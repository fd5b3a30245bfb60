// Does the host's part: sets the skin folder and menu items, creates the model and sends it clicks.
using System;
using System.Collections.Generic;
using MediaPortal.UI.Presentation.Workflow;
using MediaPortal.UiComponents.MetroSkin.Models;

// With no skin folder argument this prints usage to standard error and exits with code 1 before
// any host state is set.
if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- SKINFOLDER [MENUITEM...]");
    return 1;
}
Host.SkinFolder = args[0];
// Every argument after the skin folder becomes a host menu item, and executing that item appends
// its name to Host.NavigationPath.
foreach (string name in args[1..])
    Host.AddMenuItem(name);

var model = new StartMenuModel();
Console.WriteLine($"ModelId: {model.ModelId}");
foreach (var tile in model.HomeTiles)
    Console.WriteLine($"Tile {tile.Label("Name", "")}: {tile.Label("TileImgUri", "")}");

// These command names are tried only after the tile lookup below fails, so a menu item named like
// a command, such as "HomeNav", shadows that command.
var commands = new Dictionary<string, Action>
{
    ["TopExpanderClick"] = model.TopExpanderClick,
    ["RightExpanderClick"] = model.RightExpanderClick,
    ["BottomExpanderClick"] = model.BottomExpanderClick,
    ["HomeNav"] = model.HomeNav,
    ["SettingsNav"] = model.SettingsNav,
};
string line;
while ((line = Console.ReadLine()) != null)
{
    // The match on the Name label is an exact, case-sensitive comparison, and with duplicate names
    // Find returns the first tile.
    var tile = model.HomeTiles.Find(item => item.Label("Name", "") == line);
    if (tile != null)
        tile.Execute();
    else if (commands.TryGetValue(line, out Action command))
        command();
    else
        Console.WriteLine($"Neither a tile nor a command: {line}");
    // This status line is printed after every input line, including unknown ones; for example,
    // after running a "Music" tile the path prints as "Home > Music".
    Console.WriteLine($"Top {model.TopScreenOptionsVisibility}, Right {model.RightSidemenuVisibility}, " +
        $"Bottom {model.BottomScreenOptionsVisibility}, ZIndex {model.MenuGridZIndex}, " +
        $"Path {string.Join(" > ", Host.NavigationPath)}");
}
// End of input ends the loop, and the program exits with code 0.
return 0;
