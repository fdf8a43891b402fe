using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace TellaNo
{
    /// <summary>
    /// Basic particle class for particle systems
    /// These move around and fade out after the lifespan expires
    /// </summary>
    public class Particle
    {
        /// <summary>
        /// Particle that moves by Velocity each update and stops being alive once its lifespan has
        /// elapsed.
        /// </summary>
        private readonly TextureQuad textureQuad;

        public Particle(int lifespan, Texture2D texture, GraphicsDevice graphicsDevice)
        {
            // Quad is drawn at one fifteenth of the texture size, e.g. a 150 by 90 texture gives
            // 10 by 6.
            textureQuad = new TextureQuad(graphicsDevice, texture, texture.Width / 15, texture.Height / 15);
            Lifespan = lifespan;
        }

        public void Update(double totalMilliseconds)
        {
            // Velocity is added once per call, so speed depends on update rate rather than elapsed
            // time.
            Position += Velocity;

            // Inception must be set to the creation time in the same clock as totalMilliseconds;
            // e.g. born at 1000 with lifespan 500, it dies after 1500.
            if (Lifespan < totalMilliseconds - Inception)
            {
                IsAlive = false;
            }
        }

        public void Draw(GraphicsDevice graphicsDevice, Matrix viewMatrix, Matrix projectionMatrix)
        {
            textureQuad.Draw(viewMatrix, projectionMatrix, Matrix.CreateTranslation(Position));
        }

        /// <summary>
        /// Whether the particle is currently alive or not (drawn or not)
        /// </summary>
        public bool IsAlive { get; set; }

        /// <summary>
        /// Number of milliseconds the particle exists when at time of inception (creation) on that frame.
        /// </summary>
        public float Inception { get; set; }

        /// <summary>
        /// How long the particle will live (milliseconds)
        /// </summary>
        public float Lifespan { get; private set; }

        #region Textured Quad Properties

        /// <summary>
        /// Gets or sets the position of the particle in texture space
        /// </summary>
        public Vector3 Position { get; set; }

        /// <summary>
        /// Gets or sets the velocity of the particle in texture space
        /// </summary>
        public Vector3 Velocity { get; set; }

        /// <summary>
        /// Gets or sets the alpha of the particle in texture space
        /// </summary>
        public float Alpha
        {
            get { return textureQuad.Alpha; }
            set { textureQuad.Alpha = value; }
        }
        #endregion
    }
}
