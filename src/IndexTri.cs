using Microsoft.Xna.Framework;

namespace TellaNo
{
    /// <summary>
    /// One triangle of a mesh, held as three indices into its vertex list, with what the planet
    /// knows about the tile: its type (0 ocean, 1 land, 2 city, 3 monument, 4 mountain), colour,
    /// radius and whether it is raised above the surface.
    /// </summary>
    public class IndexTri
    {
        public int a;
        public int b;
        public int c;

        public int type;
        public Color colour;
        public float radius;
        public bool isExtended;

        public IndexTri(int a, int b, int c)
        {
            this.a = a;
            this.b = b;
            this.c = c;
        }

        public void SetColour(Color colour)
        {
            this.colour = colour;
        }
    }
}
