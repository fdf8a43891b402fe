using Microsoft.Xna.Framework;

namespace TellaNo
{
    /// <summary>
    /// A triangle of the planet's raised tiles that a vehicle can fly into.
    /// </summary>
    public class TriangleCollision
    {
        public Vector3 A;
        public Vector3 B;
        public Vector3 C;

        public TriangleCollision(Vector3 a, Vector3 b, Vector3 c)
        {
            A = a;
            B = b;
            C = c;
        }

        public Vector3 CentrePoint()
        {
            return (A + B + C) / 3f;
        }

        /// <summary>
        /// The sphere hits the triangle when the triangle's point nearest the sphere's centre lies
        /// within its radius, so touching an edge or a corner counts.
        /// </summary>
        public bool Intersects(ref BoundingSphere sphere)
        {
            Vector3 nearest = ClosestPoint(sphere.Center);
            return Vector3.DistanceSquared(nearest, sphere.Center) <= sphere.Radius * sphere.Radius;
        }

        /// <summary>
        /// The point of the triangle nearest p: inside the face, on an edge or at a corner,
        /// found from p's barycentric regions.
        /// </summary>
        Vector3 ClosestPoint(Vector3 p)
        {
            Vector3 ab = B - A;
            Vector3 ac = C - A;
            Vector3 ap = p - A;
            float d1 = Vector3.Dot(ab, ap);
            float d2 = Vector3.Dot(ac, ap);
            if (d1 <= 0 && d2 <= 0)
                return A;

            Vector3 bp = p - B;
            float d3 = Vector3.Dot(ab, bp);
            float d4 = Vector3.Dot(ac, bp);
            if (d3 >= 0 && d4 <= d3)
                return B;

            float vc = d1 * d4 - d3 * d2;
            if (vc <= 0 && d1 >= 0 && d3 <= 0)
                return A + ab * (d1 / (d1 - d3));

            Vector3 cp = p - C;
            float d5 = Vector3.Dot(ab, cp);
            float d6 = Vector3.Dot(ac, cp);
            if (d6 >= 0 && d5 <= d6)
                return C;

            float vb = d5 * d2 - d1 * d6;
            if (vb <= 0 && d2 >= 0 && d6 <= 0)
                return A + ac * (d2 / (d2 - d6));

            float va = d3 * d6 - d5 * d4;
            if (va <= 0 && (d4 - d3) >= 0 && (d5 - d6) >= 0)
                return B + (C - B) * ((d4 - d3) / ((d4 - d3) + (d5 - d6)));

            float denom = 1f / (va + vb + vc);
            return A + ab * (vb * denom) + ac * (vc * denom);
        }
    }
}
