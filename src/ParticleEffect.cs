using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    /// <summary>
    /// A pool of particles that bursts out from a point and dies away. Every Emit sends the whole
    /// pool out again from the new point.
    /// </summary>
    public class ParticleEffect
    {
        readonly int particleCount;
        readonly int lifespan;
        readonly float minSpeed;
        readonly float maxSpeed;

        Particle[] particles = new Particle[0];
        Random random = new Random();

        /// <summary>
        /// Applied to every live particle each update, with its age from 0 to 1.
        /// </summary>
        public List<Modifier> Modifiers { get; private set; }

        /// <param name="particleCount">How many particles make a burst.</param>
        /// <param name="lifespan">How long each particle lives, in milliseconds.</param>
        /// <param name="minSpeed">The slowest speed, in units per update.</param>
        /// <param name="maxSpeed">The fastest speed, in units per update.</param>
        public ParticleEffect(int particleCount, int lifespan, float minSpeed, float maxSpeed)
        {
            this.particleCount = particleCount;
            this.lifespan = lifespan;
            this.minSpeed = minSpeed;
            this.maxSpeed = maxSpeed;
            Modifiers = new List<Modifier>();
        }

        public void LoadContent(Texture2D texture, GraphicsDevice graphicsDevice)
        {
            particles = new Particle[particleCount];
            for (int i = 0; i < particleCount; i++)
            {
                particles[i] = new Particle(lifespan, texture, graphicsDevice);
            }
        }

        /// <summary>
        /// Starts a burst at the position, each particle flying off in its own direction.
        /// </summary>
        public void Emit(GameTime gameTime, Vector3 position)
        {
            foreach (Particle particle in particles)
            {
                Vector3 direction = new Vector3((float)random.NextDouble() * 2 - 1,
                                                (float)random.NextDouble() * 2 - 1,
                                                (float)random.NextDouble() * 2 - 1);
                if (direction != Vector3.Zero)
                    direction.Normalize();

                particle.Position = position;
                particle.Velocity = direction * MathHelper.Lerp(minSpeed, maxSpeed, (float)random.NextDouble());
                particle.Inception = (float)gameTime.TotalGameTime.TotalMilliseconds;
                particle.Alpha = 1;
                particle.IsAlive = true;
            }
        }

        public void Update(GameTime gameTime)
        {
            double now = gameTime.TotalGameTime.TotalMilliseconds;

            foreach (Particle particle in particles)
            {
                if (!particle.IsAlive)
                    continue;

                // Moves the particle, and retires it once its lifespan is over.
                particle.Update(now);
                if (!particle.IsAlive)
                    continue;

                float age = MathHelper.Clamp((float)((now - particle.Inception) / particle.Lifespan), 0, 1);
                foreach (Modifier modifier in Modifiers)
                {
                    modifier.Update(particle, age);
                }
            }
        }

        public void Draw(GraphicsDevice graphicsDevice, Matrix view, Matrix projection)
        {
            // Faded particles blend with what is behind them and do not hide each other.
            graphicsDevice.BlendState = BlendState.AlphaBlend;
            graphicsDevice.DepthStencilState = DepthStencilState.DepthRead;

            foreach (Particle particle in particles)
            {
                if (particle.IsAlive)
                    particle.Draw(graphicsDevice, view, projection);
            }

            graphicsDevice.BlendState = BlendState.Opaque;
            graphicsDevice.DepthStencilState = DepthStencilState.Default;
        }
    }
}
