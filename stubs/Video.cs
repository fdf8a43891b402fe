// Stand-in for XNA's Video and VideoPlayer (Microsoft.Xna.Framework.Media). MonoGame DesktopGL
// has no video playback: its Video and VideoPlayer throw from their constructors. These load
// through the ContentManager and play nothing, so IdentScreen runs unchanged; being in TellaNo,
// they are found before MonoGame's types of the same name.
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    public class Video
    {
    }

    public class VideoPlayer
    {
        public void Play(Video video)
        {
        }

        public void Stop()
        {
        }

        /// <summary>
        /// There is no frame to give.
        /// </summary>
        public Texture2D GetTexture()
        {
            return null;
        }
    }

    /// <summary>
    /// Reads the content file that Content.targets writes for a video.
    /// </summary>
    public class VideoReader : ContentTypeReader<Video>
    {
        protected override Video Read(ContentReader input, Video existingInstance)
        {
            return new Video();
        }
    }
}
