/*
 * Builds a fixed 48-triangle mesh from hard-coded corner points and draws it with a BasicEffect,
 * followed by a black line outline of every triangle edge. The body and wing triangles take a
 * colour chosen by player number, the stripe is blue and the vents are black. The constructor runs
 * the steps in a set order: vertices, then alignment, normals, effect settings, buffers and the
 * bounding sphere. That order matters because normals are computed from the vertex positions and
 * the buffers copy the arrays as they stand at that moment. After construction, Update only
 * changes world, and Draw reads world, vpn, outlineVpn, indices and outlineIndices on every frame.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    /// <summary>
    /// Each instance owns its own BasicEffect, buffers and vertex arrays, so two players' models
    /// never share colour or rotation state.
    /// </summary>
    class JuggernautModel
    {
        #region [ Fields ]
        /// <summary>
        /// Filled from vpn by CopyToBuffers, together with vbLines from outlineVpn. Draw binds vb
        /// to the device.
        /// </summary>
        VertexBuffer vb;
        VertexBuffer vbLines;
        /// <summary>
        /// Holds a copy of indices, so 144 sixteen-bit entries. Draw assigns it to the device's
        /// Indices.
        /// </summary>
        IndexBuffer ib;

        // number of triangles to draw
        public int numberOfTriangles;

        // indices for triangles
        public short[] indices;

        // indices for outline lines
        public short[] outlineIndices;

        // Player 1 or 2
        public int player;
        /// <summary>
        /// Stays empty until generateVertices fills it. Draw and CopyToBuffers read its length, so
        /// they must run after construction.
        /// </summary>
        VertexPositionNormal[] vpn = new VertexPositionNormal[0];
        /// <summary>
        /// Filled by generateNormals, not by generateVertices. It has the same length and order as
        /// vpn, so outlineIndices address both arrays alike.
        /// </summary>
        VertexPositionNormal[] outlineVpn = new VertexPositionNormal[0];

        // object world space
        public Matrix world;
        /// <summary>
        /// The value 4 never reaches boundingSphere, because createPlaneBoundingSphere sets this to
        /// 0.25 before it builds the sphere.
        /// </summary>
        private float boundingRadius = 4f; // Bounding radius for the model
        /// <summary>
        /// Centred on the model-space origin and never moved by world or Update, so code that tests
        /// collisions against it works in model space unless it moves the sphere itself.
        /// </summary>
        public BoundingSphere boundingSphere; // Bounding sphere for detecting collisions

        // basic shading (light coming from above)
        BasicEffect basicEffect;

        /// <summary>
        /// Apex point shared by triangles 0 to 11, and the only body point with positive z.
        /// AlignObject's 180 degree turn about Y places it at (0, 0.1, -1.749) in world space.
        /// </summary>
        Vector3 f   = new Vector3(0.000f, 0.100f, 1.749f);

        /// <summary>
        /// These four points all lie at z -1.823 and form the body's base rectangle, 1.2 wide (x
        /// from -0.6 to 0.6) and 0.26 tall (y from -0.134 to 0.126).
        /// </summary>
        Vector3 blt = new Vector3(-0.600f, 0.126f, -1.823f);
        Vector3 blb = new Vector3(-0.600f, -0.134f, -1.823f);
        Vector3 brt = new Vector3(0.600f, 0.126f, -1.823f);
        Vector3 brb = new Vector3(0.600f, -0.134f, -1.823f);

        /// <summary>
        /// lwf is the apex of the left wing at x -0.487. The four lw points below it form a base
        /// that is used the same way as the body's base.
        /// </summary>
        Vector3 lwf = new Vector3(-0.487f, 0.100f, -1.825f);
        Vector3 lwblt = new Vector3(-0.259f, 0.058f, 0.624f);
        Vector3 lwblb = new Vector3(-0.259f, 0.026f, -2.624f);
        /// <summary>
        /// lwbrt and lwbrb share x -1.242 and z 0.210 and differ only in y, 0.026 against 0.058.
        /// </summary>
        Vector3 lwbrt = new Vector3(-1.242f, 0.026f, 0.210f);
        Vector3 lwbrb = new Vector3(-1.242f, 0.058f, 0.210f);

        /// <summary>
        /// The right wing uses positive x. Here the rwbl names carry the outer x of 1.242 and the
        /// rwbr names the inner 0.259, the reverse of the left wing's lwbl and lwbr.
        /// </summary>
        Vector3 rwf = new Vector3(0.487f, 0.100f, -1.825f);
        Vector3 rwblt = new Vector3(1.242f, 0.058f, 0.210f);
        Vector3 rwblb = new Vector3(1.242f, 0.026f, 0.210f);
        Vector3 rwbrt = new Vector3(0.259f, 0.058f, 0.624f);
        Vector3 rwbrb = new Vector3( 0.259f, 0.026f, -2.624f);

        /// <summary>
        /// The front four stripe corners sit at z -1.122 with x ±0.211. The sb points below sit at
        /// z -1.782 with a wider x of ±0.318, so the stripe block tapers toward the front.
        /// </summary>
        Vector3 sfrt = new Vector3(-0.211f, 0.182f, -1.122f);
        Vector3 sfrb = new Vector3(-0.211f, -0.012f, -1.122f);
        Vector3 sflt = new Vector3(0.211f, 0.182f, -1.122f);
        Vector3 sflb = new Vector3(0.211f, -0.012f, -1.122f);

        /// <summary>
        /// The top y here is 0.130, lower than the front's 0.182, while both ends share a bottom of
        /// -0.012.
        /// </summary>
        Vector3 sbrt = new Vector3(-0.318f, 0.130f, -1.782f);
        Vector3 sbrb = new Vector3(-0.318f, -0.012f, -1.782f);
        Vector3 sblt = new Vector3(0.318f, 0.130f, -1.782f);
        Vector3 sblb = new Vector3(0.318f, -0.012f, -1.782f);

        /// <summary>
        /// These are the eight corners of a thin box spanning x ±0.211 and y 0.030 to 0.141. It
        /// runs from z -1.063 to -1.100, so 0.037 deep.
        /// </summary>
        Vector3 v1frt = new Vector3(-0.211f, 0.141f, -1.063f);
        Vector3 v1frb = new Vector3(-0.211f, 0.030f, -1.063f);
        Vector3 v1flt = new Vector3(0.211f, 0.141f, -1.063f);
        Vector3 v1flb = new Vector3(0.211f, 0.030f, -1.063f);
        Vector3 v1brt = new Vector3(-0.211f, 0.141f, -1.100f);
        Vector3 v1brb = new Vector3(-0.211f, 0.030f, -1.100f);
        Vector3 v1blt = new Vector3(0.211f, 0.141f, -1.100f);
        Vector3 v1blb = new Vector3(0.211f, 0.030f, -1.100f);

        /// <summary>
        /// This second box has the same height and depth as the v1 box but is narrower at x ±0.190.
        /// It sits 0.1 further along +z, from -0.963 to -1.
        /// </summary>
        Vector3 v2frt = new Vector3(-0.190f, 0.141f, -0.963f);
        Vector3 v2frb = new Vector3(-0.190f, 0.030f, -0.963f);
        Vector3 v2flt = new Vector3(0.190f, 0.141f, -0.963f);
        Vector3 v2flb = new Vector3(0.190f, 0.030f, -0.963f);
        Vector3 v2brt = new Vector3(-0.190f, 0.141f, -1f);
        Vector3 v2brb = new Vector3(-0.190f, 0.030f, -1f);
        Vector3 v2blt = new Vector3(0.190f, 0.141f, -1f);
        Vector3 v2blb = new Vector3(0.190f, 0.030f, -1f);
        #endregion

        #region [ Class Methods ]
        /// Constructor.
        /// Create and populate Vertex buffer
        /// Create and populate Index buffer
        /// Set up the basic lighting
        public JuggernautModel(GraphicsDevice device, int p)
        {
            // Must be set before generateVertices, because selectColor reads it for every body and
            // wing vertex.
            player = p;
            // Whatever this sets is replaced two steps later, because AlignObject assigns a new
            // matrix to world instead of combining with it.
            world = Matrix.CreateWorld(Vector3.Zero, Vector3.Forward, Vector3.Up);

            // The effect is tied to this device. Draw later takes its device from the effect, not
            // from its own parameter.
            basicEffect = new BasicEffect(device);

            // generate the triangle vertices
            generateVertices();

            // oritent the cube
            AlignObject(ref world);


            // create normal array
            generateNormals();

            // lighting effect parameters
            SetEffect(device);

            // copy vertices and indices into array buffers
            CopyToBuffers(device);

            // Must come last only in the sense that it overwrites boundingRadius. Nothing else in
            // the constructor reads the sphere.
            createPlaneBoundingSphere();
        }

        /// Generate 144 vertices (48 triangles) that make up the model
        public void generateVertices()
        {
            //All quad sides
            int counter = 0;
            // 48 triangles times 3 vertices. No vertex is shared between triangles, so each
            // triangle can carry its own flat normal without affecting its neighbours.
            vpn = new VertexPositionNormal[144];
            // Only allocated here. generateNormals writes its entries, and until then they stay
            // default values.
            outlineVpn = new VertexPositionNormal[144];
            // Each triangle adds three edges of two endpoints, which is 6 entries, or 2 per
            // vertex. So 144 vertices need 288 entries, and counter finishes at exactly 288.
            outlineIndices = new short[vpn.Count() * 2];

            //0..2            
            vpn[0] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            // Triangle 0 to 2 joins apex f to the top edge of the base, blt and brt at y 0.126.
            // Every group below follows this pattern: three new vertices, then six outline
            // entries.
            vpn[1] = new VertexPositionNormal(blt, Vector3.Zero, selectColor());
            vpn[2] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            // Read in pairs as line segments: (0,1), (1,2) and (2,0) trace the triangle closed.
            // Indices point at the outline copy, which has the same slots as vpn.
            outlineIndices[counter++] = 0;
            outlineIndices[counter++] = 1;
            outlineIndices[counter++] = 1;
            outlineIndices[counter++] = 2;
            outlineIndices[counter++] = 2;
            outlineIndices[counter++] = 0;

            //3...5
            vpn[3] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            // Together with 0 to 2, the groups 3 to 11 make the four sloping faces from f down to
            // the base rectangle: top, bottom and the two x sides.
            vpn[4] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            vpn[5] = new VertexPositionNormal(brb, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 3;
            outlineIndices[counter++] = 4;
            outlineIndices[counter++] = 4;
            outlineIndices[counter++] = 5;
            outlineIndices[counter++] = 5;
            outlineIndices[counter++] = 3;

            //6...8
            vpn[6] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            vpn[7] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            vpn[8] = new VertexPositionNormal(blt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 6;
            outlineIndices[counter++] = 7;
            outlineIndices[counter++] = 7;
            outlineIndices[counter++] = 8;
            outlineIndices[counter++] = 8;
            outlineIndices[counter++] = 6;

            //9...11
            vpn[9] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            vpn[10] = new VertexPositionNormal(brb, Vector3.Zero, selectColor());
            vpn[11] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 9;
            outlineIndices[counter++] = 10;
            outlineIndices[counter++] = 10;
            outlineIndices[counter++] = 11;
            outlineIndices[counter++] = 11;
            outlineIndices[counter++] = 9;


            //12...14
            vpn[12] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            // Triangles 12 to 17 close the base rectangle at z -1.823 with two triangles that
            // share the diagonal brt to blb.
            vpn[13] = new VertexPositionNormal(blt, Vector3.Zero, selectColor());
            vpn[14] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 12;
            outlineIndices[counter++] = 13;
            outlineIndices[counter++] = 13;
            outlineIndices[counter++] = 14;
            outlineIndices[counter++] = 14;
            outlineIndices[counter++] = 12;

            //15...17
            vpn[15] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            vpn[16] = new VertexPositionNormal(brb, Vector3.Zero, selectColor());
            vpn[17] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 15;
            outlineIndices[counter++] = 16;
            outlineIndices[counter++] = 16;
            outlineIndices[counter++] = 17;
            outlineIndices[counter++] = 17;
            outlineIndices[counter++] = 15;


            //left wings
            //18..20
            vpn[18] = new VertexPositionNormal(lwf, Vector3.Zero, selectColor());
            // The left wing repeats the body's layout: triangles 18 to 29 join apex lwf to each
            // edge of its base, and 30 to 35 close the base.
            vpn[19] = new VertexPositionNormal(lwblt, Vector3.Zero, selectColor());
            vpn[20] = new VertexPositionNormal(lwbrt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 18;
            outlineIndices[counter++] = 19;
            outlineIndices[counter++] = 19;
            outlineIndices[counter++] = 20;
            outlineIndices[counter++] = 20;
            outlineIndices[counter++] = 18;

            //21...23
            vpn[21] = new VertexPositionNormal(lwf, Vector3.Zero, selectColor());
            vpn[22] = new VertexPositionNormal(lwblb, Vector3.Zero, selectColor());
            vpn[23] = new VertexPositionNormal(lwbrb, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 21;
            outlineIndices[counter++] = 22;
            outlineIndices[counter++] = 22;
            outlineIndices[counter++] = 23;
            outlineIndices[counter++] = 23;
            outlineIndices[counter++] = 21;

            //24..26
            vpn[24] = new VertexPositionNormal(lwf, Vector3.Zero, selectColor());
            vpn[25] = new VertexPositionNormal(lwblb, Vector3.Zero, selectColor());
            vpn[26] = new VertexPositionNormal(lwblt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 24;
            outlineIndices[counter++] = 25;
            outlineIndices[counter++] = 25;
            outlineIndices[counter++] = 26;
            outlineIndices[counter++] = 26;
            outlineIndices[counter++] = 24;

            //27...29
            vpn[27] = new VertexPositionNormal(lwf, Vector3.Zero, selectColor());
            vpn[28] = new VertexPositionNormal(lwbrb, Vector3.Zero, selectColor());
            vpn[29] = new VertexPositionNormal(lwbrt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 27;
            outlineIndices[counter++] = 28;
            outlineIndices[counter++] = 28;
            outlineIndices[counter++] = 29;
            outlineIndices[counter++] = 29;
            outlineIndices[counter++] = 27;

            //30...32
            vpn[30] = new VertexPositionNormal(lwbrt, Vector3.Zero, selectColor());
            // The left wing's base quad is split along the diagonal lwbrt to lwblb, which both
            // triangles 30 to 32 and 33 to 35 use.
            vpn[31] = new VertexPositionNormal(lwblt, Vector3.Zero, selectColor());
            vpn[32] = new VertexPositionNormal(lwblb, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 30;
            outlineIndices[counter++] = 31;
            outlineIndices[counter++] = 31;
            outlineIndices[counter++] = 32;
            outlineIndices[counter++] = 32;
            outlineIndices[counter++] = 30;

            //33...35
            vpn[33] = new VertexPositionNormal(lwblb, Vector3.Zero, selectColor());
            vpn[34] = new VertexPositionNormal(lwbrb, Vector3.Zero, selectColor());
            vpn[35] = new VertexPositionNormal(lwbrt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 33;
            outlineIndices[counter++] = 34;
            outlineIndices[counter++] = 34;
            outlineIndices[counter++] = 35;
            outlineIndices[counter++] = 35;
            outlineIndices[counter++] = 33;


            //Right Wing
            //36...38
            vpn[36] = new VertexPositionNormal(rwf, Vector3.Zero, selectColor());
            // The right wing repeats the layout with the rw points. selectColor returns the same
            // colour for every call here, because player does not change while this method runs.
            vpn[37] = new VertexPositionNormal(rwblt, Vector3.Zero, selectColor());
            vpn[38] = new VertexPositionNormal(rwbrt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 36;
            outlineIndices[counter++] = 37;
            outlineIndices[counter++] = 37;
            outlineIndices[counter++] = 38;
            outlineIndices[counter++] = 38;
            outlineIndices[counter++] = 36;

            //39...41
            vpn[39] = new VertexPositionNormal(rwf, Vector3.Zero, selectColor());
            vpn[40] = new VertexPositionNormal(rwblb, Vector3.Zero, selectColor());
            vpn[41] = new VertexPositionNormal(rwbrb, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 39;
            outlineIndices[counter++] = 40;
            outlineIndices[counter++] = 40;
            outlineIndices[counter++] = 41;
            outlineIndices[counter++] = 41;
            outlineIndices[counter++] = 39;

            //42..44
            vpn[42] = new VertexPositionNormal(rwf, Vector3.Zero, selectColor());
            vpn[43] = new VertexPositionNormal(rwblb, Vector3.Zero, selectColor());
            vpn[44] = new VertexPositionNormal(rwblt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 42;
            outlineIndices[counter++] = 43;
            outlineIndices[counter++] = 43;
            outlineIndices[counter++] = 44;
            outlineIndices[counter++] = 44;
            outlineIndices[counter++] = 42;

            //45...47
            vpn[45] = new VertexPositionNormal(rwf, Vector3.Zero, selectColor());
            vpn[46] = new VertexPositionNormal(rwbrb, Vector3.Zero, selectColor());
            vpn[47] = new VertexPositionNormal(rwbrt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 45;
            outlineIndices[counter++] = 46;
            outlineIndices[counter++] = 46;
            outlineIndices[counter++] = 47;
            outlineIndices[counter++] = 47;
            outlineIndices[counter++] = 45;

            //48...50
            vpn[48] = new VertexPositionNormal(rwbrt, Vector3.Zero, selectColor());
            // The right wing's base quad is split along the diagonal rwbrt to rwblb, shared by
            // triangles 48 to 50 and 51 to 53.
            vpn[49] = new VertexPositionNormal(rwblt, Vector3.Zero, selectColor());
            vpn[50] = new VertexPositionNormal(rwblb, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 48;
            outlineIndices[counter++] = 49;
            outlineIndices[counter++] = 49;
            outlineIndices[counter++] = 50;
            outlineIndices[counter++] = 50;
            outlineIndices[counter++] = 48;

            //51...53
            vpn[51] = new VertexPositionNormal(rwblb, Vector3.Zero, selectColor());
            vpn[52] = new VertexPositionNormal(rwbrb, Vector3.Zero, selectColor());
            vpn[53] = new VertexPositionNormal(rwbrt, Vector3.Zero, selectColor());
            outlineIndices[counter++] = 51;
            outlineIndices[counter++] = 52;
            outlineIndices[counter++] = 52;
            outlineIndices[counter++] = 53;
            outlineIndices[counter++] = 53;
            outlineIndices[counter++] = 51;

            // Stripes
            //54..56
            vpn[54] = new VertexPositionNormal(sfrt, Vector3.Zero, Color.Blue);
            // Stripe vertices use a fixed Color.Blue whatever the player. For player 3 the stripe
            // therefore has the same colour as the body and wings.
            vpn[55] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            vpn[56] = new VertexPositionNormal(sbrt, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 54;
            outlineIndices[counter++] = 55;
            outlineIndices[counter++] = 55;
            outlineIndices[counter++] = 56;
            outlineIndices[counter++] = 56;
            outlineIndices[counter++] = 54;

            //57...59
            vpn[57] = new VertexPositionNormal(sbrt, Vector3.Zero, Color.Blue);
            vpn[58] = new VertexPositionNormal(sblt, Vector3.Zero, Color.Blue);
            vpn[59] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 57;
            outlineIndices[counter++] = 58;
            outlineIndices[counter++] = 58;
            outlineIndices[counter++] = 59;
            outlineIndices[counter++] = 59;
            outlineIndices[counter++] = 57;

            //60..62
            vpn[60] = new VertexPositionNormal(sfrt, Vector3.Zero, Color.Blue);
            // Triangles 60 to 65 fill the stripe's front face at z -1.122 between sfrt, sflt, sfrb
            // and sflb.
            vpn[61] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            vpn[62] = new VertexPositionNormal(sfrb, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 60;
            outlineIndices[counter++] = 61;
            outlineIndices[counter++] = 61;
            outlineIndices[counter++] = 62;
            outlineIndices[counter++] = 62;
            outlineIndices[counter++] = 60;

            //63...65
            vpn[63] = new VertexPositionNormal(sfrb, Vector3.Zero, Color.Blue);
            vpn[64] = new VertexPositionNormal(sflb, Vector3.Zero, Color.Blue);
            vpn[65] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 63;
            outlineIndices[counter++] = 64;
            outlineIndices[counter++] = 64;
            outlineIndices[counter++] = 65;
            outlineIndices[counter++] = 65;
            outlineIndices[counter++] = 63;

            //66...68
            vpn[66] = new VertexPositionNormal(sbrt, Vector3.Zero, Color.Blue);
            // Triangles 66 to 71 fill the stripe's back face at z -1.782.
            vpn[67] = new VertexPositionNormal(sblt, Vector3.Zero, Color.Blue);
            vpn[68] = new VertexPositionNormal(sbrb, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 66;
            outlineIndices[counter++] = 67;
            outlineIndices[counter++] = 67;
            outlineIndices[counter++] = 68;
            outlineIndices[counter++] = 68;
            outlineIndices[counter++] = 66;

            //69...71
            vpn[69] = new VertexPositionNormal(sbrb, Vector3.Zero, Color.Blue);
            vpn[70] = new VertexPositionNormal(sblb, Vector3.Zero, Color.Blue);
            vpn[71] = new VertexPositionNormal(sblt, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 69;
            outlineIndices[counter++] = 70;
            outlineIndices[counter++] = 70;
            outlineIndices[counter++] = 71;
            outlineIndices[counter++] = 71;
            outlineIndices[counter++] = 69;

            //72..74
            vpn[72] = new VertexPositionNormal(sfrt, Vector3.Zero, Color.Blue);
            // Triangles 72 to 77 cover the side between x -0.211 and -0.318, and 78 to 83 the
            // opposite side. The ten stripe triangles cover the top, front, back and both sides.
            // None of them spans the four bottom corners.
            vpn[73] = new VertexPositionNormal(sbrt, Vector3.Zero, Color.Blue);
            vpn[74] = new VertexPositionNormal(sbrb, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 72;
            outlineIndices[counter++] = 73;
            outlineIndices[counter++] = 73;
            outlineIndices[counter++] = 74;
            outlineIndices[counter++] = 74;
            outlineIndices[counter++] = 72;

            //75...77
            vpn[75] = new VertexPositionNormal(sfrb, Vector3.Zero, Color.Blue);
            vpn[76] = new VertexPositionNormal(sbrb, Vector3.Zero, Color.Blue);
            vpn[77] = new VertexPositionNormal(sfrt, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 75;
            outlineIndices[counter++] = 76;
            outlineIndices[counter++] = 76;
            outlineIndices[counter++] = 77;
            outlineIndices[counter++] = 77;
            outlineIndices[counter++] = 75;

            //78...80
            vpn[78] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            vpn[79] = new VertexPositionNormal(sblt, Vector3.Zero, Color.Blue);
            vpn[80] = new VertexPositionNormal(sblb, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 78;
            outlineIndices[counter++] = 79;
            outlineIndices[counter++] = 79;
            outlineIndices[counter++] = 80;
            outlineIndices[counter++] = 80;
            outlineIndices[counter++] = 78;

            //81...83
            vpn[81] = new VertexPositionNormal(sflb, Vector3.Zero, Color.Blue);
            vpn[82] = new VertexPositionNormal(sblb, Vector3.Zero, Color.Blue);
            vpn[83] = new VertexPositionNormal(sflt, Vector3.Zero, Color.Blue);
            outlineIndices[counter++] = 81;
            outlineIndices[counter++] = 82;
            outlineIndices[counter++] = 82;
            outlineIndices[counter++] = 83;
            outlineIndices[counter++] = 83;
            outlineIndices[counter++] = 81;
            
            // Vents
            //84...86
            vpn[84] = new VertexPositionNormal(v1frt, Vector3.Zero, Color.Black);
            // Both vents are black and use the same face order as the stripe: top 84 to 89, front
            // 90 to 95, back 96 to 101, then the two x sides 102 to 113.
            vpn[85] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            vpn[86] = new VertexPositionNormal(v1brt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 84;
            outlineIndices[counter++] = 85;
            outlineIndices[counter++] = 85;
            outlineIndices[counter++] = 86;
            outlineIndices[counter++] = 86;
            outlineIndices[counter++] = 84;

            //87...89
            vpn[87] = new VertexPositionNormal(v1brt, Vector3.Zero, Color.Black);
            vpn[88] = new VertexPositionNormal(v1blt, Vector3.Zero, Color.Black);
            vpn[89] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 87;
            outlineIndices[counter++] = 88;
            outlineIndices[counter++] = 88;
            outlineIndices[counter++] = 89;
            outlineIndices[counter++] = 89;
            outlineIndices[counter++] = 87;

            //90..92
            vpn[90] = new VertexPositionNormal(v1frt, Vector3.Zero, Color.Black);
            vpn[91] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            vpn[92] = new VertexPositionNormal(v1frb, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 90;
            outlineIndices[counter++] = 91;
            outlineIndices[counter++] = 91;
            outlineIndices[counter++] = 92;
            outlineIndices[counter++] = 92;
            outlineIndices[counter++] = 90;

            //93...95
            vpn[93] = new VertexPositionNormal(v1frb, Vector3.Zero, Color.Black);
            vpn[94] = new VertexPositionNormal(v1flb, Vector3.Zero, Color.Black);
            vpn[95] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 93;
            outlineIndices[counter++] = 94;
            outlineIndices[counter++] = 94;
            outlineIndices[counter++] = 95;
            outlineIndices[counter++] = 95;
            outlineIndices[counter++] = 93;

            //96...98
            vpn[96] = new VertexPositionNormal(v1brt, Vector3.Zero, Color.Black);
            // Back face of the first vent at z -1.100, the face farther along -z.
            vpn[97] = new VertexPositionNormal(v1blt, Vector3.Zero, Color.Black);
            vpn[98] = new VertexPositionNormal(v1brb, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 96;
            outlineIndices[counter++] = 97;
            outlineIndices[counter++] = 97;
            outlineIndices[counter++] = 98;
            outlineIndices[counter++] = 98;
            outlineIndices[counter++] = 96;

            //99...101
            vpn[99] = new VertexPositionNormal(v1brb, Vector3.Zero, Color.Black);
            vpn[100] = new VertexPositionNormal(v1blb, Vector3.Zero, Color.Black);
            vpn[101] = new VertexPositionNormal(v1blt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 99;
            outlineIndices[counter++] = 100;
            outlineIndices[counter++] = 100;
            outlineIndices[counter++] = 101;
            outlineIndices[counter++] = 101;
            outlineIndices[counter++] = 99;

            //102...104
            vpn[102] = new VertexPositionNormal(v1frt, Vector3.Zero, Color.Black);
            // Side at x -0.211 joining the front and back faces. The matching side at x 0.211
            // follows at 108 to 113.
            vpn[103] = new VertexPositionNormal(v1brt, Vector3.Zero, Color.Black);
            vpn[104] = new VertexPositionNormal(v1brb, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 102;
            outlineIndices[counter++] = 103;
            outlineIndices[counter++] = 103;
            outlineIndices[counter++] = 104;
            outlineIndices[counter++] = 104;
            outlineIndices[counter++] = 102;

            //105...107
            vpn[105] = new VertexPositionNormal(v1frb, Vector3.Zero, Color.Black);
            vpn[106] = new VertexPositionNormal(v1brb, Vector3.Zero, Color.Black);
            vpn[107] = new VertexPositionNormal(v1frt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 105;
            outlineIndices[counter++] = 106;
            outlineIndices[counter++] = 106;
            outlineIndices[counter++] = 107;
            outlineIndices[counter++] = 107;
            outlineIndices[counter++] = 105;

            //108...110
            vpn[108] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            vpn[109] = new VertexPositionNormal(v1blt, Vector3.Zero, Color.Black);
            vpn[110] = new VertexPositionNormal(v1blb, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 108;
            outlineIndices[counter++] = 109;
            outlineIndices[counter++] = 109;
            outlineIndices[counter++] = 110;
            outlineIndices[counter++] = 110;
            outlineIndices[counter++] = 108;

            //111..113
            vpn[111] = new VertexPositionNormal(v1flb, Vector3.Zero, Color.Black);
            vpn[112] = new VertexPositionNormal(v1blb, Vector3.Zero, Color.Black);
            vpn[113] = new VertexPositionNormal(v1flt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 111;
            outlineIndices[counter++] = 112;
            outlineIndices[counter++] = 112;
            outlineIndices[counter++] = 113;
            outlineIndices[counter++] = 113;
            outlineIndices[counter++] = 111;

            //114...116
            vpn[114] = new VertexPositionNormal(v2frt, Vector3.Zero, Color.Black);
            // Triangles 114 to 143 repeat the first vent's ten triangles with the v2 corners, in
            // the same order.
            vpn[115] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            vpn[116] = new VertexPositionNormal(v2brt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 114;
            outlineIndices[counter++] = 115;
            outlineIndices[counter++] = 115;
            outlineIndices[counter++] = 116;
            outlineIndices[counter++] = 116;
            outlineIndices[counter++] = 114;

            //117...119
            vpn[117] = new VertexPositionNormal(v2brt, Vector3.Zero, Color.Black);
            vpn[118] = new VertexPositionNormal(v2blt, Vector3.Zero, Color.Black);
            vpn[119] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 117;
            outlineIndices[counter++] = 118;
            outlineIndices[counter++] = 118;
            outlineIndices[counter++] = 119;
            outlineIndices[counter++] = 119;
            outlineIndices[counter++] = 117;

            //120..122
            vpn[120] = new VertexPositionNormal(v2frt, Vector3.Zero, Color.Black);
            vpn[121] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            vpn[122] = new VertexPositionNormal(v2frb, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 120;
            outlineIndices[counter++] = 121;
            outlineIndices[counter++] = 121;
            outlineIndices[counter++] = 122;
            outlineIndices[counter++] = 122;
            outlineIndices[counter++] = 120;

            //123..125
            vpn[123] = new VertexPositionNormal(v2frb, Vector3.Zero, Color.Black);
            vpn[124] = new VertexPositionNormal(v2flb, Vector3.Zero, Color.Black);
            vpn[125] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 123;
            outlineIndices[counter++] = 124;
            outlineIndices[counter++] = 124;
            outlineIndices[counter++] = 125;
            outlineIndices[counter++] = 125;
            outlineIndices[counter++] = 123;

            //126...128
            vpn[126] = new VertexPositionNormal(v2brt, Vector3.Zero, Color.Black);
            vpn[127] = new VertexPositionNormal(v2blt, Vector3.Zero, Color.Black);
            vpn[128] = new VertexPositionNormal(v2brb, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 126;
            outlineIndices[counter++] = 127;
            outlineIndices[counter++] = 127;
            outlineIndices[counter++] = 128;
            outlineIndices[counter++] = 128;
            outlineIndices[counter++] = 126;

            //129...131
            vpn[129] = new VertexPositionNormal(v2brb, Vector3.Zero, Color.Black);
            vpn[130] = new VertexPositionNormal(v2blb, Vector3.Zero, Color.Black);
            vpn[131] = new VertexPositionNormal(v2blt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 129;
            outlineIndices[counter++] = 130;
            outlineIndices[counter++] = 130;
            outlineIndices[counter++] = 131;
            outlineIndices[counter++] = 131;
            outlineIndices[counter++] = 129;

            //132...134
            vpn[132] = new VertexPositionNormal(v2frt, Vector3.Zero, Color.Black);
            vpn[133] = new VertexPositionNormal(v2brt, Vector3.Zero, Color.Black);
            vpn[134] = new VertexPositionNormal(v2brb, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 132;
            outlineIndices[counter++] = 133;
            outlineIndices[counter++] = 133;
            outlineIndices[counter++] = 134;
            outlineIndices[counter++] = 134;
            outlineIndices[counter++] = 132;

            //135...137
            vpn[135] = new VertexPositionNormal(v2frb, Vector3.Zero, Color.Black);
            vpn[136] = new VertexPositionNormal(v2brb, Vector3.Zero, Color.Black);
            vpn[137] = new VertexPositionNormal(v2frt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 135;
            outlineIndices[counter++] = 136;
            outlineIndices[counter++] = 136;
            outlineIndices[counter++] = 137;
            outlineIndices[counter++] = 137;
            outlineIndices[counter++] = 135;

            //138...140
            vpn[138] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            vpn[139] = new VertexPositionNormal(v2blt, Vector3.Zero, Color.Black);
            vpn[140] = new VertexPositionNormal(v2blb, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 138;
            outlineIndices[counter++] = 139;
            outlineIndices[counter++] = 139;
            outlineIndices[counter++] = 140;
            outlineIndices[counter++] = 140;
            outlineIndices[counter++] = 138;

            //141...143
            vpn[141] = new VertexPositionNormal(v2flb, Vector3.Zero, Color.Black);
            vpn[142] = new VertexPositionNormal(v2blb, Vector3.Zero, Color.Black);
            vpn[143] = new VertexPositionNormal(v2flt, Vector3.Zero, Color.Black);
            outlineIndices[counter++] = 141;
            outlineIndices[counter++] = 142;
            outlineIndices[counter++] = 142;
            outlineIndices[counter++] = 143;
            outlineIndices[counter++] = 143;
            outlineIndices[counter++] = 141;

            //setup triangle indices
            indices = new short[vpn.Count()];
            for (int count = 0; count < indices.Count(); count++)
            {
                indices[count] = (short)count;
            }

            // note the number of triangles in this model
            numberOfTriangles = vpn.Count() / 3;
        }

        /// <param name="w">World Matrix</param>
        public void AlignObject(ref Matrix w)
        {
            // Assigns rather than multiplies, so any rotation that Update has built up in the
            // matrix passed in is discarded, and a second call gives the same matrix. RotationY of
            // π maps (x,y,z) to (-x,y,-z).
            w = Matrix.CreateRotationY(MathHelper.ToRadians(180));
        }

        /// Generate the normals for each of the triangles in the model
        public void generateNormals()
        {
            // for each of the triangles (3 vertices at a time) in the array
            for (int index = 0; index < vpn.Count(); index += 3)
            {
                // grab the triangles
                Vector3 v1 = vpn[index].Position;
                // Stepping by 3 keeps index+2 inside the array only because the length, 144, is a
                // multiple of 3.
                Vector3 v2 = vpn[index + 1].Position;
                Vector3 v3 = vpn[index + 2].Position;

                // Cross the vectors between v1->v2 and v1->v3
                Vector3 edge1 = v2 - v1;
                // Example for triangle 0: edge1 = blt - f = (-0.6, 0.026, -3.572) and edge2 = brt
                // - f = (0.6, 0.026, -3.572). Cross(edge2, edge1) gives (0, 4.2864, 0.0312), which
                // normalizes to about (0, 1.0, 0.0073). If three positions were collinear, the
                // cross product would be zero and Normalize would divide by zero.
                Vector3 edge2 = v3 - v1;
                // reverse the order of v2 and v3 to get it to point the right direction
                Vector3 planeNormal = Vector3.Cross(edge2, edge1);

                // make sure the normals are normalized
                planeNormal.Normalize();
                // remember this normal for shading - each vertex normal is the same
                vpn[index].Normal = planeNormal;
                // All three corners receive the same normal, so lighting is constant across each
                // face and changes sharply at edges.
                vpn[index + 1].Normal = planeNormal;
                vpn[index + 2].Normal = planeNormal;

                // store the same verticies for the outline pass
                outlineVpn[index] = new VertexPositionNormal(vpn[index].Position, Vector3.Zero, Color.Black);
                // The outline copies keep the positions but get a zero normal and black colour.
                // They sit in the same slots as vpn, so outlineIndices match both arrays.
                outlineVpn[index + 1] = new VertexPositionNormal(vpn[index + 1].Position, Vector3.Zero, Color.Black);
                outlineVpn[index + 2] = new VertexPositionNormal(vpn[index + 2].Position, Vector3.Zero, Color.Black);
            }
        }

        /// <param name="g">Graphics Device</param>
        public void SetEffect(GraphicsDevice g)
        {
            // Without this the effect ignores the per-vertex colours set in generateVertices.
            basicEffect.VertexColorEnabled = true;

            // turn on the depth buffer so that we can see objects infront and behind
            g.DepthStencilState = DepthStencilState.Default;
            // These are device-wide settings, not effect settings, so they stay in force for
            // anything drawn afterwards until something changes them.
            g.BlendState = BlendState.Opaque;

            // Set up a light source
            basicEffect.AmbientLightColor = new Vector3(0.7f, 0.7f, 0.7f);
            // With lighting on, the vertex colours are scaled by the lighting terms, here an
            // ambient term of 0.7 in each channel.
            basicEffect.LightingEnabled = true;
        }

        /// <param name="device">Graphics Device</param>
        public void CopyToBuffers(GraphicsDevice device)
        {
            // Set up the vertex and index buffer and set the contents
            vb = new VertexBuffer(device, typeof(VertexPositionNormal), vpn.Count(), BufferUsage.WriteOnly);
            // SetData copies the array as it is now. This must follow generateNormals, or the
            // buffer would hold zero normals, and later edits to vpn do not reach vb.
            vb.SetData(vpn);
            vbLines = new VertexBuffer(device, typeof(VertexPositionNormal), outlineVpn.Count(), BufferUsage.WriteOnly);
            vbLines.SetData(outlineVpn);
            // SixteenBits matches the short entries in indices. The buffer length is 144, the same
            // as the vertex count.
            ib = new IndexBuffer(device, IndexElementSize.SixteenBits, indices.Count(), BufferUsage.WriteOnly);
            ib.SetData(indices);
        }

        /// <param name="rotation">Rotation angle around the Y axis</param>
        public void Update(float rotation)
        {
            // The rotation accumulates and is in radians. With row-vector matrices, the new turn
            // applies after the current world. For example, 0.05 per call adds 0.5 radians after
            // 10 calls on top of the 180 degree alignment. world holds no translation, so the turn
            // is about the model origin.
            world *= Matrix.CreateRotationY(rotation);
        }

        /// <param name="g">Graphics Device</param>
        /// <param name="v">View Matrix</param>
        /// <param name="p">Project Matrix</param>
        public void Draw(GraphicsDevice g, Matrix v, Matrix p)
        {

            // World carries the accumulated rotation from AlignObject and Update. View and
            // projection come from the caller on every frame.
            basicEffect.World = world;
            basicEffect.View = v;
            basicEffect.Projection = p;
            // The device passed in is replaced by the effect's device, which is the one given to
            // the constructor.
            g = basicEffect.GraphicsDevice;

            g.SetVertexBuffer(vb);
            // Device state is set again on every frame instead of relying on SetEffect's one-time
            // setup. The default depth test uses LessEqual, so outline lines at the same depth as
            // the edges they trace can still pass.
            g.DepthStencilState = DepthStencilState.Default;
            // With no culling, both sides of every triangle are drawn, so the winding chosen in
            // generateVertices hides no face.
            g.RasterizerState = RasterizerState.CullNone;

            g.Indices = ib;

            // For each pass, the effect is applied and then both draws run. They take vpn,
            // indices, outlineVpn and outlineIndices straight from the arrays: 48 triangles, then
            // 288 / 2 = 144 lines.
            foreach (EffectPass pass in basicEffect.CurrentTechnique.Passes)
            {
                // Apply pushes the World, View and Projection set above to the device, so it must
                // come before the draw calls in the same pass.
                pass.Apply();

                // draw the triangles
                g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, vpn, 0, vpn.Count(), indices, 0, numberOfTriangles);

                // draw outlines on the top of the triangles
                g.DrawUserIndexedPrimitives(PrimitiveType.LineList, outlineVpn, 0, outlineVpn.Count(), outlineIndices, 0, outlineIndices.Count() / 2);
            }
        }

        /// <returns>Currently selected color</returns>
        public Color selectColor()
        {
            // Called once per body and wing vertex, 54 times during generateVertices, and each
            // call reads the player field.
            Color playerColor;

            // Player 1 maps to Red, 2 to SandyBrown, 3 to Blue, and any other value, including 0
            // or a negative number, falls through to YellowGreen.
            if (player == 1)
            {
                playerColor = Color.Red;
            }
            else if (player == 2)
            {
                playerColor = Color.SandyBrown;
            }
            else if (player == 3)
            {
                playerColor = Color.Blue;
            }
            else
            {
                playerColor = Color.YellowGreen;
            }

            return playerColor;
        }

        /// <summary>
        /// Called once at the end of the constructor. It replaces boundingSphere and
        /// boundingRadius, so calling it again resets both to the same values.
        /// </summary>
        private void createPlaneBoundingSphere()
        {
            // This overrides the field's starting value of 4, so the sphere is built with a radius
            // of 0.25.
            boundingRadius = 0.25f;
            // The centre is the model-space origin. Neither world nor Update moves the sphere
            // afterwards.
            boundingSphere = new BoundingSphere(Vector3.Zero, boundingRadius);
        }
        #endregion
    }
}
