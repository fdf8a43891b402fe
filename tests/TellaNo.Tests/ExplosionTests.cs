/*
 * Bursts the game's explosion and uses a modifier added last to see which particles are alive and
 * how far they have faded.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace TellaNo.Tests
{
    public class ExplosionTests
    {
        /// <summary>
        /// Sees every live particle after the explosion's own modifiers.
        /// </summary>
        class Watcher : Modifier
        {
            public List<Particle> Seen = new List<Particle>();

            public override void Update(Particle particle, float particleAge)
            {
                Seen.Add(particle);
            }
        }

        [Fact]
        public void ABurstFadesOverItsLifespanAndDies()
        {
            TestGame.Run((game, manager) =>
            {
                var watcher = new Watcher();
                manager.explosion.Modifiers.Add(watcher);
                Vector3 crash = new Vector3(0, 400, 0);

                // Emitted at 10 seconds and updated 0.05 seconds later, so every particle in the
                // pool is still alive and about half way through its fade.
                manager.explosion.Emit(TestGame.Time(10, 0), crash);
                manager.explosion.Update(TestGame.Time(10.05, 0.05));
                Assert.Equal(200, watcher.Seen.Count);
                Assert.All(watcher.Seen, particle =>
                {
                    Assert.Equal(0.5f, particle.Alpha, 2);
                    Assert.InRange(Vector3.Distance(particle.Position, crash), 2, 3);
                });

                watcher.Seen.Clear();
                // By 10.11 seconds the particles have outlived their span, so
                // ParticleEffect.Update retires each one before the modifier loop and the watcher
                // sees none.
                manager.explosion.Update(TestGame.Time(10.11, 0.06));
                Assert.Empty(watcher.Seen);
            });
        }
    }
}
