using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    /// <summary>
    /// Builds a small flat-shaded mesh from hard-coded corner points and draws it with a
    /// BasicEffect, first as filled triangles and then as a black edge overlay. The constructor
    /// runs every setup step in a fixed order. After that, Update and Draw only touch the world
    /// matrix and the effect.
    /// </summary>
    class StrikerModel
    {
        /// <summary>
        /// Number of filled triangles passed to the triangle draw. generateVertices sets it to
        /// vpn.Count() / 3, which is 144 / 3 = 48.
        /// </summary>
        public int numberOfTriangles;
        /// <summary>
        /// Vertices of the filled mesh. generateVertices replaces the empty initial array with 144
        /// entries. Every three consecutive entries form one triangle and no entry is shared
        /// between triangles, so each triangle can carry its own face normal.
        /// </summary>
        VertexPositionNormal[] vpn = new VertexPositionNormal[] { };
        /// <summary>
        /// Black copy of vpn used for the edge lines. generateNormals fills it slot for slot, so it
        /// holds no vertices before that method runs.
        /// </summary>
        VertexPositionNormal[] outlineVpn = new VertexPositionNormal[] { };
        /// <summary>
        /// vb, vbLines and ib are GPU copies written by CopyToBuffers. SetData copies the arrays as
        /// they are at that moment, so later edits to vpn, outlineVpn or indices do not reach these
        /// buffers unless CopyToBuffers runs again.
        /// </summary>
        VertexBuffer vb;
        VertexBuffer vbLines;

        IndexBuffer ib;
        /// <summary>
        /// Triangle-list indices. They are the identity sequence 0 to 143, because each vertex is
        /// used by exactly one triangle.
        /// </summary>
        public short[] indices;
        /// <summary>
        /// Line-list indices: two per edge and three edges per triangle, so 288 entries for 48
        /// triangles. The values are vpn slots, and they also address outlineVpn because both
        /// arrays share the same layout.
        /// </summary>
        public short[] outlineIndices;
        /// <summary>
        /// Decides the colour of the first 54 vertices through selectColor. It must hold its final
        /// value before generateVertices runs, because changing it later does not recolour vertices
        /// that are already built.
        /// </summary>
        public int player;
        /// <summary>
        /// Centred on the model-space origin. Update changes only world, so this sphere neither
        /// moves nor turns with the model.
        /// </summary>
        public BoundingSphere boundingSphere;
        /// <summary>
        /// createPlaneBoundingSphere replaces this initial 4 with 0.25 before the constructor
        /// returns, so callers never see the 4.
        /// </summary>
        float boundingRadius = 4;

        /// <summary>
        /// Created in the constructor on the device passed in there. Draw takes its device from
        /// this effect rather than from its own argument.
        /// </summary>
        BasicEffect basicEffect;
        /// <summary>
        /// Model-to-world transform read by Draw. AlignObject sets it to a 180 degree turn about Y,
        /// and each Update multiplies a further Y rotation onto it.
        /// </summary>
        public Matrix world;


        /// <summary>
        /// Every triangle and outline vertex copies its position from one of these model-space
        /// points, so moving one point moves every corner built from it. f is the only point with
        /// positive z; all the others lie between z = -0.624 and z = -1.825.
        /// </summary>
        Vector3 f = new Vector3(0.0f, 0.1f, 0.749f);
        /// <summary>
        /// blt, brt, blb and brb share z = -1.823 and differ only in x (-0.5 or 0.5) and y (0.126
        /// for the t points, -0.134 for the b points). Together with f they bound the first six
        /// triangles.
        /// </summary>
        Vector3 blt = new Vector3(-0.5f, 0.126f, -1.823f);
        Vector3 blb = new Vector3(-0.5f, -0.134f, -1.823f);
        Vector3 brt = new Vector3(0.5f, 0.126f, -1.823f);
        Vector3 brb = new Vector3(0.5f, -0.134f, -1.823f);
       
        /// <summary>
        /// Each lw point has an rw partner with x negated and y and z unchanged. For example, lwblt
        /// (-0.259, 0.058, -0.624) pairs with rwbrt (0.259, 0.058, -0.624). The two y values, 0.058
        /// and 0.026, give each group a thickness of 0.032.
        /// </summary>
        Vector3 lwf = new Vector3(-0.487f, 0.1f, -1.825f);
        Vector3 lwblt = new Vector3(-0.259f, 0.058f, -0.624f);
        Vector3 lwblb = new Vector3(-0.259f, 0.026f, -0.624f);
        Vector3 lwbrt = new Vector3(-1.242f, 0.058f, -0.81f);
        Vector3 lwbrb = new Vector3(-1.242f, 0.026f, -0.81f);
        Vector3 rwf = new Vector3(0.487f, 0.1f, -1.825f);
        Vector3 rwblt = new Vector3(1.242f, 0.058f, -0.81f);
        Vector3 rwblb = new Vector3(1.242f, 0.026f, -0.81f);
        Vector3 rwbrt = new Vector3(0.259f, 0.058f, -0.624f);
        Vector3 rwbrb = new Vector3(0.259f, 0.026f, -0.624f);

        /// <summary>
        /// Eight corners of a block that generateVertices colours Blue. It spans x ±0.211 at z =
        /// -1.122 and x ±0.318 at z = -1.782. Its y runs from -0.012 up to 0.182 at the first end
        /// and up to 0.130 at the second.
        /// </summary>
        Vector3 sfrt = new Vector3(-0.211f, 0.182f, -1.122f);
        Vector3 sfrb = new Vector3(-0.211f, -0.012f, -1.122f);
        Vector3 sflt = new Vector3(0.211f, 0.182f, -1.122f);
        Vector3 sflb = new Vector3(0.211f, -0.012f, -1.122f);
        Vector3 sbrt = new Vector3(-0.318f, 0.130f, -1.782f);
        Vector3 sbrb = new Vector3(-0.318f, -0.012f, -1.782f);
        Vector3 sblt = new Vector3(0.318f, 0.130f, -1.782f);
        Vector3 sblb = new Vector3(0.318f, -0.012f, -1.782f);
        /// <summary>
        /// v1 and v2 each hold the eight corners of a thin box 0.037 deep in z (v1 runs from -1.063
        /// to -1.100), and both span y from 0.030 to 0.141. v2 is narrower in x (±0.190 against
        /// ±0.211) and sits 0.1 further toward positive z.
        /// </summary>
        Vector3 v1frt = new Vector3(-0.211f, 0.141f, -1.063f);
        Vector3 v1frb = new Vector3(-0.211f, 0.030f, -1.063f);
        Vector3 v1flt = new Vector3(0.211f, 0.141f, -1.063f);
        Vector3 v1flb = new Vector3(0.211f, 0.030f, -1.063f);
        Vector3 v1brt = new Vector3(-0.211f, 0.141f, -1.100f);
        Vector3 v1brb = new Vector3(-0.211f, 0.030f, -1.100f);
        Vector3 v1blt = new Vector3(0.211f, 0.141f, -1.100f);
        Vector3 v1blb = new Vector3(0.211f, 0.030f, -1.100f);
        Vector3 v2frt = new Vector3(-0.190f, 0.141f, -0.963f);
        Vector3 v2frb = new Vector3(-0.190f, 0.030f, -0.963f);
        Vector3 v2flt = new Vector3(0.190f, 0.141f, -0.963f);
        Vector3 v2flb = new Vector3(0.190f, 0.030f, -0.963f);
        Vector3 v2brt = new Vector3(-0.190f, 0.141f, -1.000f);
        Vector3 v2brb = new Vector3(-0.190f, 0.030f, -1.000f);
        Vector3 v2blt = new Vector3(0.190f, 0.141f, -1.000f);
        Vector3 v2blb = new Vector3(0.190f, 0.030f, -1.000f);
        
        /// <summary>
        /// The call order matters. player must be set before generateVertices reads it through
        /// selectColor. Normals need the finished positions, and outlineVpn is filled only by
        /// generateNormals. CopyToBuffers comes last so the buffers receive the completed arrays.
        /// </summary>
        public StrikerModel(GraphicsDevice device, int p)
        {
            player = p;
            world = Matrix.CreateWorld(Vector3.Zero, Vector3.Forward, Vector3.Up);
            basicEffect = new BasicEffect(device);
            generateVertices();
            // AlignObject assigns to world rather than combining with it, so after this call world
            // is exactly a 180 degree rotation about Y.
            AlignObject(ref world);
            generateNormals();
            // SetEffect sets depth and blend state on the device itself, so the change also
            // applies to anything else drawn with that device afterwards.
            SetEffect(device);
            CopyToBuffers(device);
            // The sphere is built last, but it reads nothing from the mesh, so its position in
            // this sequence does not change its value.
            createPlaneBoundingSphere();
        }

        /// <summary>
        /// Fills vpn with 48 triangles of three vertices each and writes six outline indices per
        /// triangle. It then builds the identity triangle index list and the triangle count.
        /// Normals are left as zero vectors here, so generateNormals must run afterwards to set
        /// them.
        /// </summary>
        public void generateVertices()
        {
            int i = 0;
            // The size 144 must equal three times the number of triangles written below. With
            // fewer slots, the first write past the end throws IndexOutOfRangeException. With
            // more, the extra default vertices would still be counted, indexed and drawn.
            vpn = new VertexPositionNormal[144];
            // Same length as vpn, so generateNormals can write every slot of vpn into the matching
            // slot here.
            outlineVpn = new VertexPositionNormal[144];
            // Two entries per vertex. Each triangle has three vertices and three edges of two
            // indices each, so 144 * 2 = 288 matches the 48 * 6 entries written below, and i ends
            // at exactly 288.
            outlineIndices = new short[vpn.Count() * 2];

            //f
            vpn[0] = new VertexPositionNormal(f, new Vector3(), selectColor());
            vpn[1] = new VertexPositionNormal(blt, new Vector3(), selectColor());
            vpn[2] = new VertexPositionNormal(brt, new Vector3(), selectColor());
            // Each triangle adds its edges as the pairs (first, second), (second, third) and
            // (third, first), which closes the loop. Triangles do not share slots, so an edge
            // common to two triangles is emitted once for each of them.
            outlineIndices[i++] = 0;
            outlineIndices[i++] = 1;
            outlineIndices[i++] = 1;
            outlineIndices[i++] = 2;
            outlineIndices[i++] = 2;
            outlineIndices[i++] = 0;

            // Repeats f with the lower pair blb and brb. The next two triangles join f to the
            // upper and lower point on each x side: x = -0.5 first, then x = 0.5.
            vpn[3] = new VertexPositionNormal(f, new Vector3(), selectColor());
            vpn[4] = new VertexPositionNormal(blb, new Vector3(), selectColor());
            vpn[5] = new VertexPositionNormal(brb, new Vector3(), selectColor());
            outlineIndices[i++] = 3;
            outlineIndices[i++] = 4;
            outlineIndices[i++] = 4;
            outlineIndices[i++] = 5;
            outlineIndices[i++] = 5;
            outlineIndices[i++] = 3;

            vpn[6] = new VertexPositionNormal(f, new Vector3(), selectColor());
            vpn[7] = new VertexPositionNormal(blb, new Vector3(), selectColor());
            vpn[8] = new VertexPositionNormal(blt, new Vector3(), selectColor());
            outlineIndices[i++] = 6;
            outlineIndices[i++] = 7;
            outlineIndices[i++] = 7;
            outlineIndices[i++] = 8;
            outlineIndices[i++] = 8;
            outlineIndices[i++] = 6;

            vpn[9] = new VertexPositionNormal(f, new Vector3(), selectColor());
            vpn[10] = new VertexPositionNormal(brb, new Vector3(), selectColor());
            vpn[11] = new VertexPositionNormal(brt, new Vector3(), selectColor());
            outlineIndices[i++] = 9;
            outlineIndices[i++] = 10;
            outlineIndices[i++] = 10;
            outlineIndices[i++] = 11;
            outlineIndices[i++] = 11;
            outlineIndices[i++] = 9;

            //b
            vpn[12] = new VertexPositionNormal(brt, new Vector3(), selectColor());
            vpn[13] = new VertexPositionNormal(blt, new Vector3(), selectColor());
            vpn[14] = new VertexPositionNormal(blb, new Vector3(), selectColor());
            outlineIndices[i++] = 12;
            outlineIndices[i++] = 13;
            outlineIndices[i++] = 13;
            outlineIndices[i++] = 14;
            outlineIndices[i++] = 14;
            outlineIndices[i++] = 12;

            // With the triangle above, this closes the flat face at z = -1.823 spanned by the four
            // b points.
            vpn[15] = new VertexPositionNormal(blb, new Vector3(), selectColor());
            vpn[16] = new VertexPositionNormal(brb, new Vector3(), selectColor());
            vpn[17] = new VertexPositionNormal(brt, new Vector3(), selectColor());
            outlineIndices[i++] = 15;
            outlineIndices[i++] = 16;
            outlineIndices[i++] = 16;
            outlineIndices[i++] = 17;
            outlineIndices[i++] = 17;
            outlineIndices[i++] = 15;

            //lwingF
            vpn[18] = new VertexPositionNormal(lwf, new Vector3(), selectColor());
            vpn[19] = new VertexPositionNormal(lwblt, new Vector3(), selectColor());
            vpn[20] = new VertexPositionNormal(lwbrt, new Vector3(), selectColor());
            outlineIndices[i++] = 18;
            outlineIndices[i++] = 19;
            outlineIndices[i++] = 19;
            outlineIndices[i++] = 20;
            outlineIndices[i++] = 20;
            outlineIndices[i++] = 18;

            // The lw group follows the same layout as the first six triangles. There are four
            // triangles from lwf (upper pair, lower pair, then each side), followed at vpn[30] by
            // two that close the far end between lwblt, lwbrt, lwblb and lwbrb.
            vpn[21] = new VertexPositionNormal(lwf, new Vector3(), selectColor());
            vpn[22] = new VertexPositionNormal(lwblb, new Vector3(), selectColor());
            vpn[23] = new VertexPositionNormal(lwbrb, new Vector3(), selectColor());
            outlineIndices[i++] = 21;
            outlineIndices[i++] = 22;
            outlineIndices[i++] = 22;
            outlineIndices[i++] = 23;
            outlineIndices[i++] = 23;
            outlineIndices[i++] = 21;

            vpn[24] = new VertexPositionNormal(lwf, new Vector3(), selectColor());
            vpn[25] = new VertexPositionNormal(lwblb, new Vector3(), selectColor());
            vpn[26] = new VertexPositionNormal(lwblt, new Vector3(), selectColor());
            outlineIndices[i++] = 24;
            outlineIndices[i++] = 25;
            outlineIndices[i++] = 25;
            outlineIndices[i++] = 26;
            outlineIndices[i++] = 26;
            outlineIndices[i++] = 24;

            vpn[27] = new VertexPositionNormal(lwf, new Vector3(), selectColor());
            vpn[28] = new VertexPositionNormal(lwbrb, new Vector3(), selectColor());
            vpn[29] = new VertexPositionNormal(lwbrt, new Vector3(), selectColor());
            outlineIndices[i++] = 27;
            outlineIndices[i++] = 28;
            outlineIndices[i++] = 28;
            outlineIndices[i++] = 29;
            outlineIndices[i++] = 29;
            outlineIndices[i++] = 27;

            //lwingB
            vpn[30] = new VertexPositionNormal(lwbrt, new Vector3(), selectColor());
            vpn[31] = new VertexPositionNormal(lwblt, new Vector3(), selectColor());
            vpn[32] = new VertexPositionNormal(lwblb, new Vector3(), selectColor());
            outlineIndices[i++] = 30;
            outlineIndices[i++] = 31;
            outlineIndices[i++] = 31;
            outlineIndices[i++] = 32;
            outlineIndices[i++] = 32;
            outlineIndices[i++] = 30;

            vpn[33] = new VertexPositionNormal(lwblb, new Vector3(), selectColor());
            vpn[34] = new VertexPositionNormal(lwbrb, new Vector3(), selectColor());
            vpn[35] = new VertexPositionNormal(lwbrt, new Vector3(), selectColor());
            outlineIndices[i++] = 33;
            outlineIndices[i++] = 34;
            outlineIndices[i++] = 34;
            outlineIndices[i++] = 35;
            outlineIndices[i++] = 35;
            outlineIndices[i++] = 33;

            //rwingF
            vpn[36] = new VertexPositionNormal(rwf, new Vector3(), selectColor());
            vpn[37] = new VertexPositionNormal(rwblt, new Vector3(), selectColor());
            vpn[38] = new VertexPositionNormal(rwbrt, new Vector3(), selectColor());
            outlineIndices[i++] = 36;
            outlineIndices[i++] = 37;
            outlineIndices[i++] = 37;
            outlineIndices[i++] = 38;
            outlineIndices[i++] = 38;
            outlineIndices[i++] = 36;

            // The rw group repeats this layout with the mirrored rw points. Its vertex order
            // within each triangle decides the direction of that triangle's normal, so reordering
            // points here changes the lighting on this side.
            vpn[39] = new VertexPositionNormal(rwf, new Vector3(), selectColor());
            vpn[40] = new VertexPositionNormal(rwblb, new Vector3(), selectColor());
            vpn[41] = new VertexPositionNormal(rwbrb, new Vector3(), selectColor());
            outlineIndices[i++] = 39;
            outlineIndices[i++] = 40;
            outlineIndices[i++] = 40;
            outlineIndices[i++] = 41;
            outlineIndices[i++] = 41;
            outlineIndices[i++] = 39;
            
            vpn[42] = new VertexPositionNormal(rwf, new Vector3(), selectColor());
            vpn[43] = new VertexPositionNormal(rwblb, new Vector3(), selectColor());
            vpn[44] = new VertexPositionNormal(rwblt, new Vector3(), selectColor());
            outlineIndices[i++] = 42;
            outlineIndices[i++] = 43;
            outlineIndices[i++] = 43;
            outlineIndices[i++] = 44;
            outlineIndices[i++] = 44;
            outlineIndices[i++] = 42;

            vpn[45] = new VertexPositionNormal(rwf, new Vector3(), selectColor());
            vpn[46] = new VertexPositionNormal(rwbrb, new Vector3(), selectColor());
            vpn[47] = new VertexPositionNormal(rwbrt, new Vector3(), selectColor());
            outlineIndices[i++] = 45;
            outlineIndices[i++] = 46;
            outlineIndices[i++] = 46;
            outlineIndices[i++] = 47;
            outlineIndices[i++] = 47;
            outlineIndices[i++] = 45;

            //rwingB
            vpn[48] = new VertexPositionNormal(rwbrt, new Vector3(), selectColor());
            vpn[49] = new VertexPositionNormal(rwblt, new Vector3(), selectColor());
            vpn[50] = new VertexPositionNormal(rwblb, new Vector3(), selectColor());
            outlineIndices[i++] = 48;
            outlineIndices[i++] = 49;
            outlineIndices[i++] = 49;
            outlineIndices[i++] = 50;
            outlineIndices[i++] = 50;
            outlineIndices[i++] = 48;

            vpn[51] = new VertexPositionNormal(rwblb, new Vector3(), selectColor());
            vpn[52] = new VertexPositionNormal(rwbrb, new Vector3(), selectColor());
            vpn[53] = new VertexPositionNormal(rwbrt, new Vector3(), selectColor());
            outlineIndices[i++] = 51;
            outlineIndices[i++] = 52;
            outlineIndices[i++] = 52;
            outlineIndices[i++] = 53;
            outlineIndices[i++] = 53;
            outlineIndices[i++] = 51;

            //sfr
            vpn[54] = new VertexPositionNormal(sfrt, new Vector3(), Color.Blue);
            vpn[55] = new VertexPositionNormal(sflt, new Vector3(), Color.Blue);
            vpn[56] = new VertexPositionNormal(sbrt, new Vector3(), Color.Blue);
            // From vpn[54] onward the colours are fixed: Blue for these ten triangles and Black
            // from vpn[84]. Only the first 54 vertices depend on player.
            outlineIndices[i++] = 54;
            outlineIndices[i++] = 55;
            outlineIndices[i++] = 55;
            outlineIndices[i++] = 56;
            outlineIndices[i++] = 56;
            outlineIndices[i++] = 54;

            vpn[57] = new VertexPositionNormal(sbrt, new Vector3(), Color.Blue);
            vpn[58] = new VertexPositionNormal(sblt, new Vector3(), Color.Blue);
            vpn[59] = new VertexPositionNormal(sflt, new Vector3(), Color.Blue);
            outlineIndices[i++] = 57;
            outlineIndices[i++] = 58;
            outlineIndices[i++] = 58;
            outlineIndices[i++] = 59;
            outlineIndices[i++] = 59;
            outlineIndices[i++] = 57;

            // The pair at vpn[54] covers the upper face. This pair covers the end at z = -1.122,
            // the next pair the end at z = -1.782, and the last two pairs the two x sides. No
            // triangle uses three of the y = -0.012 corners, so that face gets no triangles.
            vpn[60] = new VertexPositionNormal(sfrt, new Vector3(), Color.Blue);
            vpn[61] = new VertexPositionNormal(sflt, new Vector3(), Color.Blue);
            vpn[62] = new VertexPositionNormal(sfrb, new Vector3(), Color.Blue);
            outlineIndices[i++] = 60;
            outlineIndices[i++] = 61;
            outlineIndices[i++] = 61;
            outlineIndices[i++] = 62;
            outlineIndices[i++] = 62;
            outlineIndices[i++] = 60;

            vpn[63] = new VertexPositionNormal(sfrb, new Vector3(), Color.Blue);
            vpn[64] = new VertexPositionNormal(sflb, new Vector3(), Color.Blue);
            vpn[65] = new VertexPositionNormal(sflt, new Vector3(), Color.Blue);
            outlineIndices[i++] = 63;
            outlineIndices[i++] = 64;
            outlineIndices[i++] = 64;
            outlineIndices[i++] = 65;
            outlineIndices[i++] = 65;
            outlineIndices[i++] = 63;

            //sbr
            vpn[66] = new VertexPositionNormal(sbrt, new Vector3(), Color.Blue);
            vpn[67] = new VertexPositionNormal(sblt, new Vector3(), Color.Blue);
            vpn[68] = new VertexPositionNormal(sbrb, new Vector3(), Color.Blue);
            outlineIndices[i++] = 66;
            outlineIndices[i++] = 67;
            outlineIndices[i++] = 67;
            outlineIndices[i++] = 68;
            outlineIndices[i++] = 68;
            outlineIndices[i++] = 66;

            vpn[69] = new VertexPositionNormal(sbrb, new Vector3(), Color.Blue);
            vpn[70] = new VertexPositionNormal(sblb, new Vector3(), Color.Blue);
            vpn[71] = new VertexPositionNormal(sblt, new Vector3(), Color.Blue);
            outlineIndices[i++] = 69;
            outlineIndices[i++] = 70;
            outlineIndices[i++] = 70;
            outlineIndices[i++] = 71;
            outlineIndices[i++] = 71;
            outlineIndices[i++] = 69;

            //sfl
            vpn[72] = new VertexPositionNormal(sfrt, new Vector3(), Color.Blue);
            vpn[73] = new VertexPositionNormal(sbrt, new Vector3(), Color.Blue);
            vpn[74] = new VertexPositionNormal(sbrb, new Vector3(), Color.Blue);
            outlineIndices[i++] = 72;
            outlineIndices[i++] = 73;
            outlineIndices[i++] = 73;
            outlineIndices[i++] = 74;
            outlineIndices[i++] = 74;
            outlineIndices[i++] = 72;

            vpn[75] = new VertexPositionNormal(sfrb, new Vector3(), Color.Blue);
            vpn[76] = new VertexPositionNormal(sbrb, new Vector3(), Color.Blue);
            vpn[77] = new VertexPositionNormal(sfrt, new Vector3(), Color.Blue);
            outlineIndices[i++] = 75;
            outlineIndices[i++] = 76;
            outlineIndices[i++] = 76;
            outlineIndices[i++] = 77;
            outlineIndices[i++] = 77;
            outlineIndices[i++] = 75;

            //sbl
            vpn[78] = new VertexPositionNormal(sflt, new Vector3(), Color.Blue);
            vpn[79] = new VertexPositionNormal(sblt, new Vector3(), Color.Blue);
            vpn[80] = new VertexPositionNormal(sblb, new Vector3(), Color.Blue);
            outlineIndices[i++] = 78;
            outlineIndices[i++] = 79;
            outlineIndices[i++] = 79;
            outlineIndices[i++] = 80;
            outlineIndices[i++] = 80;
            outlineIndices[i++] = 78;

            vpn[81] = new VertexPositionNormal(sflb, new Vector3(), Color.Blue);
            vpn[82] = new VertexPositionNormal(sblb, new Vector3(), Color.Blue);
            vpn[83] = new VertexPositionNormal(sflt, new Vector3(), Color.Blue);
            outlineIndices[i++] = 81;
            outlineIndices[i++] = 82;
            outlineIndices[i++] = 82;
            outlineIndices[i++] = 83;
            outlineIndices[i++] = 83;
            outlineIndices[i++] = 81;

            //v1
            vpn[84] = new VertexPositionNormal(v1frt, new Vector3(), Color.Black);
            vpn[85] = new VertexPositionNormal(v1flt, new Vector3(), Color.Black);
            vpn[86] = new VertexPositionNormal(v1brt, new Vector3(), Color.Black);
            outlineIndices[i++] = 84;
            outlineIndices[i++] = 85;
            outlineIndices[i++] = 85;
            outlineIndices[i++] = 86;
            outlineIndices[i++] = 86;
            outlineIndices[i++] = 84;

            vpn[87] = new VertexPositionNormal(v1brt, new Vector3(), Color.Black);
            vpn[88] = new VertexPositionNormal(v1blt, new Vector3(), Color.Black);
            vpn[89] = new VertexPositionNormal(v1flt, new Vector3(), Color.Black);
            outlineIndices[i++] = 87;
            outlineIndices[i++] = 88;
            outlineIndices[i++] = 88;
            outlineIndices[i++] = 89;
            outlineIndices[i++] = 89;
            outlineIndices[i++] = 87;

            // v1 follows the block's order: one pair at vpn[84] on the y = 0.141 face, then this
            // pair on the z = -1.063 end, then the z = -1.100 end, the x = -0.211 side and the x =
            // 0.211 side. v2 below repeats the same order with its own points.
            vpn[90] = new VertexPositionNormal(v1frt, new Vector3(), Color.Black);
            vpn[91] = new VertexPositionNormal(v1flt, new Vector3(), Color.Black);
            vpn[92] = new VertexPositionNormal(v1frb, new Vector3(), Color.Black);
            outlineIndices[i++] = 90;
            outlineIndices[i++] = 91;
            outlineIndices[i++] = 91;
            outlineIndices[i++] = 92;
            outlineIndices[i++] = 92;
            outlineIndices[i++] = 90;

            vpn[93] = new VertexPositionNormal(v1frb, new Vector3(), Color.Black);
            vpn[94] = new VertexPositionNormal(v1flb, new Vector3(), Color.Black);
            vpn[95] = new VertexPositionNormal(v1flt, new Vector3(), Color.Black);
            outlineIndices[i++] = 93;
            outlineIndices[i++] = 94;
            outlineIndices[i++] = 94;
            outlineIndices[i++] = 95;
            outlineIndices[i++] = 95;
            outlineIndices[i++] = 93;

            vpn[96] = new VertexPositionNormal(v1brt, new Vector3(), Color.Black);
            vpn[97] = new VertexPositionNormal(v1blt, new Vector3(), Color.Black);
            vpn[98] = new VertexPositionNormal(v1brb, new Vector3(), Color.Black);
            outlineIndices[i++] = 96;
            outlineIndices[i++] = 97;
            outlineIndices[i++] = 97;
            outlineIndices[i++] = 98;
            outlineIndices[i++] = 98;
            outlineIndices[i++] = 96;

            vpn[99] = new VertexPositionNormal(v1brb, new Vector3(), Color.Black);
            vpn[100] = new VertexPositionNormal(v1blb, new Vector3(), Color.Black);
            vpn[101] = new VertexPositionNormal(v1blt, new Vector3(), Color.Black);
            outlineIndices[i++] = 99;
            outlineIndices[i++] = 100;
            outlineIndices[i++] = 100;
            outlineIndices[i++] = 101;
            outlineIndices[i++] = 101;
            outlineIndices[i++] = 99;

            vpn[102] = new VertexPositionNormal(v1frt, new Vector3(), Color.Black);
            vpn[103] = new VertexPositionNormal(v1brt, new Vector3(), Color.Black);
            vpn[104] = new VertexPositionNormal(v1brb, new Vector3(), Color.Black);
            outlineIndices[i++] = 102;
            outlineIndices[i++] = 103;
            outlineIndices[i++] = 103;
            outlineIndices[i++] = 104;
            outlineIndices[i++] = 104;
            outlineIndices[i++] = 102;

            vpn[105] = new VertexPositionNormal(v1frb, new Vector3(), Color.Black);
            vpn[106] = new VertexPositionNormal(v1brb, new Vector3(), Color.Black);
            vpn[107] = new VertexPositionNormal(v1frt, new Vector3(), Color.Black);
            outlineIndices[i++] = 105;
            outlineIndices[i++] = 106;
            outlineIndices[i++] = 106;
            outlineIndices[i++] = 107;
            outlineIndices[i++] = 107;
            outlineIndices[i++] = 105;

            vpn[108] = new VertexPositionNormal(v1flt, new Vector3(), Color.Black);
            vpn[109] = new VertexPositionNormal(v1blt, new Vector3(), Color.Black);
            vpn[110] = new VertexPositionNormal(v1blb, new Vector3(), Color.Black);
            outlineIndices[i++] = 108;
            outlineIndices[i++] = 109;
            outlineIndices[i++] = 109;
            outlineIndices[i++] = 110;
            outlineIndices[i++] = 110;
            outlineIndices[i++] = 108;

            vpn[111] = new VertexPositionNormal(v1flb, new Vector3(), Color.Black);
            vpn[112] = new VertexPositionNormal(v1blb, new Vector3(), Color.Black);
            vpn[113] = new VertexPositionNormal(v1flt, new Vector3(), Color.Black);
            outlineIndices[i++] = 111;
            outlineIndices[i++] = 112;
            outlineIndices[i++] = 112;
            outlineIndices[i++] = 113;
            outlineIndices[i++] = 113;
            outlineIndices[i++] = 111;

            //v2
            vpn[114] = new VertexPositionNormal(v2frt, new Vector3(), Color.Black);
            vpn[115] = new VertexPositionNormal(v2flt, new Vector3(), Color.Black);
            vpn[116] = new VertexPositionNormal(v2brt, new Vector3(), Color.Black);
            outlineIndices[i++] = 114;
            outlineIndices[i++] = 115;
            outlineIndices[i++] = 115;
            outlineIndices[i++] = 116;
            outlineIndices[i++] = 116;
            outlineIndices[i++] = 114;

            vpn[117] = new VertexPositionNormal(v2brt, new Vector3(), Color.Black);
            vpn[118] = new VertexPositionNormal(v2blt, new Vector3(), Color.Black);
            vpn[119] = new VertexPositionNormal(v2flt, new Vector3(), Color.Black);
            outlineIndices[i++] = 117;
            outlineIndices[i++] = 118;
            outlineIndices[i++] = 118;
            outlineIndices[i++] = 119;
            outlineIndices[i++] = 119;
            outlineIndices[i++] = 117;

            vpn[120] = new VertexPositionNormal(v2frt, new Vector3(), Color.Black);
            vpn[121] = new VertexPositionNormal(v2flt, new Vector3(), Color.Black);
            vpn[122] = new VertexPositionNormal(v2frb, new Vector3(), Color.Black);
            outlineIndices[i++] = 120;
            outlineIndices[i++] = 121;
            outlineIndices[i++] = 121;
            outlineIndices[i++] = 122;
            outlineIndices[i++] = 122;
            outlineIndices[i++] = 120;

            vpn[123] = new VertexPositionNormal(v2frb, new Vector3(), Color.Black);
            vpn[124] = new VertexPositionNormal(v2flb, new Vector3(), Color.Black);
            vpn[125] = new VertexPositionNormal(v2flt, new Vector3(), Color.Black);
            outlineIndices[i++] = 123;
            outlineIndices[i++] = 124;
            outlineIndices[i++] = 124;
            outlineIndices[i++] = 125;
            outlineIndices[i++] = 125;
            outlineIndices[i++] = 123;

            vpn[126] = new VertexPositionNormal(v2brt, new Vector3(), Color.Black);
            vpn[127] = new VertexPositionNormal(v2blt, new Vector3(), Color.Black);
            vpn[128] = new VertexPositionNormal(v2brb, new Vector3(), Color.Black);
            outlineIndices[i++] = 126;
            outlineIndices[i++] = 127;
            outlineIndices[i++] = 127;
            outlineIndices[i++] = 128;
            outlineIndices[i++] = 128;
            outlineIndices[i++] = 126;

            vpn[129] = new VertexPositionNormal(v2brb, new Vector3(), Color.Black);
            vpn[130] = new VertexPositionNormal(v2blb, new Vector3(), Color.Black);
            vpn[131] = new VertexPositionNormal(v2blt, new Vector3(), Color.Black);
            outlineIndices[i++] = 129;
            outlineIndices[i++] = 130;
            outlineIndices[i++] = 130;
            outlineIndices[i++] = 131;
            outlineIndices[i++] = 131;
            outlineIndices[i++] = 129;

            vpn[132] = new VertexPositionNormal(v2frt, new Vector3(), Color.Black);
            vpn[133] = new VertexPositionNormal(v2brt, new Vector3(), Color.Black);
            vpn[134] = new VertexPositionNormal(v2brb, new Vector3(), Color.Black);
            outlineIndices[i++] = 132;
            outlineIndices[i++] = 133;
            outlineIndices[i++] = 133;
            outlineIndices[i++] = 134;
            outlineIndices[i++] = 134;
            outlineIndices[i++] = 132;

            vpn[135] = new VertexPositionNormal(v2frb, new Vector3(), Color.Black);
            vpn[136] = new VertexPositionNormal(v2brb, new Vector3(), Color.Black);
            vpn[137] = new VertexPositionNormal(v2frt, new Vector3(), Color.Black);
            outlineIndices[i++] = 135;
            outlineIndices[i++] = 136;
            outlineIndices[i++] = 136;
            outlineIndices[i++] = 137;
            outlineIndices[i++] = 137;
            outlineIndices[i++] = 135;

            vpn[138] = new VertexPositionNormal(v2flt, new Vector3(), Color.Black);
            vpn[139] = new VertexPositionNormal(v2blt, new Vector3(), Color.Black);
            vpn[140] = new VertexPositionNormal(v2blb, new Vector3(), Color.Black);
            outlineIndices[i++] = 138;
            outlineIndices[i++] = 139;
            outlineIndices[i++] = 139;
            outlineIndices[i++] = 140;
            outlineIndices[i++] = 140;
            outlineIndices[i++] = 138;

            vpn[141] = new VertexPositionNormal(v2flb, new Vector3(), Color.Black);
            vpn[142] = new VertexPositionNormal(v2blb, new Vector3(), Color.Black);
            vpn[143] = new VertexPositionNormal(v2flt, new Vector3(), Color.Black);
            outlineIndices[i++] = 141;
            outlineIndices[i++] = 142;
            outlineIndices[i++] = 142;
            outlineIndices[i++] = 143;
            outlineIndices[i++] = 143;
            outlineIndices[i++] = 141;

            // Identity order, since every vertex belongs to exactly one triangle. Because the
            // element type is short, no index above 32767 can be stored.
            indices = new short[vpn.Count()];

            for (int j = 0; j < indices.Count(); j++) {
                indices[j] = (short)j;
            }
            // Integer division: 144 / 3 = 48. If vpn's length were not a multiple of 3, the
            // leftover vertices would fall outside every drawn triangle.
            numberOfTriangles = vpn.Count() / 3;
        }

        /// <summary>
        /// Overwrites the matrix passed by reference instead of combining with it, so whatever w
        /// held before the call is replaced.
        /// </summary>
        public void AlignObject(ref Matrix w)
        {
            // A 180 degree turn about Y maps (x, y, z) to (-x, y, -z). So f at (0, 0.1, 0.749) is
            // drawn at about (0, 0.1, -0.749), toward Vector3.Forward, which is -z. vpn positions
            // themselves are not changed.
            w = Matrix.CreateRotationY(MathHelper.ToRadians(180));
        }

        /// <summary>
        /// Gives each triangle one flat normal, computed from its three positions and written to
        /// all three of its vertices, and builds outlineVpn in the same pass. It must run after
        /// generateVertices and before CopyToBuffers.
        /// </summary>
        public void generateNormals()
        {
            // The step of three must match the triangle grouping used in generateVertices.
            for (int i = 0; i < vpn.Count(); i += 3)
            {
                //https://stackoverflow.com/questions/19350792/calculate-normal-of-a-single-triangle-in-3d-space
                Vector3 a = vpn[i].Position;
                Vector3 b = vpn[i+1].Position;
                Vector3 c = vpn[i+2].Position;

                // Both edges start at corner a, so their cross product is perpendicular to the
                // triangle's plane.
                Vector3 side1 = b - a;
                Vector3 side2 = c - a;

                // The operand order sets the direction, because side2 × side1 points opposite to
                // side1 × side2. For example, a = (0,0,0), b = (1,0,0) and c = (0,1,0) give side1
                // = (1,0,0) and side2 = (0,1,0), so the normal is (0,1,0) × (1,0,0) = (0,0,-1).
                // Swapping b and c in a triangle's listing flips its normal and with it the
                // lighting.
                Vector3 normal = Vector3.Cross(side2, side1);
                // A triangle with repeated or collinear corners gives a zero cross product, which
                // has no direction to normalise. Every triangle in vpn therefore needs three
                // distinct, non-collinear corners.
                normal.Normalize();
                // All three vertices get the same normal, so lighting is uniform across each face
                // with a visible change at every edge.
                vpn[i].Normal = normal;
                vpn[i + 1].Normal = normal;
                vpn[i + 2].Normal = normal;

                // The outline copy keeps the same positions and slot numbers as vpn. This lets
                // outlineIndices, built against vpn slots in generateVertices, address outlineVpn
                // directly. Only the colour, black, and the zero normal differ.
                outlineVpn[i] = new VertexPositionNormal(vpn[i].Position, Vector3.Zero, Color.Black);
                outlineVpn[i + 1] = new VertexPositionNormal(vpn[i + 1].Position, Vector3.Zero, Color.Black);
                outlineVpn[i + 2] = new VertexPositionNormal(vpn[i + 2].Position, Vector3.Zero, Color.Black);
            }
        }

        /// <summary>
        /// Turns on per-vertex colour and lighting, with a grey ambient term of 0.7 in each
        /// channel. It also sets device-wide depth and blend states once, at construction. Draw
        /// sets the depth state again on every call but never the blend state.
        /// </summary>
        public void SetEffect(GraphicsDevice g)
        {
            basicEffect.VertexColorEnabled = true;
            g.DepthStencilState = DepthStencilState.Default;
            g.BlendState = BlendState.Opaque;
            basicEffect.AmbientLightColor = new Vector3(0.7f, 0.7f, 0.7f);
            basicEffect.LightingEnabled = true;
        }

        /// <summary>
        /// Uploads vpn, outlineVpn and indices to write-only GPU buffers. It must run after
        /// generateNormals, since vb stores normals and vbLines stores outlineVpn exactly as they
        /// are at call time.
        /// </summary>
        public void CopyToBuffers(GraphicsDevice device)
        {
            // The buffer sizes come from the arrays themselves, so they follow any change in
            // vertex count made in generateVertices.
            vb = new VertexBuffer(device, typeof(VertexPositionNormal), vpn.Count(), BufferUsage.WriteOnly);
            vb.SetData(vpn);
            vbLines = new VertexBuffer(device, typeof(VertexPositionNormal), outlineVpn.Count(), BufferUsage.WriteOnly);
            vbLines.SetData(outlineVpn);
            // Sixteen-bit indices match the short element type of indices.
            ib = new IndexBuffer(device, IndexElementSize.SixteenBits, indices.Count(), BufferUsage.WriteOnly);
            ib.SetData(indices);
        }

        /// <summary>
        /// Turns the model by rotation radians about Y on top of its current orientation, so calls
        /// accumulate. For example, starting from the constructor's 180 degree turn,
        /// Update(MathHelper.PiOver2) leaves world at 270 degrees. While world holds only Y
        /// rotations about the origin, the order of multiplication does not change the result.
        /// </summary>
        public void Update(float rotation)
        {
            // Multiplying on the right applies the new turn after the existing transform. A
            // rotation of 0 leaves world unchanged.
            world *= Matrix.CreateRotationY(rotation);
        }

        /// <summary>
        /// In each effect pass, draws the filled mesh and then its black outlines, both straight
        /// from the arrays in memory through DrawUserIndexedPrimitives. The caller supplies view
        /// and projection on every call, while world comes from this object.
        /// </summary>
        public void Draw(GraphicsDevice g, Matrix v, Matrix p)
        {
            basicEffect.World = world;
            basicEffect.View = v;
            basicEffect.Projection = p;
            // Replaces the argument with the device the effect was created on, so all later calls
            // in this method go to that device.
            g = basicEffect.GraphicsDevice;
            g.SetVertexBuffer(vb);
            // The default depth state keeps depth testing on, so parts nearer the camera hide
            // parts behind them whatever the order the triangles are drawn in.
            g.DepthStencilState = DepthStencilState.Default;
            // CullNone draws triangles from both sides whatever their vertex order, so winding
            // affects only the normals and lighting, not whether a face appears.
            g.RasterizerState = RasterizerState.CullNone;
            g.Indices = ib;
            // pass.Apply must come before the draws so that the world, view and projection set
            // above are the ones used.
            foreach(EffectPass pass in basicEffect.CurrentTechnique.Passes)
            {
                pass.Apply();
                // Draws 48 triangles from all 144 vertices, using the identity indices.
                g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, vpn, 0, vpn.Count(), indices, 0, numberOfTriangles);
                // Dividing by 2 gives one line per index pair: 288 / 2 = 144 lines, three per
                // triangle. The lines share the triangles' positions, effect and depth state, and
                // draw after them in the same pass.
                g.DrawUserIndexedPrimitives(PrimitiveType.LineList, outlineVpn, 0, outlineVpn.Count(), outlineIndices, 0, outlineIndices.Count() / 2);
            }
        }
        
        /// <summary>
        /// Maps player to a colour: 1 gives Red, 2 SandyBrown, 3 Blue, and any other value,
        /// including 0 and negatives, gives YellowGreen. It is read only while generateVertices
        /// builds the first 54 vertices.
        /// </summary>
        public Color selectColor()
        {
            Color c;
            if (player == 1)
            {
                c = Color.Red;
            }
            else if(player == 2)
            {
                c = Color.SandyBrown;
            }
            else if(player == 3)
            {
                // For player 3, the player-coloured parts get the same Blue as the fixed-colour
                // block from vpn[54].
                c = Color.Blue;
            }
            else
            {
                c = Color.YellowGreen;
            }
            return c;
        }
        
        /// <summary>
        /// Builds the collision sphere at the model-space origin with radius 0.25, independent of
        /// the vertex positions. Only points within 0.25 of the origin fall inside it; f, about
        /// 0.756 from the origin, does not.
        /// </summary>
        private void createPlaneBoundingSphere() {
            boundingRadius = 0.25f;
            boundingSphere = new BoundingSphere(Vector3.Zero, boundingRadius);
        }
    }
}
