// Stand-in for SFML.Net: only the members AssetManager calls, each handed on to CSFML 2.5
// (Debian's libcsfml-graphics2.5 and libcsfml-audio2.5), which does the real loading.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SFML.Window
{
}

namespace SFML.System
{
}

namespace SFML
{
    internal static class CSFML
    {
        public const string Graphics = "libcsfml-graphics.so.2.5";
        public const string Audio = "libcsfml-audio.so.2.5";

        [DllImport(Graphics)]
        public static extern IntPtr sfTexture_createFromFile(string file, IntPtr area);

        [DllImport(Graphics)]
        public static extern IntPtr sfFont_createFromFile(string file);

        [DllImport(Audio)]
        public static extern IntPtr sfSoundBuffer_createFromFile(string file);

        [DllImport(Audio)]
        public static extern IntPtr sfSound_create();

        [DllImport(Audio)]
        public static extern void sfSound_setBuffer(IntPtr sound, IntPtr buffer);

        [DllImport(Audio)]
        public static extern float sfSound_getVolume(IntPtr sound);

        [DllImport(Audio)]
        public static extern void sfSound_setVolume(IntPtr sound, float volume);

        [DllImport(Audio)]
        public static extern IntPtr sfMusic_createFromFile(string file);

        [DllImport(Audio)]
        public static extern float sfMusic_getVolume(IntPtr music);

        [DllImport(Audio)]
        public static extern void sfMusic_setVolume(IntPtr music, float volume);

        [DllImport(Audio)]
        public static extern int sfMusic_getLoop(IntPtr music);

        [DllImport(Audio)]
        public static extern void sfMusic_setLoop(IntPtr music, int loop);

        /// <summary>
        /// CSFML returns NULL for a missing or unreadable file; that becomes an exception naming it.
        /// </summary>
        public static IntPtr Check(IntPtr handle, string file)
        {
            // A failed load throws IOException naming the file in this stub, whereas SFML.Net
            // throws its own LoadingFailedException, so the tests' IOException checks hold only
            // here.
            if (handle == IntPtr.Zero)
                throw new IOException("Failed to load " + file);
            return handle;
        }
    }
}

namespace SFML.Graphics
{
    public class Texture
    {
        public Texture(string file)
        {
            // The native texture handle is checked and then discarded rather than kept, unlike
            // SFML.Net's Texture, so in this stub construction does nothing but the load check.
            CSFML.Check(CSFML.sfTexture_createFromFile(file, IntPtr.Zero), file);
        }
    }

    public class Font
    {
        public Font(string file)
        {
            // The font handle is discarded the same way.
            CSFML.Check(CSFML.sfFont_createFromFile(file), file);
        }
    }
}

namespace SFML.Audio
{
    public class SoundBuffer
    {
        internal readonly IntPtr Handle;

        public SoundBuffer(string file)
        {
            this.Handle = CSFML.Check(CSFML.sfSoundBuffer_createFromFile(file), file);
        }
    }

    public class Sound
    {
        private readonly IntPtr handle;

        public Sound(SoundBuffer buffer)
        {
            this.handle = CSFML.sfSound_create();
            CSFML.sfSound_setBuffer(this.handle, buffer.Handle);
        }

        public float Volume
        {
            get { return CSFML.sfSound_getVolume(this.handle); }
            set { CSFML.sfSound_setVolume(this.handle, value); }
        }
    }

    public class Music
    {
        private readonly IntPtr handle;

        public Music(string file)
        {
            this.handle = CSFML.Check(CSFML.sfMusic_createFromFile(file), file);
        }

        public float Volume
        {
            get { return CSFML.sfMusic_getVolume(this.handle); }
            set { CSFML.sfMusic_setVolume(this.handle, value); }
        }

        public bool Loop
        {
            get { return CSFML.sfMusic_getLoop(this.handle) != 0; }
            set { CSFML.sfMusic_setLoop(this.handle, value ? 1 : 0); }
        }
    }
}
