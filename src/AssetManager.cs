/*
 * Loads the game's textures, font, sounds and music from files under ./Assets into name-keyed
 * dictionaries on one shared instance. Initialize registers every asset at startup, and other code
 * then reads the public dictionaries by name. Each Load method skips a name that is already
 * present, so repeated calls keep the first object and do not read the file again. If a
 * constructor throws partway through Initialize, the entries added before it stay in the
 * dictionaries.
 */
using System.Collections.Generic;
using SFML.Graphics;
using SFML.Window;
using SFML.System;
using SFML.Audio;

internal sealed class AssetManager
{
    private static AssetManager instance;

    public static AssetManager Instance
    {
        // The first read creates the instance; every later read returns that same object.
        get { return instance ?? (instance = new AssetManager()); }
    }

    /// <summary>
    /// Keys are the names passed to the Load methods and use the default case-sensitive string
    /// comparison. The fields are readonly, but their contents can still be changed by any caller.
    /// </summary>
    public readonly Dictionary<string, Texture> Textures = new Dictionary<string, Texture>();
    public readonly Dictionary<string, Sound> Sounds = new Dictionary<string, Sound>();
    public readonly Dictionary<string, Music> Music = new Dictionary<string, Music>();
    public readonly Dictionary<string, Font> Fonts = new Dictionary<string, Font>();

    /// <summary>
    /// Private, so Instance is the only way to get an AssetManager.
    /// </summary>
    private AssetManager()
    {
    }

    public void LoadTexture(string name, string fileName)
    {
        // Only the name is checked, not fileName, so loading a different file under an existing
        // name is silently ignored.
        if (this.Textures.ContainsKey(name))
            return;

        this.Textures.Add(name, new Texture(fileName));
    }

    public void LoadSound(string name, string fileName)
    {
        if (this.Sounds.ContainsKey(name))
            return;

        // A new buffer is made for each call, so two names never share sample data even if they
        // load the same file.
        var buffer = new SoundBuffer(fileName);
        this.Sounds.Add(name, new Sound(buffer));
    }

    public void LoadMusic(string name, string fileName)
    {
        if (this.Music.ContainsKey(name))
            return;

        // SFML's Music streams from its file while playing instead of decoding the whole file up
        // front.
        this.Music.Add(name, new Music(fileName));
    }

    public void LoadFont(string name, string fileName)
    {
        if(this.Fonts.ContainsKey(name))
            return;
        this.Fonts.Add(name, new Font(fileName));
    }

    public static void Initialize()
    {
        // Paths are relative, so they resolve against the process's working directory, not the
        // executable's folder.
        Instance.LoadTexture("char1", "./Assets/Characters/char1.png");
        Instance.LoadTexture("char2", "./Assets/Characters/char2.png");
        Instance.LoadTexture("char3", "./Assets/Characters/char3.png");
        Instance.LoadTexture("char4", "./Assets/Characters/char4.png");
        Instance.LoadTexture("char5", "./Assets/Characters/char5.png");
        Instance.LoadTexture("char6", "./Assets/Characters/char6.png");
        Instance.LoadTexture("charSpecial", "./Assets/Characters/charSpecial.png");

        Instance.LoadTexture("background", "./Assets/World/background.png");
        Instance.LoadTexture("lamp", "./Assets/World/lamp.png");
        Instance.LoadTexture("tree", "./Assets/World/tree.png");
        Instance.LoadTexture("trashcan", "./Assets/World/trashcan.png");
        Instance.LoadTexture("bench_front", "./Assets/World/bench_front.png");
        Instance.LoadTexture("bench_back", "./Assets/World/bench_back.png");
        Instance.LoadTexture("car", "./Assets/World/car.png");
        Instance.LoadTexture("mailbox", "./Assets/World/mailbox.png");
        Instance.LoadTexture("large_tree", "./Assets/World/large_tree.png");

        Instance.LoadFont("regFont", "./Assets/UI/Orbitron-Regular.ttf");
        Instance.LoadTexture("start", "./Assets/UI/Button_Start.png");
        Instance.LoadTexture("hover_start", "./Assets/UI/Hover_Button_Start.png");
        Instance.LoadTexture("exit", "./Assets/UI/Button_Exit.png");
        Instance.LoadTexture("hover_exit", "./Assets/UI/Hover_Button_Exit.png");
        Instance.LoadTexture("tutorial", "./Assets/UI/Button_Tutorial.png");
        Instance.LoadTexture("hover_tutorial", "./Assets/UI/Hover_Button_Tutorial.png");
        Instance.LoadTexture("win_p1", "./Assets/UI/Win_P1.png");
        Instance.LoadTexture("win_p2", "./Assets/UI/Win_P2.png");
        Instance.LoadTexture("main_menu", "./Assets/UI/Button_Main_Menu.png");
        Instance.LoadTexture("hover_main_menu", "./Assets/UI/Hover_Button_Main_Menu.png");
        Instance.LoadTexture("main_menu_bg", "./Assets/UI/Main_Menu.png");
        Instance.LoadTexture("draw", "./Assets/UI/Draw.png");
        Instance.LoadTexture("tutorial_screen", "./Assets/UI/Tutorial.png");
        Instance.LoadTexture("return", "./Assets/UI/Button_Return.png");
        Instance.LoadTexture("hover_return", "./Assets/UI/Hover_Button_Return.png");

        Instance.LoadSound("button", "./Assets/Sounds/button.ogg");
        // The indexer runs right after the load, so the key is present. If the name had been
        // loaded earlier, this volume overwrites the earlier sound's setting. SFML volume runs
        // from 0 to 100.
        Instance.Sounds["button"].Volume = 53;
        Instance.LoadSound("countdown", "./Assets/Sounds/countdown.ogg");
        Instance.Sounds["countdown"].Volume = 52;
        Instance.LoadSound("countdown_finish", "./Assets/Sounds/countdown_finish.ogg");
        Instance.Sounds["countdown_finish"].Volume = 52;
        Instance.LoadSound("sword", "./Assets/Sounds/sword.ogg");
        Instance.Sounds["sword"].Volume = 53;
        Instance.LoadSound("warning", "./Assets/Sounds/warning.ogg");
        Instance.Sounds["warning"].Volume = 53;
        Instance.LoadSound("win", "./Assets/Sounds/win.ogg");
        Instance.Sounds["win"].Volume = 100;
        // "draw" is also a texture key, but Sounds and Textures are separate dictionaries, so the
        // two do not clash.
        Instance.LoadSound("draw", "./Assets/Sounds/draw.ogg");
        Instance.Sounds["draw"].Volume = 53;
        Instance.LoadSound("timer_warning", "./Assets/Sounds/timer_warning.ogg");
        Instance.Sounds["timer_warning"].Volume = 60;

        Instance.LoadMusic("music", "./Assets/Music/music.wav");
        Instance.Music["music"].Volume = 52;
        // Looping makes the track restart from the beginning when it ends, instead of stopping.
        Instance.Music["music"].Loop = true;
        Instance.LoadMusic("music_menu", "./Assets/Music/music_menu.wav");
        Instance.Music["music_menu"].Volume = 53;
        Instance.Music["music_menu"].Loop = true;
    }
}
