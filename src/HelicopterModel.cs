/*
 * Builds a small flat-shaded helicopter mesh from hard-coded points, colours it by player number,
 * and draws it with a black line outline over the filled triangles. The constructor runs a fixed
 * order of steps: set player, generate vertices and outline indices, set world to a 180-degree Y
 * rotation, compute per-face normals and copy outline vertices, set effect and device states, fill
 * buffers, and create a bounding sphere. generateNormals has to run after generateVertices because
 * it reads vpn positions and fills outlineVpn from them. After construction, Update keeps spinning
 * world about the Y axis and Draw renders the triangle list and line list from the arrays with one
 * BasicEffect.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TellaNo
{
    class HelicopterModel
    {
        /// <summary>
        /// The initial 4f is replaced by createPlaneBoundingSphere, which sets it to 0.25 during
        /// construction.
        /// </summary>
        float boundingRadius = 4f;

       

        /// <summary>
        /// selectColor maps 1 to red, 2 to yellow and any other value to white.
        /// </summary>
        public int player;
        /// <summary>
        /// Triangle vertices, three consecutive entries per triangle; starts empty and is
        /// reallocated with 144 slots by generateVertices.
        /// </summary>
        private VertexPositionNormal[] vpn = new VertexPositionNormal[0];
        /// <summary>
        /// Black copies of the vpn positions with zero normals, filled by generateNormals at the
        /// same indices as vpn so outlineIndices addresses both arrays alike.
        /// </summary>
        private VertexPositionNormal[] outlineVpn = new VertexPositionNormal[0];
        /// <summary>
        /// GPU copy of vpn, created and filled in CopyToBuffers; Draw binds it to the device.
        /// </summary>
        private VertexBuffer vb;
        private VertexBuffer vbLines;
        private IndexBuffer ib;
        /// <summary>
        /// Equals the vpn length divided by three, 144 / 3 = 48, and is the primitive count for the
        /// triangle-list draw.
        /// </summary>
        public int numberOfTriangles;
        /// <summary>
        /// Sequential indices, indices[i] = i, so the indexed triangle list reads vpn in plain
        /// array order.
        /// </summary>
        public short[] indices;
        /// <summary>
        /// Line-list indices, two per edge and three edges per triangle, so each triangle adds six
        /// entries pointing at its own three vertices.
        /// </summary>
        public short[] outlineIndices;
        /// <summary>
        /// Centred on the model-space origin with radius 0.25, set once in the constructor.
        /// </summary>
        public BoundingSphere boundingSphere;
        /// <summary>
        /// The body is a pyramid: this apex in front and a 1 by 1 rectangular base at z = -1.823
        /// formed by the four back corners.
        /// </summary>
        Vector3 f = new Vector3(0, 1f, 1f);     //front point of helicopter
        Vector3 blt = new Vector3(-0.5f, 0.5f, -1.823f);     //top back left
        Vector3 blb = new Vector3(-0.5f, -0.5f, -1.823f);    //bottom back left
        Vector3 brt = new Vector3(0.5f, 0.5f, -1.823f);      //top back right
        /// <summary>
        /// Bottom back right corner of the body's base.
        /// </summary>
        Vector3 brb = new Vector3(0.5f, -0.5f, -1.823f);

        //all points for the left side piece of the helicopter
        Vector3 lsf = new Vector3(0, 1f, 1f);     //front point of helicopter
        /// <summary>
        /// The side-piece corners lie between y 1.5 and 2, above the apex at y 1, spanning z -0.81
        /// to -0.624; lsf repeats the body apex so the piece meets the body there.
        /// </summary>
        Vector3 lsblt = new Vector3(-0.01f, 2f, -0.81f);     //top back left
        Vector3 lsblb = new Vector3(-0.01f, 1.5f, -0.81f);    //bottom back left
        Vector3 lsbrt = new Vector3(-0.1f, 2f, -0.624f);      //top back right
        Vector3 lsbrb = new Vector3(-0.1f, 1.5f, -0.624f);      //bottom back right

        //all points for the right side piece of the helicopter
        Vector3 rsf = new Vector3(0, 1f, 1f);     //front point of helicopter
        /// <summary>
        /// Mirror of the left side piece: same y and z, with x signs flipped.
        /// </summary>
        Vector3 rsblt = new Vector3(0.01f, 2f, -0.81f);     //top back left
        Vector3 rsblb = new Vector3(0.01f, 1.5f, -0.81f);    //bottom back left
        Vector3 rsbrt = new Vector3(0.1f, 2f, -0.624f);      //top back right
        Vector3 rsbrb = new Vector3(0.1f, 1.5f, -0.624f);      //bottom back right

        //all points of the left wing
        Vector3 lwf = new Vector3(-0.487f, 0.1f, -1.825f);     //front point of wing
        Vector3 lwblt = new Vector3(-0.259f, 0.058f, 0.624f);     //top back left
        Vector3 lwblb = new Vector3(-0.259f, 0.026f, -2.624f);    //bottom back left
        Vector3 lwbrt = new Vector3(-1.242f, 0.026f, 0.21f);      //top back right
        Vector3 lwbrb = new Vector3(-1.242f, 0.058f, 0.21f);      //bottom back right

        //all points of the right wing
        Vector3 rwf = new Vector3(0.487f, 0.1f, -1.825f);     //front point of wing
        Vector3 rwblt = new Vector3(1.242f, 0.058f, 0.21f);     //top back left
        Vector3 rwblb = new Vector3(1.242f, 0.026f, 0.21f);    //bottom back left
        Vector3 rwbrt = new Vector3(0.259f, 0.058f, 0.624f);      //top back right
        Vector3 rwbrb = new Vector3(0.259f, 0.026f, -2.624f);      //bottom back right



        /// <summary>
        /// Created in the constructor; SetEffect configures colour and lighting once, and Draw sets
        /// its matrices on every call.
        /// </summary>
        private BasicEffect basicEffect;
        /// <summary>
        /// Model-to-world transform; AlignObject replaces it and Update multiplies more rotations
        /// onto it.
        /// </summary>
        public Matrix world; 

// data for the object
        public HelicopterModel(GraphicsDevice device, int p)
        {
            // Set first because selectColor reads player while generateVertices builds the
            // vertices.
            player = p;
            // CreateWorld with a zero position, Forward and Up gives the identity matrix, which
            // AlignObject overwrites a few lines later.
            world = Matrix.CreateWorld(Vector3.Zero, Vector3.Forward, Vector3.Up);
            basicEffect = new BasicEffect(device);
            // Must precede generateNormals, which reads vpn positions and fills outlineVpn, and
            // CopyToBuffers, which uploads both arrays.
            generateVertices();
            // Passed by ref so the world field itself receives the rotation.
            AlignObject(ref world);
            generateNormals();
            SetEffect(device);
            CopyToBuffers(device);
            createPlaneBoundingSphere();
        }

        //create all polygons for the helicopter
        public void generateVertices()
        {
            // Write cursor into outlineIndices; each triangle advances it by six.
            int j = 0;
            vpn = new VertexPositionNormal[144];
            outlineVpn = new VertexPositionNormal[144];
            // Two entries per vertex slot: 144 * 2 = 288 shorts.
            outlineIndices = new short[vpn.Count() * 2];
            

            //triangle 1 front face
            vpn[0] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            // Each triangle gets three fresh vertices even where a point such as f is shared, so
            // generateNormals can give every face its own flat normal.
            vpn[1] = new VertexPositionNormal(blt, Vector3.Zero, selectColor());
            vpn[2] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            // Edges 0-1, 1-2 and 2-0 of this triangle, as three index pairs for the line list.
            outlineIndices[j++] = 0;
            outlineIndices[j++] = 1;
            outlineIndices[j++] = 1;
            outlineIndices[j++] = 2;
            outlineIndices[j++] = 2;
            outlineIndices[j++] = 0;

            //triangle 2 front face
            vpn[3] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            vpn[4] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            vpn[5] = new VertexPositionNormal(brb, Vector3.Zero, selectColor());
            outlineIndices[j++] = 3;
            outlineIndices[j++] = 4;
            outlineIndices[j++] = 4;
            outlineIndices[j++] = 5;
            outlineIndices[j++] = 5;
            outlineIndices[j++] = 3;

            //triangle 3 left face
            vpn[6] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            vpn[7] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            vpn[8] = new VertexPositionNormal(blt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 6;
            outlineIndices[j++] = 7;
            outlineIndices[j++] = 7;
            outlineIndices[j++] = 8;
            outlineIndices[j++] = 8;
            outlineIndices[j++] = 6;

            //triangle 4 right face
            vpn[9] = new VertexPositionNormal(f, Vector3.Zero, selectColor());
            vpn[10] = new VertexPositionNormal(brb, Vector3.Zero, selectColor());
            vpn[11] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 9;
            outlineIndices[j++] =10;
            outlineIndices[j++] = 10;
            outlineIndices[j++] = 11;
            outlineIndices[j++] = 11;
            outlineIndices[j++] = 9;

            //triangle 5 back face
            vpn[12] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            // Triangles 5 and 6 split the base rectangle at z = -1.823 along its brt-blb diagonal.
            vpn[13] = new VertexPositionNormal(blt, Vector3.Zero, selectColor());
            vpn[14] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            outlineIndices[j++] = 12;
            outlineIndices[j++] = 13;
            outlineIndices[j++] = 13;
            outlineIndices[j++] = 14;
            outlineIndices[j++] = 14;
            outlineIndices[j++] = 12;

            
            //triangle 6 back face
            vpn[15] = new VertexPositionNormal(blb, Vector3.Zero, selectColor());
            vpn[16] = new VertexPositionNormal(brb, Vector3.Zero, selectColor());
            vpn[17] = new VertexPositionNormal(brt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 15;
            outlineIndices[j++] = 16;
            outlineIndices[j++] = 16;
            outlineIndices[j++] = 17;
            outlineIndices[j++] = 17;
            outlineIndices[j++] = 15;



            // Left side piece, vertices 18 to 35: apex to top edge, apex to bottom edge, two flank
            // faces, then two triangles for the back quad.
            vpn[18] = new VertexPositionNormal(lsf, Vector3.Zero, selectColor());
            vpn[19] = new VertexPositionNormal(lsblt, Vector3.Zero, selectColor());
            vpn[20] = new VertexPositionNormal(lsbrt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 18;
            outlineIndices[j++] = 19;
            outlineIndices[j++] = 19;
            outlineIndices[j++] = 20;
            outlineIndices[j++] = 20;
            outlineIndices[j++] = 18;

            vpn[21] = new VertexPositionNormal(lsf, Vector3.Zero, selectColor());
            vpn[22] = new VertexPositionNormal(lsblb, Vector3.Zero, selectColor());
            vpn[23] = new VertexPositionNormal(lsbrb, Vector3.Zero, selectColor());
            outlineIndices[j++] = 21;
            outlineIndices[j++] = 22;
            outlineIndices[j++] = 22;
            outlineIndices[j++] = 23;
            outlineIndices[j++] = 23;
            outlineIndices[j++] = 21;

            vpn[24] = new VertexPositionNormal(lsf, Vector3.Zero, selectColor());
            vpn[25] = new VertexPositionNormal(lsblb, Vector3.Zero, selectColor());
            vpn[26] = new VertexPositionNormal(lsblt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 24;
            outlineIndices[j++] = 25;
            outlineIndices[j++] = 25;
            outlineIndices[j++] = 26;
            outlineIndices[j++] = 26;
            outlineIndices[j++] = 24;

            vpn[27] = new VertexPositionNormal(lsf, Vector3.Zero, selectColor());
            vpn[28] = new VertexPositionNormal(lsbrb, Vector3.Zero, selectColor());
            vpn[29] = new VertexPositionNormal(lsbrt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 27;
            outlineIndices[j++] = 28;
            outlineIndices[j++] = 28;
            outlineIndices[j++] = 29;
            outlineIndices[j++] = 29;
            outlineIndices[j++] = 27;

            vpn[30] = new VertexPositionNormal(lsbrt, Vector3.Zero, selectColor());
            vpn[31] = new VertexPositionNormal(lsblt, Vector3.Zero, selectColor());
            vpn[32] = new VertexPositionNormal(lsblb, Vector3.Zero, selectColor());
            outlineIndices[j++] = 30;
            outlineIndices[j++] = 31;
            outlineIndices[j++] = 31;
            outlineIndices[j++] = 32;
            outlineIndices[j++] = 32;
            outlineIndices[j++] = 30;

            vpn[33] = new VertexPositionNormal(lsblb, Vector3.Zero, selectColor());
            vpn[34] = new VertexPositionNormal(lsbrb, Vector3.Zero, selectColor());
            vpn[35] = new VertexPositionNormal(lsbrt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 33;
            outlineIndices[j++] = 34;
            outlineIndices[j++] = 34;
            outlineIndices[j++] = 35;
            outlineIndices[j++] = 35;
            outlineIndices[j++] = 33;




            // Right side piece with the same six-triangle layout as the left, at vertices 36 to
            // 53.
            vpn[36] = new VertexPositionNormal(rsf, Vector3.Zero, selectColor());
            vpn[37] = new VertexPositionNormal(rsblt, Vector3.Zero, selectColor());
            vpn[38] = new VertexPositionNormal(rsbrt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 36;
            outlineIndices[j++] = 37;
            outlineIndices[j++] = 37;
            outlineIndices[j++] = 38;
            outlineIndices[j++] = 38;
            outlineIndices[j++] = 36;

            vpn[39] = new VertexPositionNormal(rsf, Vector3.Zero, selectColor());
            vpn[40] = new VertexPositionNormal(rsblb, Vector3.Zero, selectColor());
            vpn[41] = new VertexPositionNormal(rsbrb, Vector3.Zero, selectColor());
            outlineIndices[j++] = 39;
            outlineIndices[j++] = 40;
            outlineIndices[j++] = 40;
            outlineIndices[j++] = 41;
            outlineIndices[j++] = 41;
            outlineIndices[j++] = 39;

            vpn[42] = new VertexPositionNormal(rsf, Vector3.Zero, selectColor());
            vpn[43] = new VertexPositionNormal(rsblb, Vector3.Zero, selectColor());
            vpn[44] = new VertexPositionNormal(rsblt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 42;
            outlineIndices[j++] = 43;
            outlineIndices[j++] = 43;
            outlineIndices[j++] = 44;
            outlineIndices[j++] = 44;
            outlineIndices[j++] = 42;


            vpn[45] = new VertexPositionNormal(rsf, Vector3.Zero, selectColor());
            vpn[46] = new VertexPositionNormal(rsbrb, Vector3.Zero, selectColor());
            vpn[47] = new VertexPositionNormal(rsbrt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 45;
            outlineIndices[j++] = 46;
            outlineIndices[j++] = 46;
            outlineIndices[j++] = 47;
            outlineIndices[j++] = 47;
            outlineIndices[j++] = 45;

            vpn[48] = new VertexPositionNormal(rsbrt, Vector3.Zero, selectColor());
            vpn[49] = new VertexPositionNormal(rsblt, Vector3.Zero, selectColor());
            vpn[50] = new VertexPositionNormal(rsblb, Vector3.Zero, selectColor());
            outlineIndices[j++] = 48;
            outlineIndices[j++] = 49;
            outlineIndices[j++] = 49;
            outlineIndices[j++] = 50;
            outlineIndices[j++] = 50;
            outlineIndices[j++] = 48;

            vpn[51] = new VertexPositionNormal(rsblb, Vector3.Zero, selectColor());
            vpn[52] = new VertexPositionNormal(rsbrb, Vector3.Zero, selectColor());
            vpn[53] = new VertexPositionNormal(rsbrt, Vector3.Zero, selectColor());
            outlineIndices[j++] = 51;
            outlineIndices[j++] = 52;
            outlineIndices[j++] = 52;
            outlineIndices[j++] = 53;
            outlineIndices[j++] = 53;
            outlineIndices[j++] = 51;


            // One index per vpn slot, 144 entries.
            indices = new short[vpn.Count()];
            for (int i = 0; i < indices.Count(); i++)
            {
                indices[i] = (short)i;
            }

            numberOfTriangles = vpn.Count() / 3;
        }

// rotate 180 degrees around the y axis
        public void AlignObject(ref Matrix w)
        {
            // Assigns rather than multiplies, so w ends as a pure rotation whatever it held
            // before; pi radians moves the apex f from z = 1 to z = -1.
            float rotation = MathHelper.ToRadians(180);
            w = Matrix.CreateRotationY(rotation);
        }

        public void generateNormals()
        {

            //basic normal calculations
            for (int i = 0; i < vpn.Count(); i = i + 3)
            {

                // Steps one triangle at a time, so the vpn length must stay a multiple of three or
                // i + 2 runs past the end.
                Vector3 v1 = vpn[i].Position;
                Vector3 v2 = vpn[i + 1].Position;
                Vector3 v3 = vpn[i + 2].Position;

                Vector3 side1 = v2 - v1;
                Vector3 side2 = v3 - v1;

                // Cross(side2, side1) reverses the usual operand order, which flips the normal.
                // For triangle 1, side1 = (-0.5, -0.5, -2.823) and side2 = (0.5, -0.5, -2.823)
                // give (0, 2.823, -0.5), about (0, 0.985, -0.174) once normalised, pointing up out
                // of the top face.
                Vector3 normal = Vector3.Cross(side2, side1);

                normal.Normalize();

                // All three vertices share one normal, so each face is lit flat.
                vpn[i].Normal = normal;
                vpn[i + 1].Normal = normal;
                vpn[i + 2].Normal = normal;

                // Outline copies keep the positions but take black and zero normals; they are made
                // in this loop because it already visits every triangle.
                outlineVpn[i] = new VertexPositionNormal(vpn[i].Position, Vector3.Zero, Color.Black);
                outlineVpn[i + 1] = new VertexPositionNormal(vpn[i + 1].Position, Vector3.Zero, Color.Black);
                outlineVpn[i + 2] = new VertexPositionNormal(vpn[i + 2].Position, Vector3.Zero, Color.Black);
            }
            
        }

        public void SetEffect(GraphicsDevice g)
        {
            // Makes the output use each vertex's colour from selectColor.
            basicEffect.VertexColorEnabled = true;
            // These states belong to the device and stay in effect for anything drawn afterwards
            // until changed.
            g.DepthStencilState = DepthStencilState.Default;
            g.BlendState = BlendState.Opaque;
            basicEffect.AmbientLightColor = new Vector3(.7f, .7f, .7f);
            basicEffect.LightingEnabled = true;
        }

// copy the vertices and indices into buffers
        public void CopyToBuffers(GraphicsDevice device)
        {
            // Sized to the full vpn array and filled in one SetData call; outlineVpn and indices
            // are handled the same way below.
            vb = new VertexBuffer(device, typeof(VertexPositionNormal), vpn.Count(), BufferUsage.WriteOnly);
            vb.SetData<VertexPositionNormal>(vpn);

            vbLines = new VertexBuffer(device, typeof(VertexPositionNormal), outlineVpn.Count(), BufferUsage.WriteOnly);
            vbLines.SetData<VertexPositionNormal>(outlineVpn);

            // Sixteen-bit elements match the short[] indices array.
            ib = new IndexBuffer(device, IndexElementSize.SixteenBits, indices.Count(), BufferUsage.WriteOnly);
            ib.SetData<short>(indices);
        }

        public void Update(float rotation)
        {
            // Post-multiplying adds the rotation in radians about the world Y axis after the
            // current transform, so turns accumulate: 0.01 per call over 60 calls turns the model
            // 0.6 radians.
            world *= Matrix.CreateRotationY(rotation);
           
        }


        public void Draw(GraphicsDevice g, Matrix v, Matrix p)
        {
            // View and projection come from the caller on each call; world is this model's own
            // accumulated rotation.
            basicEffect.World = world;
            basicEffect.View = v;
            basicEffect.Projection = p;

            //setting the vertex buffer
            g = basicEffect.GraphicsDevice;

            

            g.SetVertexBuffer(vb);

            g.DepthStencilState = DepthStencilState.Default;
            // CullNone draws each triangle whichever way its vertices wind, and, like the depth
            // state, stays set on the device.
            g.RasterizerState = RasterizerState.CullNone;
            
            //setting the index buffer
            g.Indices = ib;
            foreach (EffectPass pass in basicEffect.CurrentTechnique.Passes)
            {
                // Both draws below use the pass applied here; the body goes first, then the black
                // lines, whose count is outlineIndices length / 2 = 144 because each line takes
                // two indices.
                pass.Apply();

                //draw the helicopter body
                g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, vpn, 0, vpn.Count(), indices, 0, numberOfTriangles);

                
                //draw the black outline
                g.DrawUserIndexedPrimitives(PrimitiveType.LineList, outlineVpn, 0, outlineVpn.Count(), outlineIndices, 0, outlineIndices.Count()/2);

                
            }
        }

        public Color selectColor()
        {
            // Any player number other than 1 or 2, including 0 or negatives, falls through to
            // white.
            Color c;

            if (player == 1)
            {
                c = Color.Red;
            }

            else if (player == 2)
            {
                c = Color.Yellow;
            }

            else
            {
                c = Color.White;
            }

            return c;
        }

        private void createPlaneBoundingSphere()
        {
            // Overwrites the 4f field initialiser; the sphere sits at the model-space origin and
            // world is not applied to it here.
            boundingRadius = .25f;
            boundingSphere = new BoundingSphere(Vector3.Zero, boundingRadius);
        }


    }
}
