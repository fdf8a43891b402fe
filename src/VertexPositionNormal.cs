using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    /// <summary>
    /// Define a custom vertex format structure that 
    /// packages the vertex position, normal and colour together.
    /// </summary>
    public struct VertexPositionNormal : IVertexType
    {
        /// <summary>
        /// Field order and sizes must match the declaration offsets: 12 bytes each for position,
        /// normal and colour.
        /// </summary>
        public Vector3 Position;
        public Vector3 Normal;
        public Vector3 Colour;

        /// <summary>
        /// Defines the vertex format layout consisting of a 3D vector, a 3D normal and a colour
        /// </summary>
        public readonly static VertexDeclaration VertexDeclaration = new VertexDeclaration(
            new VertexElement(0, VertexElementFormat.Vector3, VertexElementUsage.Position, 0),
            new VertexElement(12, VertexElementFormat.Vector3, VertexElementUsage.Normal, 0),
            // Offset it by 6 floats
            new VertexElement(24, VertexElementFormat.Vector3, VertexElementUsage.Color, 0)
        );

        public VertexPositionNormal(Vector3 position, Vector3 normal, Color colour)
        {
            this.Position = position;
            this.Normal = normal;
            // Colour is kept as three floats from 0 to 1; alpha is dropped.
            this.Colour = colour.ToVector3();
        }

        VertexDeclaration IVertexType.VertexDeclaration
        {
            get { return VertexPositionNormal.VertexDeclaration; }
        }
    }
}
