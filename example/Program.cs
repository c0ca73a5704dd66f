/*
 * Initializes the shared AssetManager, then prints its texture and font names, each sound's
 * volume, and each music track's volume and loop flag.
 */
using System;

internal static class Program
{
    private static void Main()
    {
        AssetManager.Initialize();
        AssetManager assets = AssetManager.Instance;

        Console.WriteLine("Textures: " + string.Join(", ", assets.Textures.Keys));
        Console.WriteLine("Fonts: " + string.Join(", ", assets.Fonts.Keys));
        foreach (var sound in assets.Sounds)
        {
            // The "0.##" format drops trailing zeros, so a volume of 53 prints as 53 and 52.5 as
            // 52.5.
            Console.WriteLine("Sound " + sound.Key + ": volume " + sound.Value.Volume.ToString("0.##"));
        }
        foreach (var music in assets.Music)
        {
            Console.WriteLine("Music " + music.Key + ": volume " + music.Value.Volume.ToString("0.##")
                + ", loop " + music.Value.Loop);
        }
    }
}
