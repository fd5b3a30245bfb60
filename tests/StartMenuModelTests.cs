using System;
using System.IO;
using MediaPortal.UI.Presentation.Workflow;
using MediaPortal.UiComponents.MetroSkin.Models;
using Xunit;

// The host stand-in keeps its state in static members, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartMenuModelTests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so this reset runs before each one and leaves
    /// the path as just "Home".
    /// </summary>
    public StartMenuModelTests()
    {
        Host.Reset();
    }

    [Fact]
    public void HomeTilesTakeTheSkinImageOrTheDefaultAndPanelsStartHidden()
    {
        // Only images/Music.jpg is created, so the Music tile gets it and Videos falls back to
        // defaultTileImg.jpg. The expected labels are bare file names, not full paths.
        string skin = Directory.CreateTempSubdirectory().FullName;
        try
        {
            Directory.CreateDirectory(Path.Combine(skin, "images"));
            File.WriteAllBytes(Path.Combine(skin, "images", "Music.jpg"), new byte[0]);
            Host.SkinFolder = skin;
            Host.AddMenuItem("Music");
            Host.AddMenuItem("Videos");

            var model = new StartMenuModel();

            Assert.Equal(new[] { "Music.jpg", "defaultTileImg.jpg" },
                model.HomeTiles.ConvertAll(tile => tile.Label("TileImgUri", null)));
            Assert.Equal("Hidden", model.TopScreenOptionsVisibility);
            Assert.Equal("Hidden", model.RightSidemenuVisibility);
            Assert.Equal("Hidden", model.BottomScreenOptionsVisibility);
            // Before any click the z-index is 0, which is distinct from the -1 checked after a
            // panel closes.
            Assert.Equal(0, model.MenuGridZIndex);
        }
        finally
        {
            // The delete is recursive and in finally, so the folder goes even when an assertion
            // fails.
            Directory.Delete(skin, true);
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    public void EachPanelOpensAloneAndCloses(int panel)
    {
        var model = new StartMenuModel();
        Action[] clicks = { model.TopExpanderClick, model.RightExpanderClick, model.BottomExpanderClick };
        Func<string>[] visibilities =
        {
            () => model.TopScreenOptionsVisibility,
            () => model.RightSidemenuVisibility,
            () => model.BottomScreenOptionsVisibility
        };

        // Opening the panel while each of the others is open hides that one.
        foreach (int other in new[] { (panel + 1) % 3, (panel + 2) % 3 })
        {
            // For panel 0 the others are 1 and then 2. Each pass opens another panel, then this
            // one, and expects only this one to be visible.
            clicks[other]();
            clicks[panel]();
            for (int i = 0; i < 3; i++)
                Assert.Equal(i == panel ? "Visible" : "Hidden", visibilities[i]());
            Assert.Equal(100, model.MenuGridZIndex);
        }

        // Clicking the already open panel again closes it.
        clicks[panel]();
        Assert.Equal("Hidden", visibilities[panel]());
        Assert.Equal(-1, model.MenuGridZIndex);
    }

    [Fact]
    public void HomeNavTakesTheHostBackHome()
    {
        Host.AddMenuItem("Music");
        var model = new StartMenuModel();
        // The tile runs the host menu item, which appends "Music" to the path.
        model.HomeTiles[0].Execute();
        Assert.Equal(new[] { "Home", "Music" }, Host.NavigationPath);

        model.HomeNav();

        Assert.Equal(new[] { "Home" }, Host.NavigationPath);
    }

    [Fact]
    public void SettingsNavRunsTheSettingsItem()
    {
        Host.AddMenuItem("Music");
        Host.AddMenuItem("Settings");

        new StartMenuModel().SettingsNav();

        Assert.Equal(new[] { "Home", "Settings" }, Host.NavigationPath);
    }

    [Fact]
    public void SettingsNavDoesNothingWithoutAnItemNamedExactlySettings()
    {
        Host.AddMenuItem("settings");

        // Only a lowercase "settings" item exists, so the path stays at "Home".
        new StartMenuModel().SettingsNav();

        Assert.Equal(new[] { "Home" }, Host.NavigationPath);
    }
}
