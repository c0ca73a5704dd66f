/*
 * xUnit tests of the shared AssetManager. After Initialize they check the asset counts, some
 * chosen names, the stored volumes and the loop flags. They also check that loading a name already
 * present keeps the first object, and that a failing load throws IOException and stores nothing.
 */
using System.IO;
using Xunit;

public class AssetManagerTests
{
    [Fact]
    public void InitializeLoadsEveryAssetUnderItsName()
    {
        AssetManager.Initialize();
        AssetManager assets = AssetManager.Instance;

        Assert.Equal(31, assets.Textures.Count);
        Assert.Contains("hover_return", assets.Textures.Keys);
        Assert.Contains("regFont", assets.Fonts.Keys);
        Assert.Equal(8, assets.Sounds.Count);
        // The third argument compares to 3 decimal places, because Volume comes back from the
        // native call as a float.
        Assert.Equal(53, assets.Sounds["button"].Volume, 3);
        Assert.Equal(2, assets.Music.Count);
        Assert.Equal(52, assets.Music["music"].Volume, 3);
        Assert.True(assets.Music["music"].Loop);
        Assert.True(assets.Music["music_menu"].Loop);
    }

    [Fact]
    public void NameLoadedAgainKeepsItsFirstAsset()
    {
        AssetManager.Initialize();
        AssetManager assets = AssetManager.Instance;

        var texture = assets.Textures["car"];
        assets.LoadTexture("car", "./Assets/World/tree.png");
        // Assert.Same checks reference identity, so it fails if the second load replaced the "car"
        // entry with a new object.
        Assert.Same(texture, assets.Textures["car"]);

        var sound = assets.Sounds["sword"];
        assets.LoadSound("sword", "./Assets/Sounds/win.ogg");
        Assert.Same(sound, assets.Sounds["sword"]);

        var music = assets.Music["music"];
        assets.LoadMusic("music", "./Assets/Music/music_menu.wav");
        Assert.Same(music, assets.Music["music"]);

        var font = assets.Fonts["regFont"];
        assets.LoadFont("regFont", "./Assets/UI/Orbitron-Regular.ttf");
        Assert.Same(font, assets.Fonts["regFont"]);
    }

    [Fact]
    public void BadFileThrowsAndAddsNothing()
    {
        // Unlike the other tests, this one does not call Initialize before using Instance.
        AssetManager assets = AssetManager.Instance;

        var error = Assert.Throws<IOException>(() => assets.LoadTexture("bad", "./Assets/missing.png"));
        // The message holds the path because CSFML.Check puts the file name into the exception
        // text.
        Assert.Contains("./Assets/missing.png", error.Message);
        Assert.False(assets.Textures.ContainsKey("bad"));
        Assert.Throws<IOException>(() => assets.LoadSound("bad", "./Assets/missing.ogg"));
        Assert.False(assets.Sounds.ContainsKey("bad"));
        Assert.Throws<IOException>(() => assets.LoadMusic("bad", "./Assets/missing.wav"));
        Assert.False(assets.Music.ContainsKey("bad"));
        Assert.Throws<IOException>(() => assets.LoadFont("bad", "./Assets/missing.ttf"));
        Assert.False(assets.Fonts.ContainsKey("bad"));
    }
}
