/*
 * Builds one small, hard-coded 3D craft from 48 separate triangles, then draws it as shaded faces
 * with a black outline of every triangle edge. The constructor runs a fixed sequence: store the
 * player, fill the vertex arrays, set the world rotation, compute flat normals and outline copies,
 * configure the BasicEffect, copy the arrays into GPU buffers, and set a bounding sphere. Fuselage
 * and wing faces take the player's color from selectColor, while shield faces are blue and vent
 * faces are black. Update adds spin around Y to the shared world matrix, and Draw reads that
 * matrix together with the caller's view and projection.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    /// <summary>
    /// Owns a BasicEffect and three GPU buffers, all created on the device passed to the
    /// constructor.
    /// </summary>
    class LancerModel
    {
        /// <summary>
        /// Holds 144 entries, three per triangle, and no vertex is shared between triangles, so
        /// generateNormals can give each triangle its own normal. Every normal is zero until
        /// generateNormals runs.
        /// </summary>
        private VertexPositionNormal[] vpn = new VertexPositionNormal[0]; //Vertices for the model
        /// <summary>
        /// Gets its contents in generateNormals: the same positions as vpn, colored black with zero
        /// normals. Between generateVertices and generateNormals every entry is a default value.
        /// </summary>
        private VertexPositionNormal[] outlineVpn = new VertexPositionNormal[0]; //Vertices for the outline

        /// <summary>
        /// CopyToBuffers creates this buffer and fills it from vpn, and Draw binds it.
        /// </summary>
        VertexBuffer vb; //Vertex buffer for fancy shading
        /// <summary>
        /// CopyToBuffers creates this buffer and fills it from outlineVpn.
        /// </summary>
        VertexBuffer vbLines; //Vertex buffer for lines
        /// <summary>
        /// CopyToBuffers creates this buffer and fills it from indices, and Draw assigns it to the
        /// device.
        /// </summary>
        IndexBuffer ib; //Ib for the elements

        /// <summary>
        /// This is set by generateVertices to the vertex count divided by 3, and it is the triangle
        /// primitive count Draw passes.
        /// </summary>
        public int numberOfTriangles; //Number of triangles
        /// <summary>
        /// Runs 0 to 143 in order, because each triangle owns its three vertices. The short type
        /// caps any vertex index at 32767.
        /// </summary>
        public short[] indices; //Good old faces
        /// <summary>
        /// Stores six entries per triangle as start/end pairs, one pair per edge. With 144 vertices
        /// that is 288 entries, which Draw turns into 144 lines.
        /// </summary>
        public short[] outlineIndices; //Outline faces

        /// <summary>
        /// selectColor reads this while generateVertices runs. Changing it later recolors nothing
        /// until generateVertices and generateNormals are run again.
        /// </summary>
        public int player;

        /// <summary>
        /// createPlaneBoundingSphere sets this in model coordinates at the origin, and Update never
        /// moves it.
        /// </summary>
        public BoundingSphere boundingSphere; //Bounding sphere
        /// <summary>
        /// The constructor's call to createPlaneBoundingSphere replaces this starting value of 4.0
        /// with 0.25.
        /// </summary>
        float boundingRadius = 4.0f;

        /// <summary>
        /// Created in the constructor; Draw renders through this effect's own GraphicsDevice.
        /// </summary>
        BasicEffect basicEffect; //Effect

        //Fuselage points
        Vector3 f = new Vector3(0, 0.1f, 1.749f);
        /// <summary>
        /// The four corners share z -1.823 and x ±0.5, while f lies at z 1.749, so every fuselage
        /// side triangle joins f to two corners. After AlignObject's half turn, f at (0, 0.1,
        /// 1.749) is drawn at (0, 0.1, -1.749).
        /// </summary>
        Vector3 blt = new Vector3(-0.5f, .126f, -1.823f);
        Vector3 blb = new Vector3(-0.5f, -0.134f, -1.823f);
        Vector3 brt = new Vector3(0.5f, .126f, -1.823f);
        Vector3 brb = new Vector3(0.5f, -0.134f, -1.823f);

        //Left wing points
        Vector3 lwf = new Vector3(-0.487f, 0.1f, -1.825f);
        /// <summary>
        /// Together with lwf, these points form the left wing. lwbrt and lwbrb sit at x -1.242, z
        /// 1.81, and lwblb reaches back to z -3.624.
        /// </summary>
        Vector3 lwblt = new Vector3(-0.259f, 0.058f, -0.624f);
        Vector3 lwblb = new Vector3(-0.259f, 0.026f, -3.624f);
        Vector3 lwbrt = new Vector3(-1.242f, 0.026f, 1.81f);
        Vector3 lwbrb = new Vector3(-1.242f, 0.058f, 1.81f);

        //Right wing points
        Vector3 rwf = new Vector3(0.487f, 0.1f, -1.825f);
        /// <summary>
        /// Each right-wing point mirrors a left-wing point in x: rwbrt pairs with lwblt, rwbrb with
        /// lwblb, rwblb with lwbrt, and rwblt with lwbrb.
        /// </summary>
        Vector3 rwblt = new Vector3(1.242f, 0.058f, 1.81f);
        Vector3 rwblb = new Vector3(1.242f, 0.026f, 1.81f);
        Vector3 rwbrt = new Vector3(0.259f, 0.058f, -0.624f);
        Vector3 rwbrb = new Vector3(0.259f, 0.026f, -3.624f);

        //Shield points
        Vector3 sfrt = new Vector3(-0.211f, 0.182f, -1.122f);
        /// <summary>
        /// The shield's front points sit at z -1.122 with x ±0.211, and its back points at z -1.782
        /// with x ±0.318. The top is at y 0.182 in front and 0.130 at the back, and the bottom is
        /// at y -0.012 throughout.
        /// </summary>
        Vector3 sfrb = new Vector3(-0.211f, -0.012f, -1.122f);
        Vector3 sflt = new Vector3(0.211f, 0.182f, -1.122f);
        Vector3 sflb = new Vector3(0.211f, -0.012f, -1.122f);
        Vector3 sbrt = new Vector3(-0.318f, 0.130f, -1.782f);
        Vector3 sbrb = new Vector3(-0.318f, -0.012f, -1.782f);
        Vector3 sblt = new Vector3(0.318f, 0.130f, -1.782f);
        Vector3 sblb = new Vector3(0.318f, -0.012f, -1.782f);

        //Vents points
        Vector3 v1frt = new Vector3(-0.211f, 0.141f, -1.063f);
        /// <summary>
        /// The first vent is a slab 0.037 deep between z -1.063 and -1.100, spanning x ±0.211 and y
        /// 0.030 to 0.141.
        /// </summary>
        Vector3 v1frb = new Vector3(-0.211f, 0.030f, -1.063f);
        Vector3 v1flt = new Vector3(0.211f, 0.141f, -1.063f);
        Vector3 v1flb = new Vector3(0.211f, 0.030f, -1.063f);
        Vector3 v1brt = new Vector3(-0.211f, 0.141f, -1.100f);
        Vector3 v1brb = new Vector3(-0.211f, 0.030f, -1.100f);
        Vector3 v1blt = new Vector3(0.211f, 0.141f, -1.100f);
        Vector3 v1blb = new Vector3(0.211f, 0.030f, -1.100f);

        /// <summary>
        /// The second vent has the same height and depth as the first, but is narrower at x ±0.190
        /// and sits further forward, between z -0.963 and -1.000.
        /// </summary>
        Vector3 v2frt = new Vector3(-0.190f, 0.141f, -0.963f);
        Vector3 v2frb = new Vector3(-0.190f, 0.030f, -0.963f);
        Vector3 v2flt = new Vector3(0.190f, 0.141f, -0.963f);
        Vector3 v2flb = new Vector3(0.190f, 0.030f, -0.963f);
        Vector3 v2brt = new Vector3(-0.190f, 0.141f, -1.000f);
        Vector3 v2brb = new Vector3(-0.190f, 0.030f, -1.000f);
        Vector3 v2blt = new Vector3(0.190f, 0.141f, -1.000f);
        Vector3 v2blb = new Vector3(0.190f, 0.030f, -1.000f);

        /// <summary>
        /// p must be stored before generateVertices runs, because selectColor reads player for
        /// every fuselage and wing vertex. Each later step needs the one before it: generateNormals
        /// needs the arrays, and CopyToBuffers needs the normals and outline copies.
        /// </summary>
        public LancerModel(GraphicsDevice device, int p)
        {
            player = p;

            // AlignObject assigns world outright just below, so this value does not survive the
            // constructor.
            world = Matrix.CreateWorld(Vector3.Zero, Vector3.Forward, Vector3.Up);

            // This must exist before SetEffect runs, and Draw later takes its rendering device
            // from this effect.
            basicEffect = new BasicEffect(device);

            //Fill the vertices
            generateVertices();
            //Align the object with our world
            AlignObject(ref world);
            //Generate normals
            generateNormals();
            //Create the effect
            SetEffect(device);
            //Set the vertex buffer and indice buffer in the graphics card memory
            CopyToBuffers(device);
            // Runs last, but depends on nothing set by the steps above it.
            createPlaneBoundingSphere();
        }

        /// <summary>
        /// Rebuilds every array from scratch, with zero normals and an unfilled outlineVpn, so
        /// generateNormals must follow any call. Adding a triangle means raising the 144 in both
        /// array sizes; outlineIndices grows with vpn automatically.
        /// </summary>
        public void generateVertices()
        {
            // Write cursor into outlineIndices. It advances six per triangle and ends at exactly
            // 288, the array's length.
            int i = 0;
            vpn = new VertexPositionNormal[144];
            outlineVpn = new VertexPositionNormal[144]; //Number of vertices in the outline
            // 144 vertices times 2 gives 288 entries, enough for three edges on each of the 48
            // triangles.
            outlineIndices = new short[vpn.Count() * 2]; //Outlines are made of lines, 2 vertices for each line.

            //Fuselage
            vpn[0] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            // Fuselage and wing vertices take their color from selectColor. Shield vertices below
            // are Color.Blue and vent vertices are Color.Black, whatever the player.
            vpn[1] = new VertexPositionNormal(blt, Vector3.Zero, selectColor());
            vpn[2] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());

            // Every triangle adds the pairs a-b, b-c and c-a. As a result, the diagonal splitting
            // each quad appears in the outline, and edges shared by two triangles are drawn twice.
            outlineIndices[i++] = 0;
            outlineIndices[i++] = 1;
            outlineIndices[i++] = 1;
            outlineIndices[i++] = 2;
            outlineIndices[i++] = 2;
            outlineIndices[i++] = 0; //Line from 0 to 1, then to 2, then to 0 again. We have a full triangle.
            vpn[3] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            vpn[4] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            vpn[5] = new VertexPositionNormal(brb, Vector3.Zero, selectColor());
            outlineIndices[i++] = 3;
            outlineIndices[i++] = 4;
            outlineIndices[i++] = 4;
            outlineIndices[i++] = 5;
            outlineIndices[i++] = 5;
            outlineIndices[i++] = 3;
            vpn[6] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            vpn[7] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            vpn[8] = new VertexPositionNormal(blt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 6;
            outlineIndices[i++] = 7;
            outlineIndices[i++] = 7;
            outlineIndices[i++] = 8;
            outlineIndices[i++] = 8;
            outlineIndices[i++] = 6;
            vpn[9] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            vpn[10] = new VertexPositionNormal(brb, Vector3.Zero, selectColor());
            vpn[11] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 9;
            outlineIndices[i++] = 10;
            outlineIndices[i++] = 10;
            outlineIndices[i++] = 11;
            outlineIndices[i++] = 11;
            outlineIndices[i++] = 9;
            // These two triangles close the rectangle formed by the four corners, giving the
            // fuselage five faces: four meeting at f plus this back rectangle.
            vpn[12] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            vpn[13] = new VertexPositionNormal(blt, Vector3.Zero, selectColor());
            vpn[14] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            outlineIndices[i++] = 12;
            outlineIndices[i++] = 13;
            outlineIndices[i++] = 13;
            outlineIndices[i++] = 14;
            outlineIndices[i++] = 14;
            outlineIndices[i++] = 12;
            vpn[15] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            vpn[16] = new VertexPositionNormal(brb, Vector3.Zero, selectColor());
            vpn[17] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 15;
            outlineIndices[i++] = 16;
            outlineIndices[i++] = 16;
            outlineIndices[i++] = 17;
            outlineIndices[i++] = 17;
            outlineIndices[i++] = 15;

            //Left wing
            vpn[18] = new VertexPositionNormal(lwf, Vector3.Zero, selectColor());
            // The left wing follows the fuselage's layout: four triangles meet at lwf, and two
            // more close the quadrilateral of the other four points.
            vpn[19] = new VertexPositionNormal(lwblt, Vector3.Zero, selectColor());
            vpn[20] = new VertexPositionNormal(lwbrt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 18;
            outlineIndices[i++] = 19;
            outlineIndices[i++] = 19;
            outlineIndices[i++] = 20;
            outlineIndices[i++] = 20;
            outlineIndices[i++] = 18;
            vpn[21] = new VertexPositionNormal(lwf, Vector3.Zero, selectColor());
            vpn[22] = new VertexPositionNormal(lwblb, Vector3.Zero, selectColor());
            vpn[23] = new VertexPositionNormal(lwbrb, Vector3.Zero, selectColor());
            outlineIndices[i++] = 21;
            outlineIndices[i++] = 22;
            outlineIndices[i++] = 22;
            outlineIndices[i++] = 23;
            outlineIndices[i++] = 23;
            outlineIndices[i++] = 21;
            vpn[24] = new VertexPositionNormal(lwf, Vector3.Zero, selectColor());
            vpn[25] = new VertexPositionNormal(lwblb, Vector3.Zero, selectColor());
            vpn[26] = new VertexPositionNormal(lwblt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 24;
            outlineIndices[i++] = 25;
            outlineIndices[i++] = 25;
            outlineIndices[i++] = 26;
            outlineIndices[i++] = 26;
            outlineIndices[i++] = 24;
            vpn[27] = new VertexPositionNormal(lwf, Vector3.Zero, selectColor());
            vpn[28] = new VertexPositionNormal(lwbrb, Vector3.Zero, selectColor());
            vpn[29] = new VertexPositionNormal(lwbrt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 27;
            outlineIndices[i++] = 28;
            outlineIndices[i++] = 28;
            outlineIndices[i++] = 29;
            outlineIndices[i++] = 29;
            outlineIndices[i++] = 27;
            // These two triangles close the quadrilateral of lwbrt, lwblt, lwblb and lwbrb.
            vpn[30] = new VertexPositionNormal(lwbrt, Vector3.Zero, selectColor());
            vpn[31] = new VertexPositionNormal(lwblt, Vector3.Zero, selectColor());
            vpn[32] = new VertexPositionNormal(lwblb, Vector3.Zero, selectColor());
            outlineIndices[i++] = 30;
            outlineIndices[i++] = 31;
            outlineIndices[i++] = 31;
            outlineIndices[i++] = 32;
            outlineIndices[i++] = 32;
            outlineIndices[i++] = 30;
            vpn[33] = new VertexPositionNormal(lwblb, Vector3.Zero, selectColor());
            vpn[34] = new VertexPositionNormal(lwbrb, Vector3.Zero, selectColor());
            vpn[35] = new VertexPositionNormal(lwbrt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 33;
            outlineIndices[i++] = 34;
            outlineIndices[i++] = 34;
            outlineIndices[i++] = 35;
            outlineIndices[i++] = 35;
            outlineIndices[i++] = 33;

            //Right wing
            vpn[36] = new VertexPositionNormal(rwf, Vector3.Zero, selectColor());
            // Same six-triangle layout as the left wing, with rwf as the shared apex.
            vpn[37] = new VertexPositionNormal(rwblt, Vector3.Zero, selectColor());
            vpn[38] = new VertexPositionNormal(rwbrt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 36;
            outlineIndices[i++] = 37;
            outlineIndices[i++] = 37;
            outlineIndices[i++] = 38;
            outlineIndices[i++] = 38;
            outlineIndices[i++] = 36;
            vpn[39] = new VertexPositionNormal(rwf, Vector3.Zero, selectColor());
            vpn[40] = new VertexPositionNormal(rwblb, Vector3.Zero, selectColor());
            vpn[41] = new VertexPositionNormal(rwbrb, Vector3.Zero, selectColor());
            outlineIndices[i++] = 39;
            outlineIndices[i++] = 40;
            outlineIndices[i++] = 40;
            outlineIndices[i++] = 41;
            outlineIndices[i++] = 41;
            outlineIndices[i++] = 39;
            vpn[42] = new VertexPositionNormal(rwf, Vector3.Zero, selectColor());
            vpn[43] = new VertexPositionNormal(rwblb, Vector3.Zero, selectColor());
            vpn[44] = new VertexPositionNormal(rwblt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 42;
            outlineIndices[i++] = 43;
            outlineIndices[i++] = 43;
            outlineIndices[i++] = 44;
            outlineIndices[i++] = 44;
            outlineIndices[i++] = 42;
            vpn[45] = new VertexPositionNormal(rwf, Vector3.Zero, selectColor());
            vpn[46] = new VertexPositionNormal(rwbrb, Vector3.Zero, selectColor());
            vpn[47] = new VertexPositionNormal(rwbrt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 45;
            outlineIndices[i++] = 46;
            outlineIndices[i++] = 46;
            outlineIndices[i++] = 47;
            outlineIndices[i++] = 47;
            outlineIndices[i++] = 45;
            vpn[48] = new VertexPositionNormal(rwbrt, Vector3.Zero, selectColor());
            vpn[49] = new VertexPositionNormal(rwblt, Vector3.Zero, selectColor());
            vpn[50] = new VertexPositionNormal(rwblb, Vector3.Zero, selectColor());
            outlineIndices[i++] = 48;
            outlineIndices[i++] = 49;
            outlineIndices[i++] = 49;
            outlineIndices[i++] = 50;
            outlineIndices[i++] = 50;
            outlineIndices[i++] = 48;
            vpn[51] = new VertexPositionNormal(rwblb, Vector3.Zero, selectColor());
            vpn[52] = new VertexPositionNormal(rwbrb, Vector3.Zero, selectColor());
            vpn[53] = new VertexPositionNormal(rwbrt, Vector3.Zero, selectColor());
            outlineIndices[i++] = 51;
            outlineIndices[i++] = 52;
            outlineIndices[i++] = 52;
            outlineIndices[i++] = 53;
            outlineIndices[i++] = 53;
            outlineIndices[i++] = 51;

            //Shield
            vpn[54] = new VertexPositionNormal(sfrt, Vector3.Zero, Color.Blue);
            // The shield uses vertices 54 to 83: five quads of two triangles each, covering the
            // top, front, back and two sides, with no bottom face.
            vpn[55] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            vpn[56] = new VertexPositionNormal(sbrt, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 54;
            outlineIndices[i++] = 55;
            outlineIndices[i++] = 55;
            outlineIndices[i++] = 56;
            outlineIndices[i++] = 56;
            outlineIndices[i++] = 54;
            vpn[57] = new VertexPositionNormal(sbrt, Vector3.Zero, Color.Blue);
            vpn[58] = new VertexPositionNormal(sblt, Vector3.Zero, Color.Blue);
            vpn[59] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 57;
            outlineIndices[i++] = 58;
            outlineIndices[i++] = 58;
            outlineIndices[i++] = 59;
            outlineIndices[i++] = 59;
            outlineIndices[i++] = 57;
            // Front quad, across the z -1.122 points.
            vpn[60] = new VertexPositionNormal(sfrt, Vector3.Zero, Color.Blue);
            vpn[61] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            vpn[62] = new VertexPositionNormal(sfrb, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 60;
            outlineIndices[i++] = 61;
            outlineIndices[i++] = 61;
            outlineIndices[i++] = 62;
            outlineIndices[i++] = 62;
            outlineIndices[i++] = 60;
            vpn[63] = new VertexPositionNormal(sfrb, Vector3.Zero, Color.Blue);
            vpn[64] = new VertexPositionNormal(sflb, Vector3.Zero, Color.Blue);
            vpn[65] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 63;
            outlineIndices[i++] = 64;
            outlineIndices[i++] = 64;
            outlineIndices[i++] = 65;
            outlineIndices[i++] = 65;
            outlineIndices[i++] = 63;
            // Back quad, across the z -1.782 points.
            vpn[66] = new VertexPositionNormal(sbrt, Vector3.Zero, Color.Blue);
            vpn[67] = new VertexPositionNormal(sblt, Vector3.Zero, Color.Blue);
            vpn[68] = new VertexPositionNormal(sbrb, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 66;
            outlineIndices[i++] = 67;
            outlineIndices[i++] = 67;
            outlineIndices[i++] = 68;
            outlineIndices[i++] = 68;
            outlineIndices[i++] = 66;
            vpn[69] = new VertexPositionNormal(sbrb, Vector3.Zero, Color.Blue);
            vpn[70] = new VertexPositionNormal(sblb, Vector3.Zero, Color.Blue);
            vpn[71] = new VertexPositionNormal(sblt, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 69;
            outlineIndices[i++] = 70;
            outlineIndices[i++] = 70;
            outlineIndices[i++] = 71;
            outlineIndices[i++] = 71;
            outlineIndices[i++] = 69;
            // Side quads, the first joining the front and back points at x -0.211 and x -0.318.
            vpn[72] = new VertexPositionNormal(sfrt, Vector3.Zero, Color.Blue);
            vpn[73] = new VertexPositionNormal(sbrt, Vector3.Zero, Color.Blue);
            vpn[74] = new VertexPositionNormal(sbrb, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 72;
            outlineIndices[i++] = 73;
            outlineIndices[i++] = 73;
            outlineIndices[i++] = 74;
            outlineIndices[i++] = 74;
            outlineIndices[i++] = 72;
            vpn[75] = new VertexPositionNormal(sfrb, Vector3.Zero, Color.Blue);
            vpn[76] = new VertexPositionNormal(sbrb, Vector3.Zero, Color.Blue);
            vpn[77] = new VertexPositionNormal(sfrt, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 75;
            outlineIndices[i++] = 76;
            outlineIndices[i++] = 76;
            outlineIndices[i++] = 77;
            outlineIndices[i++] = 77;
            outlineIndices[i++] = 75;
            vpn[78] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            vpn[79] = new VertexPositionNormal(sblt, Vector3.Zero, Color.Blue);
            vpn[80] = new VertexPositionNormal(sblb, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 78;
            outlineIndices[i++] = 79;
            outlineIndices[i++] = 79;
            outlineIndices[i++] = 80;
            outlineIndices[i++] = 80;
            outlineIndices[i++] = 78;
            vpn[81] = new VertexPositionNormal(sflb, Vector3.Zero, Color.Blue);
            vpn[82] = new VertexPositionNormal(sblb, Vector3.Zero, Color.Blue);
            vpn[83] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            outlineIndices[i++] = 81;
            outlineIndices[i++] = 82;
            outlineIndices[i++] = 82;
            outlineIndices[i++] = 83;
            outlineIndices[i++] = 83;
            outlineIndices[i++] = 81;

            //Vents
            vpn[84] = new VertexPositionNormal(v1frt, Vector3.Zero, Color.Black);
            // The first vent uses vertices 84 to 113 and the same five-quad, open-bottom layout as
            // the shield.
            vpn[85] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            vpn[86] = new VertexPositionNormal(v1brt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 84;
            outlineIndices[i++] = 85;
            outlineIndices[i++] = 85;
            outlineIndices[i++] = 86;
            outlineIndices[i++] = 86;
            outlineIndices[i++] = 84;
            vpn[87] = new VertexPositionNormal(v1brt, Vector3.Zero, Color.Black);
            vpn[88] = new VertexPositionNormal(v1blt, Vector3.Zero, Color.Black);
            vpn[89] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 87;
            outlineIndices[i++] = 88;
            outlineIndices[i++] = 88;
            outlineIndices[i++] = 89;
            outlineIndices[i++] = 89;
            outlineIndices[i++] = 87;
            vpn[90] = new VertexPositionNormal(v1frt, Vector3.Zero, Color.Black);
            vpn[91] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            vpn[92] = new VertexPositionNormal(v1frb, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 90;
            outlineIndices[i++] = 91;
            outlineIndices[i++] = 91;
            outlineIndices[i++] = 92;
            outlineIndices[i++] = 92;
            outlineIndices[i++] = 90;
            vpn[93] = new VertexPositionNormal(v1frb, Vector3.Zero, Color.Black);
            vpn[94] = new VertexPositionNormal(v1flb, Vector3.Zero, Color.Black);
            vpn[95] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 93;
            outlineIndices[i++] = 94;
            outlineIndices[i++] = 94;
            outlineIndices[i++] = 95;
            outlineIndices[i++] = 95;
            outlineIndices[i++] = 93;
            vpn[96] = new VertexPositionNormal(v1brt, Vector3.Zero, Color.Black);
            vpn[97] = new VertexPositionNormal(v1blt, Vector3.Zero, Color.Black);
            vpn[98] = new VertexPositionNormal(v1brb, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 96;
            outlineIndices[i++] = 97;
            outlineIndices[i++] = 97;
            outlineIndices[i++] = 98;
            outlineIndices[i++] = 98;
            outlineIndices[i++] = 96;
            vpn[99] = new VertexPositionNormal(v1brb, Vector3.Zero, Color.Black);
            vpn[100] = new VertexPositionNormal(v1blb, Vector3.Zero, Color.Black);
            vpn[101] = new VertexPositionNormal(v1blt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 99;
            outlineIndices[i++] = 100;
            outlineIndices[i++] = 100;
            outlineIndices[i++] = 101;
            outlineIndices[i++] = 101;
            outlineIndices[i++] = 99;
            vpn[102] = new VertexPositionNormal(v1frt, Vector3.Zero, Color.Black);
            vpn[103] = new VertexPositionNormal(v1brt, Vector3.Zero, Color.Black);
            vpn[104] = new VertexPositionNormal(v1brb, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 102;
            outlineIndices[i++] = 103;
            outlineIndices[i++] = 103;
            outlineIndices[i++] = 104;
            outlineIndices[i++] = 104;
            outlineIndices[i++] = 102;
            vpn[105] = new VertexPositionNormal(v1frb, Vector3.Zero, Color.Black);
            vpn[106] = new VertexPositionNormal(v1brb, Vector3.Zero, Color.Black);
            vpn[107] = new VertexPositionNormal(v1frt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 105;
            outlineIndices[i++] = 106;
            outlineIndices[i++] = 106;
            outlineIndices[i++] = 107;
            outlineIndices[i++] = 107;
            outlineIndices[i++] = 105;
            vpn[108] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            vpn[109] = new VertexPositionNormal(v1blt, Vector3.Zero, Color.Black);
            vpn[110] = new VertexPositionNormal(v1blb, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 108;
            outlineIndices[i++] = 109;
            outlineIndices[i++] = 109;
            outlineIndices[i++] = 110;
            outlineIndices[i++] = 110;
            outlineIndices[i++] = 108;
            vpn[111] = new VertexPositionNormal(v1flb, Vector3.Zero, Color.Black);
            vpn[112] = new VertexPositionNormal(v1blb, Vector3.Zero, Color.Black);
            vpn[113] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 111;
            outlineIndices[i++] = 112;
            outlineIndices[i++] = 112;
            outlineIndices[i++] = 113;
            outlineIndices[i++] = 113;
            outlineIndices[i++] = 111;

            // The second vent uses vertices 114 to 143, again with the five-quad layout; it fills
            // vpn exactly to its last slot.
            vpn[114] = new VertexPositionNormal(v2frt, Vector3.Zero, Color.Black);
            vpn[115] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            vpn[116] = new VertexPositionNormal(v2brt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 114;
            outlineIndices[i++] = 115;
            outlineIndices[i++] = 115;
            outlineIndices[i++] = 116;
            outlineIndices[i++] = 116;
            outlineIndices[i++] = 114;
            vpn[117] = new VertexPositionNormal(v2brt, Vector3.Zero, Color.Black);
            vpn[118] = new VertexPositionNormal(v2blt, Vector3.Zero, Color.Black);
            vpn[119] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 117;
            outlineIndices[i++] = 118;
            outlineIndices[i++] = 118;
            outlineIndices[i++] = 119;
            outlineIndices[i++] = 119;
            outlineIndices[i++] = 117;
            vpn[120] = new VertexPositionNormal(v2frt, Vector3.Zero, Color.Black);
            vpn[121] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            vpn[122] = new VertexPositionNormal(v2frb, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 120;
            outlineIndices[i++] = 121;
            outlineIndices[i++] = 121;
            outlineIndices[i++] = 122;
            outlineIndices[i++] = 122;
            outlineIndices[i++] = 120;
            vpn[123] = new VertexPositionNormal(v2frb, Vector3.Zero, Color.Black);
            vpn[124] = new VertexPositionNormal(v2flb, Vector3.Zero, Color.Black);
            vpn[125] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 123;
            outlineIndices[i++] = 124;
            outlineIndices[i++] = 124;
            outlineIndices[i++] = 125;
            outlineIndices[i++] = 125;
            outlineIndices[i++] = 123;
            vpn[126] = new VertexPositionNormal(v2brt, Vector3.Zero, Color.Black);
            vpn[127] = new VertexPositionNormal(v2blt, Vector3.Zero, Color.Black);
            vpn[128] = new VertexPositionNormal(v2brb, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 126;
            outlineIndices[i++] = 127;
            outlineIndices[i++] = 127;
            outlineIndices[i++] = 128;
            outlineIndices[i++] = 128;
            outlineIndices[i++] = 126;
            vpn[129] = new VertexPositionNormal(v2brb, Vector3.Zero, Color.Black);
            vpn[130] = new VertexPositionNormal(v2blb, Vector3.Zero, Color.Black);
            vpn[131] = new VertexPositionNormal(v2blt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 129;
            outlineIndices[i++] = 130;
            outlineIndices[i++] = 130;
            outlineIndices[i++] = 131;
            outlineIndices[i++] = 131;
            outlineIndices[i++] = 129;
            vpn[132] = new VertexPositionNormal(v2frt, Vector3.Zero, Color.Black);
            vpn[133] = new VertexPositionNormal(v2brt, Vector3.Zero, Color.Black);
            vpn[134] = new VertexPositionNormal(v2brb, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 132;
            outlineIndices[i++] = 133;
            outlineIndices[i++] = 133;
            outlineIndices[i++] = 134;
            outlineIndices[i++] = 134;
            outlineIndices[i++] = 132;
            vpn[135] = new VertexPositionNormal(v2frb, Vector3.Zero, Color.Black);
            vpn[136] = new VertexPositionNormal(v2brb, Vector3.Zero, Color.Black);
            vpn[137] = new VertexPositionNormal(v2frt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 135;
            outlineIndices[i++] = 136;
            outlineIndices[i++] = 136;
            outlineIndices[i++] = 137;
            outlineIndices[i++] = 137;
            outlineIndices[i++] = 135;
            vpn[138] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            vpn[139] = new VertexPositionNormal(v2blt, Vector3.Zero, Color.Black);
            vpn[140] = new VertexPositionNormal(v2blb, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 138;
            outlineIndices[i++] = 139;
            outlineIndices[i++] = 139;
            outlineIndices[i++] = 140;
            outlineIndices[i++] = 140;
            outlineIndices[i++] = 138;
            vpn[141] = new VertexPositionNormal(v2flb, Vector3.Zero, Color.Black);
            vpn[142] = new VertexPositionNormal(v2blb, Vector3.Zero, Color.Black);
            vpn[143] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            outlineIndices[i++] = 141;
            outlineIndices[i++] = 142;
            outlineIndices[i++] = 142;
            outlineIndices[i++] = 143;
            outlineIndices[i++] = 143;
            outlineIndices[i++] = 141;

            // Identity indices, since no vertex is reused: triangle k uses entries 3k, 3k+1 and
            // 3k+2.
            indices = new short[vpn.Count()];

            for (int j = 0; j < indices.Count(); j++)
            {
                indices[j] = (short)j;
            }
            // 144 / 3 = 48. Integer division would silently drop any leftover vertices if the
            // count were not a multiple of 3.
            numberOfTriangles = vpn.Count() / 3;
        }

        /// <summary>
        /// The rotation is assigned through the reference w, so the world field passed in is
        /// turned.
        /// </summary>
        public void AlignObject(ref Matrix w)
        {
            // A 180-degree Y rotation maps (x, y, z) to (-x, y, -z). Whatever w held before is
            // discarded.
            w = Matrix.CreateRotationY(MathHelper.ToRadians(180));
        }

        /// <summary>
        /// Requires generateVertices first, since it reads vpn and writes outlineVpn at the same
        /// indices. It steps three vertices at a time, one triangle per pass.
        /// </summary>
        public void generateNormals()
        {
            for (int i = 0; i < vpn.Count(); i += 3)
            {
                Vector3 v1 = vpn[i].Position;
                Vector3 v2 = vpn[i + 1].Position;
                Vector3 v3 = vpn[i + 2].Position;

                Vector3 side1 = v2 - v1;
                Vector3 side2 = v3 - v1;
                // The operand order decides which side the normal faces. For v1 (0,0,0), v2
                // (1,0,0), v3 (0,1,0): side1 is (1,0,0), side2 is (0,1,0), and Cross(side2, side1)
                // gives (0,0,-1). Swapping the operands flips every normal to the other side, so
                // lighting would then fall on the opposite face.
                Vector3 normal = Vector3.Cross(side2, side1);
                // The cross product's length grows with the triangle's area; Normalize brings it
                // to length 1.
                normal.Normalize();
                // All three vertices share one normal, so each triangle is lit evenly as a flat
                // face.
                vpn[i].Normal = normal;
                vpn[i + 1].Normal = normal;
                vpn[i + 2].Normal = normal;

                // The outline copies keep the triangle's positions but are black with zero
                // normals, so the lines draw in the vertex color rather than varying with the
                // light.
                outlineVpn[i] = new VertexPositionNormal(vpn[i].Position, Vector3.Zero, Color.Black);
                outlineVpn[i + 1] = new VertexPositionNormal(vpn[i + 1].Position, Vector3.Zero, Color.Black);
                outlineVpn[i + 2] = new VertexPositionNormal(vpn[i + 2].Position, Vector3.Zero, Color.Black);
            }
        }

        /// <summary>
        /// Besides the effect, this changes the device's depth and blend state, which also applies
        /// to anything else drawn on that device afterward.
        /// </summary>
        public void SetEffect(GraphicsDevice g)
        {
            // Makes the effect use the per-vertex colors from vpn and outlineVpn.
            basicEffect.VertexColorEnabled = true;
            g.DepthStencilState = DepthStencilState.Default;
            g.BlendState = BlendState.Opaque;

            //Light information
            basicEffect.AmbientLightColor = new Vector3(0.7f, 0.7f, 0.7f);
            // With lighting on, the normals from generateNormals affect shading. The 0.7 ambient
            // term above is added to every face whatever way it faces.
            basicEffect.LightingEnabled = true;
        }

        /// <summary>
        /// The buffers are sized from the current arrays, so generateVertices and generateNormals
        /// must have run first. Calling this again creates new buffers instead of reusing the old
        /// ones.
        /// </summary>
        public void CopyToBuffers(GraphicsDevice device)
        {
            // Sized from vpn, so it holds the normals only if generateNormals ran before this
            // call.
            vb = new VertexBuffer(device, typeof(VertexPositionNormal), vpn.Count(), BufferUsage.WriteOnly);
            vb.SetData(vpn);

            vbLines = new VertexBuffer(device, typeof(VertexPositionNormal), outlineVpn.Count(), BufferUsage.WriteOnly);
            vbLines.SetData(outlineVpn);

            // SixteenBits matches the short elements of indices.
            ib = new IndexBuffer(device, IndexElementSize.SixteenBits, indices.Count(), BufferUsage.WriteOnly);
            ib.SetData(indices);
        }

        /// <summary>
        /// rotation is in radians and adds to the existing turn on every call. For example, sixty
        /// calls with MathHelper.Pi / 60 add half a turn, moving f from z -1.749 back to z 1.749.
        /// Since world holds only Y rotations here, the multiplication order does not change the
        /// result.
        /// </summary>
        public void Update(float rotation)
        {
            world = world * Matrix.CreateRotationY(rotation);
        }

        /// <summary>
        /// v and p are taken fresh on every call, while world comes from the field.
        /// </summary>
        public void Draw(GraphicsDevice g, Matrix v, Matrix p)
        {
            basicEffect.World = world;
            basicEffect.View = v;
            basicEffect.Projection = p;
            // The g argument is replaced, so drawing always goes to the device the effect was
            // created on.
            g = basicEffect.GraphicsDevice;

            g.SetVertexBuffer(vb);
            g.DepthStencilState = DepthStencilState.Default;
            // Turning culling off draws both sides of every triangle, so faces show whichever way
            // their vertex order runs. The open bottoms of the shield and vents also appear from
            // below.
            g.RasterizerState = RasterizerState.CullNone;
            g.Indices = ib;

            // Each pass of the effect's technique draws both the faces and the outline.
            foreach (EffectPass pass in basicEffect.CurrentTechnique.Passes)
            {
                pass.Apply();

                // Draws 48 triangles, reading the vertices and indices straight from the arrays.
                // Later edits to vpn therefore appear on the next draw without calling
                // CopyToBuffers.
                g.DrawUserIndexedPrimitives(primitiveType: PrimitiveType.TriangleList,
                                            vertexData: vpn, vertexOffset: 0,
                                            numVertices: vpn.Count(),
                                            indexData: indices, indexOffset: 0, primitiveCount: numberOfTriangles);


                // The lines are drawn after the faces and share their positions: 288 indices / 2
                // gives 144 black lines.
                g.DrawUserIndexedPrimitives(primitiveType: PrimitiveType.LineList,
                                        vertexData: outlineVpn, vertexOffset: 0,
                                        numVertices: outlineVpn.Count(),
                                        indexData: outlineIndices, indexOffset: 0,
                                        primitiveCount: outlineIndices.Count() / 2);
            }
        }

        /// <summary>
        /// Players 1, 2 and 3 get red, sandy brown and blue; any other value, such as 0 or 4, falls
        /// through to yellow-green. For player 3, the body takes the same blue as the shield.
        /// </summary>
        public Color selectColor()
        {
            Color c;
            if (player == 1)
            {
                c = Color.Red;
            }
            else if (player == 2)
            {
                c = Color.SandyBrown;
            }
            else if (player == 3)
            {
                c = Color.Blue;
            }
            else
            {
                c = Color.YellowGreen;
            }
            return c;
        }

        /// <summary>
        /// AlignObject sets this, Update accumulates rotation into it, and Draw reads it. Because
        /// it is public, other code can overwrite it directly.
        /// </summary>
        public Matrix world;

        private void createPlaneBoundingSphere()
        {
            boundingRadius = .25f;
            // The sphere is centered at the model-space origin with radius 0.25, and it follows
            // neither world nor Update.
            boundingSphere = new BoundingSphere(Vector3.Zero, boundingRadius);
        }
    }
}
