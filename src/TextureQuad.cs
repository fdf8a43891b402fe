using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    /// <summary>
    /// A texture drawn on a flat quad of the given size, centred on the world matrix's origin.
    /// </summary>
    public class TextureQuad
    {
        readonly VertexPositionTexture[] vertices;
        readonly BasicEffect effect;

        /// <summary>
        /// 1 is opaque and 0 invisible.
        /// </summary>
        public float Alpha { get; set; }

        public TextureQuad(GraphicsDevice graphicsDevice, Texture2D texture, int width, int height)
        {
            float halfWidth = width / 2f;
            float halfHeight = height / 2f;

            // Two triangles as a strip: top left, top right, bottom left, bottom right.
            vertices = new VertexPositionTexture[]
            {
                new VertexPositionTexture(new Vector3(-halfWidth, halfHeight, 0), new Vector2(0, 0)),
                new VertexPositionTexture(new Vector3(halfWidth, halfHeight, 0), new Vector2(1, 0)),
                new VertexPositionTexture(new Vector3(-halfWidth, -halfHeight, 0), new Vector2(0, 1)),
                new VertexPositionTexture(new Vector3(halfWidth, -halfHeight, 0), new Vector2(1, 1)),
            };

            effect = new BasicEffect(graphicsDevice);
            effect.TextureEnabled = true;
            effect.Texture = texture;
            Alpha = 1;
        }

        public void Draw(Matrix view, Matrix projection, Matrix world)
        {
            effect.World = world;
            effect.View = view;
            effect.Projection = projection;
            effect.Alpha = Alpha;

            foreach (EffectPass pass in effect.CurrentTechnique.Passes)
            {
                pass.Apply();
                effect.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleStrip, vertices, 0, 2);
            }
        }
    }
}
