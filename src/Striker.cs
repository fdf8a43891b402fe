/*
 * Flies as a Lancer but draws a StrikerModel: LoadContent builds the model and takes its bounding
 * sphere, and Update hands the model the base's world matrix. LoadContent must run before Update
 * or either draw, since ship is null until then.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    /// <summary>
    /// A fighter that flies like the Lancer and wears the StrikerModel.
    /// </summary>
    class Striker : Lancer
    {
        StrikerModel ship;

        public Striker(Vector3 spawnpoint, int p, Quaternion SpawnRotation)
            : base(spawnpoint, p, SpawnRotation)
        {
        }

        public override void LoadContent(GraphicsDevice g)
        {
            base.LoadContent(g);
            ship = new StrikerModel(g, player);
            // Set after base.LoadContent, so the model's sphere overwrites any sphere the base
            // assigned.
            boundingSphere = ship.boundingSphere;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Copied after base.Update, so the model gets the matrix from this update.
            ship.world = worldMatrix;
        }

        public override void Draw(GraphicsDevice graphicsDevice, Camera camera)
        {
            ship.Draw(graphicsDevice, camera.viewMatrix, camera.projectionMatrix);
        }

        public override void ScoreBoardDraw(GraphicsDevice graphicsDevice, Matrix viewMatrix, Matrix projectionMatrix)
        {
            ship.Draw(graphicsDevice, viewMatrix, projectionMatrix);
        }
    }
}
