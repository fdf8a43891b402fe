using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Linq;

namespace TellaNo
{
    /*
     * Constructs a planet composed of every grass and land triangle.
     * Each planet is a subdivided Icosahedron (20 faced dice) that is then pushed out in all directions to a set radius
     * Generates, stores and draws the planet.
     */
    public class Planet
    {
        //Vertex Arrays

        //Planet lists
        List<Vector3> planetVertices = new List<Vector3>();
        List<Vector3> skyDomeVertices = new List<Vector3>();
        List<Vector3> skyTriTopVertices = new List<Vector3>();
        List<Vector3> skyTriBotVertices = new List<Vector3>();
        List<Vector3> skyTriSideVertices = new List<Vector3>();

        //Index lists
        List<IndexTri> planetIndexTris = new List<IndexTri>();
        List<IndexTri> skyDomeIndexTris = new List<IndexTri>();
        List<IndexTri> skyTriTopIndexTris = new List<IndexTri>();
        List<IndexTri> skyTriBotIndexTris = new List<IndexTri>();
        List<IndexTri> skyTriSideIndexTris = new List<IndexTri>();

        //Vertex Structs
        VertexPositionNormal[] planetVpn = new VertexPositionNormal[0];
        VertexPositionNormal[] skyDomeVpn = new VertexPositionNormal[0];
        VertexPositionNormal[] skyTriTopVpn = new VertexPositionNormal[0];
        VertexPositionNormal[] skyTriBotVpn = new VertexPositionNormal[0];
        VertexPositionNormal[] skyTriSideVpn = new VertexPositionNormal[0];

        VertexPositionNormal[] planetVpnLines = new VertexPositionNormal[0];
        VertexPositionNormal[] skyDomeVpnLines = new VertexPositionNormal[0];
        VertexPositionNormal[] skyTriTopVpnLines = new VertexPositionNormal[0];
        VertexPositionNormal[] skyTriBotVpnLines = new VertexPositionNormal[0];
        VertexPositionNormal[] skyTriSideVpnLines = new VertexPositionNormal[0];

        //Number of triangles in each object
        public int numberOfPlanetTriangles;
        public int numberOfSkyDomeTriangles;
        public int numberOfSkyTriTopTriangles;
        public int numberOfSkyTriBotTriangles;
        public int numberOfSkyTriSideTriangles;

        //Bool for if planet is flattened in water
        public bool isAttract;
        public bool isGenerated;

        //Index Arrays
        public short[] planetIndices;
        public short[] skyDomeIndices;
        public short[] skyTriTopIndices;
        public short[] skyTriBotIndices;
        public short[] skyTriSideIndices;

        //Line Caps Indicies
        public short[] planetIndicesLine;
        public short[] skyDomeIndicesLine;
        public short[] skyTriTopIndicesLine;
        public short[] skyTriBotIndicesLine;
        public short[] skyTriSideIndicesLine;

        //Where planet is at in the world
        public Matrix world;

        //The shader used for drawing the planet
        Effect shader;

        //Draws lines in place of filled triangles, for the vehicles' wireframe toggle
        RasterizerState wireFrameState = new RasterizerState { CullMode = CullMode.None, FillMode = FillMode.WireFrame };

        //Vector to hold position of light source
        Vector3 lightPos;

        //Variables to hold different values of lights
        float lightPower;
        float ambientPower;

        //Index Counter
        int planetIndicesLineCount = -1;
        int skyDomeIndicesLineCount = -1;
        int skyTriTopIndicesLineCount = -1;
        int skyTriBotIndicesLineCount = -1;


        //Buffers
        public VertexBuffer vbPlanet;
        public VertexBuffer vbPlanetLines;
        public IndexBuffer ibPlanet;

        public VertexBuffer vbSkyDome;
        public VertexBuffer vbSkyDomeLines;
        public IndexBuffer ibSkyDome;

        public VertexBuffer vbSkyTriTop;
        public VertexBuffer vbSkyTriTopLines;
        public IndexBuffer ibSkyTriTop;
       
        public VertexBuffer vbSkyTriBot;
        public VertexBuffer vbSkyTriBotLines;
        public IndexBuffer ibSkyTriBot;

        public VertexBuffer vbSkyTriSide;
        public VertexBuffer vbSkyTriSideLines;
        public IndexBuffer ibSkyTriSide;

        //Variables used to construct bounding box
        public BoundingSphere boundingWaterSphere;

        float boundingRadius;

        //Lists to order planet triangles for bounding box collision detection
        public List<TriangleCollision> boundingTriangles = new List<TriangleCollision>();

        //Used to set max numebr of triangles
        int maxCities;
        int maxMountains;
        int maxMonuments;

        /*
         * Initialises a planet.
         * Generates the planet by subdividing an icosahedron
         * Pushes the triangles to the right radius
         * Separates planet tiles
         * Converts tiles into arrays of vertices and then set the vertices up with the graphics card
         */
        public Planet(GraphicsDevice Graphics, Effect Shader, Matrix World, float Radius, int Depth, bool attract, ScreenManager ScreenManager)
        {
            // Stays false while the constructor runs and becomes true only after every step below
            // has finished, so a caller reading it sees a half-built planet as not generated.
            isGenerated = false;
            //Sets flag if planet has attracting effect
            isAttract = attract;

            //Gets the shader to be drawn through
            shader = Shader;

            //Sets triangle maxes
            maxCities = ScreenManager.options.MaxCities;
            maxMonuments = ScreenManager.options.MaxMonuments;
            maxMountains = ScreenManager.options.MaxMountains;

            //Sets the world
            world = World;

            //Generates the indexed icosahedron that is the planet
            GenerateIcosohedron();

            //Subdivides the planet enough times to create planets of adequet sizing
            SubdivideToDepth(Depth);

            //Pushes out the points in all three directions
            PushPlanetVerticesOutToRadius(Radius);

            PushSkyDomeVerticesOutToRadius(Radius);

            PushSkyTriTopVerticesOutToRadius(Radius);

            PushSkyTriBotVerticesOutToRadius(Radius);

            //Separates the planet so that each triangle is indipendant
            SeparatePlanetTriangles();

            SeparateSkyDomeTriangles();

            SeparateSkyTriTopTriangles();

            SeparateSkyTriBotTriangles();

            CreateSkyTriSides();

            //Adds a triangle for every other triangle linking it to the center
            addTriToCenter();

            //Converts the planet from a list of indexed triangles to a list of indexed nonperpendicular triangles
            ConvertPlanetToVertexPositionNormal();

            ConvertSkyDomeToVertexPositionNormal();

            ConvertSkyTriTopToVertexPositionNormal();

            ConvertSkyTriBotToVertexPositionNormal();

            ConvertSkyTriSideToVertexPositionNormal();

            //Converts the planet into an array of triangles
            ConvertPlanetToIndices();

            ConvertSkyDomeToIndices();

            ConvertSkyTriTopToIndices();

            ConvertSkyTriBotToIndices();

            ConvertSkyTriSideToIndices();

            CreatePlanetLines(Graphics);

            CreateSkyDomeLines(Graphics);

            CreateSkyTriTopLines(Graphics);

            CreateSkyTriBotLines(Graphics);

            CreateSkyTriSideLines(Graphics);

            //Sets up the data on the graphics card
            CopyToBuffers(Graphics);

            //Decides which shader is used
            SetEffect(Graphics);

            //Creates a sphere that will act as the sphere containng the water for collision
            createWaterBoundingSphere();

            isGenerated = true;
        }

        /*
         * Generates the first set of triangles that will compose the planet
         * These triangalesare then subdivided and pushed out to the spehere
         * Top and bottem pentagons are around the central rectanle to complete the Icosahedron
         */
        private void GenerateIcosohedron()
        {
            // The angles are 36 and 18 degrees. With radius 1 they give c1 = 2 sin 36 ≈ 1.176, s3
            // ≈ 0.618, a ≈ 1.618, height = 0.5 and y1 ≈ 1.118. So the two pentagon rings sit at y
            // = ±0.5 with ring radius 1, and the poles sit at y = ±1.118.
            float x = MathHelper.Pi / 5;
            float z = MathHelper.Pi / 10;

            float radius = 1;
            float c0 = (float)Math.Cos(x);
            float c1 = 2f * (float)Math.Sin(x);
            float c2 = (float)Math.Cos(z);
            float s2 = (float)Math.Sin(z);

            // The vertices built from these values do not all have length 1. That is acceptable
            // because every layer is later rescaled along its own direction to an exact radius.
            float s3 = (float)Math.Sqrt(c1 * c1 - radius);
            float a = (float)Math.Sqrt((c0 + radius) * (c0 + radius) - c0 * c0);
            float height = 0.5f * (a - s3);

            float y1 = height + s3;

            float c = radius;
            float c1_5 = c1 * 0.5f;

            float c_c0 = c * c0;
            float c_c1_5 = c * c1_5;

            //Top Vertex
            planetVertices.Add(new Vector3(0, y1, 0));
            //North
            planetVertices.Add(new Vector3(0, height, c));
            //Northeast
            planetVertices.Add(new Vector3(c2, height, s2));
            //Southeast
            planetVertices.Add(new Vector3(c_c1_5, height, -c_c0));
            //Southwest
            planetVertices.Add(new Vector3(-c_c1_5, height, -c_c0));
            //Northwest
            planetVertices.Add(new Vector3(-c2, height, s2));

            //Lower vertices
            //South
            planetVertices.Add(new Vector3(0, -height, -c));
            //Southwest
            planetVertices.Add(new Vector3(-c2, -height, -s2));
            //Northwest
            planetVertices.Add(new Vector3(-c_c1_5, -height, c_c0));
            //Northeast
            planetVertices.Add(new Vector3(c_c1_5, -height, c_c0));
            //Southeast
            planetVertices.Add(new Vector3(c2, -height, -s2));

            //Bottom Vertex
            planetVertices.Add(new Vector3(0, -y1, 0));

            //The faces are defined from the indexes of the vertices
            //Faces top pentagon
            planetIndexTris.Add(new IndexTri(0, 1, 2));
            planetIndexTris.Add(new IndexTri(0, 2, 3));
            planetIndexTris.Add(new IndexTri(0, 3, 4));
            planetIndexTris.Add(new IndexTri(0, 4, 5));
            planetIndexTris.Add(new IndexTri(0, 5, 1));

            //Faces connecting top and central rectnagle
            planetIndexTris.Add(new IndexTri(1, 8, 9));
            planetIndexTris.Add(new IndexTri(9, 2, 1));
            planetIndexTris.Add(new IndexTri(2, 9, 10));
            planetIndexTris.Add(new IndexTri(10, 3, 2));
            planetIndexTris.Add(new IndexTri(3, 10, 6));
            planetIndexTris.Add(new IndexTri(6, 4, 3));
            planetIndexTris.Add(new IndexTri(4, 6, 7));
            planetIndexTris.Add(new IndexTri(7, 5, 4));
            planetIndexTris.Add(new IndexTri(5, 7, 8));
            planetIndexTris.Add(new IndexTri(8, 1, 5));

            //Faces of bottom pentagon
            planetIndexTris.Add(new IndexTri(11, 6, 10));
            planetIndexTris.Add(new IndexTri(11, 10, 9));
            planetIndexTris.Add(new IndexTri(11, 9, 8));
            planetIndexTris.Add(new IndexTri(11, 8, 7));
            planetIndexTris.Add(new IndexTri(11, 7, 6));
        }

        /*
         * Sudivides the icosahedron
         * Creates a new vertex in the middle of each vertex and then links the pints into three new faces creating four new faces on each side
         */
        private void SubdivideToDepth(int depth)
        {
            //Create and monument and mountain tri collections
            MonumentTri monumentTri = new MonumentTri();

            //Counter for monuments and mountians
            int radiusCounter = 0;
            int monumentCounter = 0;
            int cityCounter = 0;
            int mountianCounter = 0;
            int skyTriCounter = 0;

            //Repeat for however many subdivisions you want
            for (int i = 0; i < depth; i++)
            {
                //Create a new random
                Random r = new Random();
                //Create a new singleTreeCityTriCollection object to replace the existing icosahedronFaces
                List<IndexTri> newFaces = new List<IndexTri>();

                //For each face in the icosahedron, divide it into four triangles. t1,t2 and t3 are the vertices and t4 is the middle triangle
                foreach (IndexTri face in planetIndexTris)
                {
                    // Types are chosen only for the 20 base faces. Every later face inherits its
                    // type from its parent, so each type covers a whole subdivided region of
                    // 4^(depth-1) faces.
                    if (i == 0)
                    {
                        // Next(0, 10) returns 0 to 9. The values map as follows: 0 gives a
                        // monument while under the cap, otherwise ocean. 1 gives a mountain while
                        // under the cap, otherwise land. 2 to 4 give ocean, 5 to 7 give land, and
                        // 8 to 9 give a city while under the cap, otherwise land.
                        int type = r.Next(0, 10);
                        switch (type)
                        {
                            case 0:
                                if (monumentCounter < maxMonuments)
                                {
                                    face.type = 3;
                                    monumentCounter++;
                                }
                                else
                                {
                                    face.type = 0; //Ocean
                                }
                                break;
                            case 1: 
                                if (mountianCounter < maxMountains)
                                {
                                    face.type = 4;
                                    mountianCounter++;
                                }
                                else
                                {
                                    face.type = 1; //Land
                                }
                                break;
                            case 2:
                                face.type = 0; //Ocean
                                break;
                            case 3:
                                face.type = 0; //Ocean
                                break;
                            case 4:
                                face.type = 0; //Ocean
                                break;
                            case 5:
                                face.type = 1; //Land
                                break;
                            case 6:
                                face.type = 1; //Land
                                break;
                            case 7:
                                face.type = 1; //Land
                                break;
                            case 8:
                                face.type = 2; //Just land then city for now
                                if (cityCounter < maxCities)
                                {
                                    face.type = 2; //city
                                    cityCounter++;
                                }
                                else
                                {
                                    face.type = 1; //Land
                                }
                                break;
                            case 9:
                                face.type = 2; //Just land then city for now
                                if (cityCounter < maxCities)
                                {
                                    face.type = 2; //city
                                    cityCounter++;
                                }
                                else
                                {
                                    face.type = 1; //Land
                                }
                                break;
                        }
                    }

                    //Create a points at the middle of the line between the two existing middles
                    Vector3 newPoint1 = Vector3.Lerp(planetVertices[face.a], planetVertices[face.b], 0.5f);
                    Vector3 newPoint2 = Vector3.Lerp(planetVertices[face.b], planetVertices[face.c], 0.5f);
                    Vector3 newPoint3 = Vector3.Lerp(planetVertices[face.c], planetVertices[face.a], 0.5f);

                    //Add all newly created vertices to the collection system
                    planetVertices.Add(newPoint1);
                    planetVertices.Add(newPoint2);
                    planetVertices.Add(newPoint3);

                    //Create four new faces and vertices for all new and old points
                    IndexTri t1 = new IndexTri(face.a, planetVertices.IndexOf(newPoint1), planetVertices.IndexOf(newPoint3));
                    IndexTri t2 = new IndexTri(planetVertices.IndexOf(newPoint1), face.b, planetVertices.IndexOf(newPoint2));
                    IndexTri t3 = new IndexTri(planetVertices.IndexOf(newPoint3), planetVertices.IndexOf(newPoint2), face.c);
                    IndexTri t4 = new IndexTri(planetVertices.IndexOf(newPoint1), planetVertices.IndexOf(newPoint2), planetVertices.IndexOf(newPoint3));

                    t1.type = face.type;
                    t2.type = face.type;
                    t3.type = face.type;
                    t4.type = face.type;

                    //Assigns monumental radii
                    if (i == depth - 1 && face.type == 3)
                    {
                        t1.radius = (monumentTri.getRadius(3, radiusCounter));
                        radiusCounter++;
                        t2.radius = (monumentTri.getRadius(3, radiusCounter));
                        radiusCounter++;
                        t3.radius = (monumentTri.getRadius(3, radiusCounter));
                        radiusCounter++;
                        t4.radius = (monumentTri.getRadius(3, radiusCounter));
                        radiusCounter++;

                        // The counter rises by exactly 4 per face, so it lands on 256 exactly and
                        // wraps back to 0. The counter is shared by monuments and mountains.
                        if (radiusCounter == 256)
                        {
                            radiusCounter = 0;
                        }
                    }

                    //Assigns mountain triangles
                    if (i == depth - 1 && face.type == 4)
                    {
                        t1.radius = (monumentTri.getRadius(4, radiusCounter));
                        radiusCounter++;
                        t2.radius = (monumentTri.getRadius(4, radiusCounter));
                        radiusCounter++;
                        t3.radius = (monumentTri.getRadius(4, radiusCounter));
                        radiusCounter++;
                        t4.radius = (monumentTri.getRadius(4, radiusCounter));
                        radiusCounter++;

                        if (radiusCounter == 256)
                        {
                            radiusCounter = 0;
                        }
                    }

                    //Add all new faces to the new faces collection
                    newFaces.Add(t1);
                    newFaces.Add(t2);
                    newFaces.Add(t3);
                    newFaces.Add(t4);

                    //Replace the current icosahedronFaces with the new collection of subdivided icosohedronfaces
                    planetIndexTris = newFaces;
                }     
                //Make sky top face equal to the planet where we want it
                skyDomeVertices = planetVertices;
                skyDomeIndexTris = planetIndexTris;
            }

            foreach (IndexTri face in planetIndexTris)
            {
                // At most 192 land faces become sky islands, taken in list order.
                if (skyTriCounter < 192 && face.type == 1)
                {
                    //add to sky tri top face collection
                    skyTriTopVertices.Add(planetVertices[face.a]);
                    skyTriTopVertices.Add(planetVertices[face.b]);
                    skyTriTopVertices.Add(planetVertices[face.c]);

                    // The three vertices are appended just before this lookup, so IndexOf finds
                    // them unless an equal position was added by an earlier island.
                    skyTriTopIndexTris.Add(new IndexTri(skyTriTopVertices.IndexOf(planetVertices[face.a]), skyTriTopVertices.IndexOf(planetVertices[face.b]), skyTriTopVertices.IndexOf(planetVertices[face.c])));
                    skyTriCounter++;
                }
            }

            // Top and bottom share the same lists until the Push and Separate steps replace them.
            // Both push methods read the same unit positions and write to separate new lists.
            skyTriBotVertices = skyTriTopVertices;
            skyTriBotIndexTris = skyTriTopIndexTris;

            // Each planet face needs 12 line indices: 6 for its three outline edges (written
            // during the push) and 6 for its three spokes to the centre (written in
            // addTriToCenter). For example, 80 faces give 960 entries.
            planetIndicesLine = new short[(planetIndexTris.Count() * 12)];
            skyDomeIndicesLine = new short[(skyDomeIndexTris.Count() * 6)];
            skyTriTopIndicesLine = new short[(skyTriTopIndexTris.Count() * 6)];
            skyTriBotIndicesLine = new short[(skyTriBotIndexTris.Count() * 6)];
            // Each island is sized for 18 side-line indices: six side triangles of three indices
            // each.
            skyTriSideIndicesLine = new short[(skyTriTopIndexTris.Count() * 18)];
        }

        //Take the triangle faces created in subdivide depth and resize them according to their type and calls the methed to create buffers of each
        private void PushPlanetVerticesOutToRadius(float radius)
        {
            List<Vector3> newPlanetVertices = new List<Vector3>();
            //Create random object
            Random colourGen = new Random();
            //Initialise Radius
            float radiusNoise = 0;

            //Push any vertice that has already been output to radius, to radius
            foreach (IndexTri face in planetIndexTris)
            {
                // The height factor multiplies the radius. Ocean uses 1.0, so it sits exactly at
                // the radius passed in.
                if (face.type == 0)
                {
                    //For ocean leave as is
                    radiusNoise = 1; //How high is the ocean?
                    // Next(0, 0) returns 0, so the red channel of the ocean is always 0. The upper
                    // bound of Next is exclusive throughout.
                    Color c = new Color((byte)colourGen.Next(0, 0), (byte)colourGen.Next(75, 100), (byte)colourGen.Next(125, 150)) * 0.7f; //Colour of ocean
                    face.colour = c;
                }
                else if (face.type == 1)
                {
                    //For land increase the radius slightly
                    radiusNoise = colourGen.Next(1002, 1005) / 1000f; //How high is the land?
                    Color c = new Color((byte)colourGen.Next(0, 25), (byte)colourGen.Next(75, 100), (byte)colourGen.Next(0, 25)) * 0.8f; //Colour of land
                    face.colour = c;
                    // Only land faces raise boundingRadius. This is the value the water sphere is
                    // built from at the end of the constructor, so the push must run before
                    // createWaterBoundingSphere.
                    if (boundingRadius < (radius * radiusNoise))
                    {
                        boundingRadius = (radius * radiusNoise);
                    }
                }
                else if (face.type == 2)
                {
                    //For city initially scale the creation
                    int colour = colourGen.Next(25, 150);
                    Color c = new Color(colour, colour, colour); //Colour of the city
                    // Next(0, 9) returns 0 to 8. A value of 8 (1 in 9) gives a tall city at 1.35
                    // to 1.499 times the radius. Values 6 and 7 (2 in 9) give a small city at 1.10
                    // to 1.149 times the radius. The rest stay flat at land height.
                    int city = colourGen.Next(0, 9);
                    if (city == 8)
                    {
                        //Build the cities here
                        radiusNoise = colourGen.Next(1350, 1500) / 1000f; //How big is the city?
                        face.colour = c;
                        face.isExtended = true;
                    }
                    else if (city < 8 && city >= 6)
                    {
                        //Build small cities here
                        radiusNoise = colourGen.Next(1100, 1150) / 1000f; //How big is the small city?
                        face.colour = c;
                        face.isExtended = true;
                    }
                    else
                    {
                        //Colour of just land
                        radiusNoise = colourGen.Next(1002, 1005) / 1000f; //How high is the land?
                        colour = colourGen.Next(25, 75);
                        c = new Color(colour, colour, colour);
                        face.colour = c;
                    }
                }
                else if (face.type == 3)
                {
                    //Colour of the monument
                    Color c = new Color((byte)colourGen.Next(95, 105), (byte)colourGen.Next(0, 25), (byte)colourGen.Next(0, 25)) * 0.7f;
                    face.colour = c;
                    // Monument faces use the height from MonumentTri directly. Only those above
                    // 1.0 are marked extended and so take part in collision.
                    radiusNoise = face.radius;

                    if (face.radius > 1)
                    {
                        //Build the monuments here
                        face.isExtended = true;
                    }
                }
                else if (face.type == 4)
                {
                    //Colour of the monument
                    Color c = new Color((byte)colourGen.Next(0, 25), (byte)colourGen.Next(75, 100), (byte)colourGen.Next(0, 25)) * 0.8f;
                    face.colour = c;

                    // Adds 0 to 0.099 to the mountain height. Every mountain face is marked
                    // extended.
                    float constRad = colourGen.Next(0, 100) / 1000f;

                    radiusNoise = face.radius + constRad;

                    face.isExtended = true;
                }
                else
                {
                    //SHOULD NEVER HAPPEN!
                    radius = 0;
                }

                //Vertices are pushed out by the ratio of how much you want the triangle to be scaled
                float length = (float)Math.Sqrt(planetVertices[face.a].X * planetVertices[face.a].X + planetVertices[face.a].Y * planetVertices[face.a].Y + planetVertices[face.a].Z * planetVertices[face.a].Z);

                Vector3 cityPoint1 = new Vector3(planetVertices[face.a].X * ((radius * radiusNoise) / length),
                    planetVertices[face.a].Y * ((radius * radiusNoise) / length),
                    planetVertices[face.a].Z * ((radius * radiusNoise) / length));

                length = (float)Math.Sqrt(planetVertices[face.b].X * planetVertices[face.b].X + planetVertices[face.b].Y * planetVertices[face.b].Y +
                    planetVertices[face.b].Z * planetVertices[face.b].Z);

                Vector3 cityPoint2 = new Vector3(planetVertices[face.b].X * ((radius * radiusNoise) / length),
                   planetVertices[face.b].Y * ((radius * radiusNoise) / length),
                   planetVertices[face.b].Z * ((radius * radiusNoise) / length));


                length = (float)Math.Sqrt(planetVertices[face.c].X * planetVertices[face.c].X + planetVertices[face.c].Y * planetVertices[face.c].Y +
                    planetVertices[face.c].Z * planetVertices[face.c].Z);

                Vector3 cityPoint3 = new Vector3(planetVertices[face.c].X * ((radius * radiusNoise) / length),
                   planetVertices[face.c].Y * ((radius * radiusNoise) / length),
                   planetVertices[face.c].Z * ((radius * radiusNoise) / length));

                //If the face is a city or mountian create the bounding traingles
                if ((face.type == 2 && face.isExtended) || (face.type == 3 && face.isExtended) || (face.type == 4 && face.isExtended))
                {
                    boundingTriangles.Add(new TriangleCollision(cityPoint1, cityPoint2, cityPoint3));
                }
                //Update the radius
                face.radius = radius;

                //Add these points to a new data structure
                newPlanetVertices.Add(cityPoint1);  //1
                newPlanetVertices.Add(cityPoint2);  //2
                newPlanetVertices.Add(cityPoint3);  //3

                // Three edge pairs (1-2, 2-3, 3-1) drawn as a LineList give the tile outline.
                planetIndicesLine[++planetIndicesLineCount] = (short)newPlanetVertices.IndexOf(cityPoint1);
                planetIndicesLine[++planetIndicesLineCount] = (short)newPlanetVertices.IndexOf(cityPoint2);
                planetIndicesLine[++planetIndicesLineCount] = (short)newPlanetVertices.IndexOf(cityPoint2);
                planetIndicesLine[++planetIndicesLineCount] = (short)newPlanetVertices.IndexOf(cityPoint3);
                planetIndicesLine[++planetIndicesLineCount] = (short)newPlanetVertices.IndexOf(cityPoint3);
                planetIndicesLine[++planetIndicesLineCount] = (short)newPlanetVertices.IndexOf(cityPoint1);
            }
            //Replace the existing vertices with the new pushed out vertices
            planetVertices = newPlanetVertices;
        }

        /*
         * The sky dome is an array of vertices that compose an inverted half sphere that sits ontop of the planet
         * This method pushes all of the vertices out to a radius above that of the planet that it is called from
        */
        private void PushSkyDomeVerticesOutToRadius(float radius)
        {
            //Initial
            List<Vector3> newSkyDomeVertices = new List<Vector3>();

            foreach (IndexTri face in skyDomeIndexTris)
            {
                //All faces are pushed out to a radius 
                float seaLevel = radius * 10;
                float length = (float)Math.Sqrt(skyDomeVertices[face.a].X * skyDomeVertices[face.a].X + skyDomeVertices[face.a].Y * skyDomeVertices[face.a].Y + skyDomeVertices[face.a].Z * skyDomeVertices[face.a].Z);

                //Vertices are pushed out by the ratio of how much you want the triangle to be scaled
                Vector3 skyPoint1 = new Vector3(skyDomeVertices[face.a].X * (seaLevel / length), skyDomeVertices[face.a].Y * (seaLevel / length), skyDomeVertices[face.a].Z * (seaLevel / length));

                length = (float)Math.Sqrt(skyDomeVertices[face.b].X * skyDomeVertices[face.b].X + skyDomeVertices[face.b].Y * skyDomeVertices[face.b].Y + skyDomeVertices[face.b].Z * skyDomeVertices[face.b].Z);

                Vector3 skyPoint2 = new Vector3(skyDomeVertices[face.b].X * (seaLevel / length), skyDomeVertices[face.b].Y * (seaLevel / length), skyDomeVertices[face.b].Z * (seaLevel / length));

                length = (float)Math.Sqrt(skyDomeVertices[face.c].X * skyDomeVertices[face.c].X + skyDomeVertices[face.c].Y * skyDomeVertices[face.c].Y + skyDomeVertices[face.c].Z * skyDomeVertices[face.c].Z);

                Vector3 skyPoint3 = new Vector3(skyDomeVertices[face.c].X * (seaLevel / length), skyDomeVertices[face.c].Y * (seaLevel / length), skyDomeVertices[face.c].Z * (seaLevel / length));

                //Update the face radius
                face.radius = radius;

                //Add these points to a new data structure
                newSkyDomeVertices.Add(skyPoint1);
                newSkyDomeVertices.Add(skyPoint2);
                newSkyDomeVertices.Add(skyPoint3);

                skyDomeIndicesLine[++skyDomeIndicesLineCount] = (short)newSkyDomeVertices.IndexOf(skyPoint1);
                skyDomeIndicesLine[++skyDomeIndicesLineCount] = (short)newSkyDomeVertices.IndexOf(skyPoint2);
                skyDomeIndicesLine[++skyDomeIndicesLineCount] = (short)newSkyDomeVertices.IndexOf(skyPoint2);
                skyDomeIndicesLine[++skyDomeIndicesLineCount] = (short)newSkyDomeVertices.IndexOf(skyPoint3);
                skyDomeIndicesLine[++skyDomeIndicesLineCount] = (short)newSkyDomeVertices.IndexOf(skyPoint3);
                skyDomeIndicesLine[++skyDomeIndicesLineCount] = (short)newSkyDomeVertices.IndexOf(skyPoint1);
            }

            //Replace the existing vertices with the new pushed out vertices
            skyDomeVertices = newSkyDomeVertices;
        }

        private void PushSkyTriTopVerticesOutToRadius(float radius)
        {
            List<Vector3> newSkyTriTopVertices = new List<Vector3>();

            //Push any vertice that has already been output to radius, to radius
            foreach (IndexTri face in skyTriTopIndexTris)
            {
                // The island tops sit at 1.725 times the radius and their bottoms at 1.7 times the
                // radius, which makes every island 0.025 radius thick.
                float seaLevel = radius * 1.725f;
                float length = (float)Math.Sqrt(skyTriTopVertices[face.a].X * skyTriTopVertices[face.a].X + skyTriTopVertices[face.a].Y * skyTriTopVertices[face.a].Y + skyTriTopVertices[face.a].Z * skyTriTopVertices[face.a].Z);

                //Vertices are pushed out by the ratio of how much you want the triangle to be scaled
                Vector3 skyPoint1 = new Vector3(skyTriTopVertices[face.a].X * (seaLevel / length), skyTriTopVertices[face.a].Y * (seaLevel / length), skyTriTopVertices[face.a].Z * (seaLevel / length));

                length = (float)Math.Sqrt(skyTriTopVertices[face.b].X * skyTriTopVertices[face.b].X + skyTriTopVertices[face.b].Y * skyTriTopVertices[face.b].Y + skyTriTopVertices[face.b].Z * skyTriTopVertices[face.b].Z);

                Vector3 skyPoint2 = new Vector3(skyTriTopVertices[face.b].X * (seaLevel / length), skyTriTopVertices[face.b].Y * (seaLevel / length), skyTriTopVertices[face.b].Z * (seaLevel / length));

                length = (float)Math.Sqrt(skyTriTopVertices[face.c].X * skyTriTopVertices[face.c].X + skyTriTopVertices[face.c].Y * skyTriTopVertices[face.c].Y + skyTriTopVertices[face.c].Z * skyTriTopVertices[face.c].Z);

                Vector3 skyPoint3 = new Vector3(skyTriTopVertices[face.c].X * (seaLevel / length), skyTriTopVertices[face.c].Y * (seaLevel / length), skyTriTopVertices[face.c].Z * (seaLevel / length));

                //Update the face radius
                face.radius = seaLevel;

                //Add these points to a new data structure
                newSkyTriTopVertices.Add(skyPoint1);
                newSkyTriTopVertices.Add(skyPoint2);
                newSkyTriTopVertices.Add(skyPoint3);

                skyTriTopIndicesLine[++skyTriTopIndicesLineCount] = (short)newSkyTriTopVertices.IndexOf(skyPoint1);
                skyTriTopIndicesLine[++skyTriTopIndicesLineCount] = (short)newSkyTriTopVertices.IndexOf(skyPoint2);
                skyTriTopIndicesLine[++skyTriTopIndicesLineCount] = (short)newSkyTriTopVertices.IndexOf(skyPoint2);
                skyTriTopIndicesLine[++skyTriTopIndicesLineCount] = (short)newSkyTriTopVertices.IndexOf(skyPoint3);
                skyTriTopIndicesLine[++skyTriTopIndicesLineCount] = (short)newSkyTriTopVertices.IndexOf(skyPoint3);
                skyTriTopIndicesLine[++skyTriTopIndicesLineCount] = (short)newSkyTriTopVertices.IndexOf(skyPoint1);

                // Both faces of every island are added to collision, so islands can be landed on
                // from above and hit from below.
                boundingTriangles.Add(new TriangleCollision(skyPoint1, skyPoint2, skyPoint3));
            }

            //Replace the existing vertices with the new pushed out vertices
            skyTriTopVertices = newSkyTriTopVertices;
        }

        private void PushSkyTriBotVerticesOutToRadius(float radius)
        {
            List<Vector3> newSkyTriBotVertices = new List<Vector3>();

            //Push any vertice that has already been output to radius, to radius
            foreach (IndexTri face in skyTriBotIndexTris)
            {
                float seaLevel = radius * 1.7f;

                float length = (float)Math.Sqrt(skyTriBotVertices[face.a].X * skyTriBotVertices[face.a].X + skyTriBotVertices[face.a].Y * skyTriBotVertices[face.a].Y + skyTriBotVertices[face.a].Z * skyTriBotVertices[face.a].Z);

                //Vertices are pushed out by the ratio of how much you want the triangle to be scaled
                Vector3 skyPoint1 = new Vector3(skyTriBotVertices[face.a].X * (seaLevel / length), skyTriBotVertices[face.a].Y * (seaLevel / length), skyTriBotVertices[face.a].Z * (seaLevel / length));

                length = (float)Math.Sqrt(skyTriBotVertices[face.b].X * skyTriBotVertices[face.b].X + skyTriBotVertices[face.b].Y * skyTriBotVertices[face.b].Y + skyTriBotVertices[face.b].Z * skyTriBotVertices[face.b].Z);

                Vector3 skyPoint2 = new Vector3(skyTriBotVertices[face.b].X * (seaLevel / length), skyTriBotVertices[face.b].Y * (seaLevel / length), skyTriBotVertices[face.b].Z * (seaLevel / length));

                length = (float)Math.Sqrt(skyTriBotVertices[face.c].X * skyTriBotVertices[face.c].X + skyTriBotVertices[face.c].Y * skyTriBotVertices[face.c].Y + skyTriBotVertices[face.c].Z * skyTriBotVertices[face.c].Z);

                Vector3 skyPoint3 = new Vector3(skyTriBotVertices[face.c].X * (seaLevel / length), skyTriBotVertices[face.c].Y * (seaLevel / length), skyTriBotVertices[face.c].Z * (seaLevel / length));

                //Update the face radius
                face.radius = seaLevel;

                //Add these points to a new data structure
                newSkyTriBotVertices.Add(skyPoint1);
                newSkyTriBotVertices.Add(skyPoint2);
                newSkyTriBotVertices.Add(skyPoint3);

                skyTriBotIndicesLine[++skyTriBotIndicesLineCount] = (short)newSkyTriBotVertices.IndexOf(skyPoint1);
                skyTriBotIndicesLine[++skyTriBotIndicesLineCount] = (short)newSkyTriBotVertices.IndexOf(skyPoint2);
                skyTriBotIndicesLine[++skyTriBotIndicesLineCount] = (short)newSkyTriBotVertices.IndexOf(skyPoint2);
                skyTriBotIndicesLine[++skyTriBotIndicesLineCount] = (short)newSkyTriBotVertices.IndexOf(skyPoint3);
                skyTriBotIndicesLine[++skyTriBotIndicesLineCount] = (short)newSkyTriBotVertices.IndexOf(skyPoint3);
                skyTriBotIndicesLine[++skyTriBotIndicesLineCount] = (short)newSkyTriBotVertices.IndexOf(skyPoint1);

                boundingTriangles.Add(new TriangleCollision(skyPoint1, skyPoint2, skyPoint3));

            }

            //Replace the existing vertices with the new pushed out vertices
            skyTriBotVertices = newSkyTriBotVertices;
        }

        /*
         * Seperates the triangles on the planet so that each triangle is independent
         * this allows each triangle to have it's own individual colour and it's own polarity
         * simpler to deal with and easier to make sure they are all correct
         * 
         * This method compares the indexes given in the list of IndexedTri's and ensures that each item has indepenant points
         */
        private void SeparatePlanetTriangles()
        {
            List<IndexTri> newFaces = new List<IndexTri>();
            int vertexCounter = -1;
            foreach (IndexTri face in planetIndexTris)
            {
                // Renumbers the faces as 0-1-2, 3-4-5 and so on. This matches the order in which
                // the push step appended three vertices per face, so the colour, type and extended
                // flag stay with the right corners.
                IndexTri t = new IndexTri(vertexCounter + 1, vertexCounter + 2, vertexCounter + 3);
                vertexCounter += 3;
                    t.SetColour(face.colour);

                t.type = face.type;
                t.isExtended = face.isExtended;

                newFaces.Add(t);
            }

            //Replace the icosahedronFaces with separated triangles and drawn with colours
            planetIndexTris = newFaces;
        }

        private void SeparateSkyDomeTriangles()
        {
            List<IndexTri> newFaces = new List<IndexTri>();
            int vertexCounter = -1;
            foreach (IndexTri face in skyDomeIndexTris)
            {
                IndexTri t = new IndexTri(vertexCounter + 1, vertexCounter + 2, vertexCounter + 3);
                vertexCounter += 3;
                t.SetColour(face.colour);

                t.type = face.type;
                newFaces.Add(t);
            }
            //Replace the icosahedronFaces with separated triangles and drawn with colours
            skyDomeIndexTris = newFaces;
        }

        private void SeparateSkyTriTopTriangles()
        {
            List<IndexTri> newFaces = new List<IndexTri>();
            int vertexCounter = -1;
            foreach (IndexTri face in skyTriTopIndexTris)
            {
                IndexTri t = new IndexTri(vertexCounter + 1, vertexCounter + 2, vertexCounter + 3);
                vertexCounter += 3;
                t.SetColour(face.colour);
                t.type = face.type;
                newFaces.Add(t);
            }

            //Replace the icosahedronFaces with separated triangles and drawn with colours
            skyTriTopIndexTris = newFaces;
        }

        private void SeparateSkyTriBotTriangles()
        {
            List<IndexTri> newFaces = new List<IndexTri>();
            int vertexCounter = -1;

            //Loop throufigh each face in the object
            foreach (IndexTri face in skyTriBotIndexTris)
            {
                //Vertices are linked together in an array of three
                IndexTri t = new IndexTri(vertexCounter + 1, vertexCounter + 2, vertexCounter + 3);
                vertexCounter += 3;

                //Set this face to be the same colour as the original, type as the original and add it to the new collection of originals
                t.SetColour(face.colour);
                t.type = face.type;

                newFaces.Add(t);
            }

            //Replace the icosahedronFaces with separated triangles and drawn with colours
            skyTriBotIndexTris = newFaces;
        }

        private void CreateSkyTriSides()
        {
            // Top and bottom are walked by the same index i. This works because both come from one
            // shared list, which gives them the same count and the same order.
            for (int i = 0; i < skyTriTopIndexTris.Count(); i++)
            {
                
                Vector3 N = skyTriTopVertices[skyTriTopIndexTris[i].a];
                Vector3 W = skyTriTopVertices[skyTriTopIndexTris[i].b];
                Vector3 S = skyTriTopVertices[skyTriTopIndexTris[i].c];
                Vector3 NB = skyTriBotVertices[skyTriBotIndexTris[i].a];
                Vector3 WB = skyTriBotVertices[skyTriBotIndexTris[i].b];
                Vector3 SB = skyTriBotVertices[skyTriBotIndexTris[i].c];

                // Each edge of an island becomes a quad of two triangles joining the top and
                // bottom copies of that edge: N-W, W-S and S-N.
                skyTriSideVertices.Add(N);
                skyTriSideVertices.Add(NB);
                skyTriSideVertices.Add(W);

                skyTriSideVertices.Add(NB);
                skyTriSideVertices.Add(WB);
                skyTriSideVertices.Add(W);

                skyTriSideVertices.Add(W);
                skyTriSideVertices.Add(WB);
                skyTriSideVertices.Add(S);

                skyTriSideVertices.Add(WB);
                skyTriSideVertices.Add(SB);
                skyTriSideVertices.Add(S);

                skyTriSideVertices.Add(S);
                skyTriSideVertices.Add(SB);
                skyTriSideVertices.Add(N);

                skyTriSideVertices.Add(SB);
                skyTriSideVertices.Add(NB);
                skyTriSideVertices.Add(N);

                IndexTri t1 = new IndexTri(skyTriSideVertices.Count() - 18, skyTriSideVertices.Count() - 17, skyTriSideVertices.Count() - 16);
                IndexTri t2 = new IndexTri(skyTriSideVertices.Count() - 15, skyTriSideVertices.Count() - 14, skyTriSideVertices.Count() - 13);
                IndexTri t3 = new IndexTri(skyTriSideVertices.Count() - 12, skyTriSideVertices.Count() - 11, skyTriSideVertices.Count() - 10);
                IndexTri t4 = new IndexTri(skyTriSideVertices.Count() - 9, skyTriSideVertices.Count() - 8, skyTriSideVertices.Count() - 7);
                IndexTri t5 = new IndexTri(skyTriSideVertices.Count() - 6, skyTriSideVertices.Count() - 5, skyTriSideVertices.Count() - 4);
                IndexTri t6 = new IndexTri(skyTriSideVertices.Count() - 3, skyTriSideVertices.Count() - 2, skyTriSideVertices.Count() - 1);

                // The sides take the colour stored on the top face. Islands are built from planet
                // land faces.
                t1.colour = skyTriTopIndexTris[i].colour;
                t2.colour = skyTriTopIndexTris[i].colour;
                t3.colour = skyTriTopIndexTris[i].colour;
                t4.colour = skyTriTopIndexTris[i].colour;
                t5.colour = skyTriTopIndexTris[i].colour;
                t6.colour = skyTriTopIndexTris[i].colour;

                skyTriSideIndexTris.Add(t1);
                skyTriSideIndexTris.Add(t2);
                skyTriSideIndexTris.Add(t3);
                skyTriSideIndexTris.Add(t4);
                skyTriSideIndexTris.Add(t5);
                skyTriSideIndexTris.Add(t6);
            }
        }


        /*
         * This method uses the fact that each triangle is drawn independent to easily give it a reflective polatiry
         * The collection is copied and each item is given a new normal which is the cross product of it's points
         * When these points are eventually drawn the product works with the lighing to create a gradients across the planet
         */
        private void addTriToCenter()
        {
            //Getting the center of the planet will be a little weird going into the future
            Vector3 center = new Vector3(0, 0, 0);

            //Gets the number of faces, we acutally draw tirangles between the outer points and the cnenter
            int size = planetIndexTris.Count();

            //Loops through each face and as appended a tri to the center
            for (int i = 0; i < size; i++)
            {
                //Creates a copy of the base face
                IndexTri face = planetIndexTris[i];
                //Creates a tri for every point to the center
                createTriToCenter(face.a, face.b, center, face.colour, face.type, face.isExtended);
                createTriToCenter(face.b, face.c, center, face.colour, face.type, face.isExtended);
                createTriToCenter(face.c, face.a, center, face.colour, face.type, face.isExtended);

                // These are the spoke lines from each corner to the centre. IndexOf gives the
                // first stored copy of each position, which is the surface copy from the push
                // step, and the first centre vertex added.
                planetIndicesLine[++planetIndicesLineCount] = (short)planetVertices.IndexOf(planetVertices[face.a]);
                planetIndicesLine[++planetIndicesLineCount] = (short)planetVertices.IndexOf(center);

                planetIndicesLine[++planetIndicesLineCount] = (short)planetVertices.IndexOf(planetVertices[face.b]);
                planetIndicesLine[++planetIndicesLineCount] = (short)planetVertices.IndexOf(center);

                planetIndicesLine[++planetIndicesLineCount] = (short)planetVertices.IndexOf(planetVertices[face.c]);
                planetIndicesLine[++planetIndicesLineCount] = (short)planetVertices.IndexOf(center);
            }
        }

        //Called to create a triangle in addTriToCenter
        private void createTriToCenter(int pointA, int pointB, Vector3 center, Color colour, int triType, bool isExtended)
        {
            //Creates the points
            Vector3 p1 = planetVertices[pointA];
            Vector3 p2 = planetVertices[pointB];
            Vector3 p3 = center;

            //Adds the points to the system
            planetVertices.Add(p1);
            planetVertices.Add(p2);
            planetVertices.Add(p3);

            //The tri is created between the three points just added
            IndexTri t = new IndexTri(planetVertices.Count() - 3, planetVertices.Count() - 2, planetVertices.Count() - 1);
            //The colour is assigned to be the same colout as the original face
            t.SetColour(colour);
            planetIndexTris.Add(t);
            // Spoke triangles of raised tiles become collision walls. The spokes of flat tiles do
            // not.
            if (isExtended)
            {
                boundingTriangles.Add(new TriangleCollision(p1, p2, p3));
            }
        }

        //Takes the triangles and transforms them from being three points arnged along the sphere into a collection of six points arranged in faces pointing away from the center
        //This is where the polarity of our faces is assigned using a simple cross product
        //Uses the resulting points to assign triangles to an array
        //Separates the planets into faces
        //Creates a copy of the arrays of indexed faces
        //Copies these faces into individual non-perpendicular faces
        private void ConvertPlanetToVertexPositionNormal()
        {
            //Planet vertex positions and normals are added to an array
            planetVpn = new VertexPositionNormal[planetVertices.Count()];

            int v = 0;
            //Loops through each face and assigns it an x,y and z coordinate and calculates a normal
            foreach (IndexTri i in planetIndexTris)
            {
                //Calculates the position of each face
                Vector3 vertexA = planetVertices[i.a];
                Vector3 vertexB = planetVertices[i.b];
                Vector3 vertexC = planetVertices[i.c];

                //Calculates two lines originiting from the center to each of the points
                Vector3 side1 = vertexB - vertexA;
                Vector3 side2 = vertexC - vertexA;

                //Calculates the cross product of both of those lines which returns a single vector that will be pointing away from the face in the correct place that we wanted it too
                Vector3 normal = Vector3.Cross(side2, side1);
                normal.Normalize();

                Color colour = i.colour;

                //The opints and normal are added to the array
                planetVpn[v++] = new VertexPositionNormal(vertexA, normal, colour);
                planetVpn[v++] = new VertexPositionNormal(vertexB, normal, colour);
                planetVpn[v++] = new VertexPositionNormal(vertexC, normal, colour);
            }
        }

        private void ConvertSkyDomeToVertexPositionNormal()
        {
            skyDomeVpn = new VertexPositionNormal[skyDomeVertices.Count()];
            int v = 0;
            Random colourGen = new Random();

            foreach (IndexTri i in skyDomeIndexTris)
            {
                //Calculates the position of each face
                Vector3 vertexA = skyDomeVertices[i.a];
                Vector3 vertexB = skyDomeVertices[i.b];
                Vector3 vertexC = skyDomeVertices[i.c];

                //Calculates two lines originiting from the center to each of the points
                Vector3 side1 = vertexB - vertexA;
                Vector3 side2 = vertexC - vertexA;

                //Calculates the cross product of both of those lines which returns a single vector that will be pointing away from the face in the correct place that we wanted it too
                Vector3 normal = Vector3.Cross(side2, side1);
                normal.Normalize();

                // The dome ignores face colours and picks a random dark blue for each triangle.
                Color colour = new Color((byte)colourGen.Next(0, 10), (byte)colourGen.Next(0, 0), (byte)colourGen.Next(50, 60)) * 0.7f;

                //The opints and normal are added to the array
                skyDomeVpn[v++] = new VertexPositionNormal(vertexA, normal, colour);
                skyDomeVpn[v++] = new VertexPositionNormal(vertexB, normal, colour);
                skyDomeVpn[v++] = new VertexPositionNormal(vertexC, normal, colour);
            }
        }

        private void ConvertSkyTriTopToVertexPositionNormal()
        {
            skyTriTopVpn = new VertexPositionNormal[skyTriTopVertices.Count()];
            int v = 0;
            Random colourGen = new Random();

            foreach (IndexTri i in skyTriTopIndexTris)
            {
                //Calculates the position of each face
                Vector3 vertexA = skyTriTopVertices[i.a];
                Vector3 vertexB = skyTriTopVertices[i.b];
                Vector3 vertexC = skyTriTopVertices[i.c];

                //Calculates two lines originiting from the center to each of the points
                Vector3 side1 = vertexB - vertexA;
                Vector3 side2 = vertexC - vertexA;

                //Calculates the cross product of both of those lines which returns a single vector that will be pointing away from the face in the correct place that we wanted it too
                Vector3 normal = Vector3.Cross(side2, side1);
                normal.Normalize();

                // Both island faces pick a random yellow for each triangle, so the top and bottom
                // of the same island differ in colour.
                Color colour = new Color((byte)colourGen.Next(180, 255), (byte)colourGen.Next(180, 255), (byte)colourGen.Next(10, 40));

                //The opints and normal are added to the array
                skyTriTopVpn[v++] = new VertexPositionNormal(vertexA, normal, colour);
                skyTriTopVpn[v++] = new VertexPositionNormal(vertexB, normal, colour);
                skyTriTopVpn[v++] = new VertexPositionNormal(vertexC, normal, colour);
            }
        }

        private void ConvertSkyTriBotToVertexPositionNormal()
        {
            skyTriBotVpn = new VertexPositionNormal[skyTriBotVertices.Count()];
            int v = 0;
            Random colourGen = new Random();

            foreach (IndexTri i in skyTriBotIndexTris)
            {
                //Calculates the position of each face
                Vector3 vertexA = skyTriBotVertices[i.a];
                Vector3 vertexB = skyTriBotVertices[i.b];
                Vector3 vertexC = skyTriBotVertices[i.c];

                //Calculates two lines originiting from the center to each of the points
                Vector3 side1 = vertexB - vertexA;
                Vector3 side2 = vertexC - vertexA;

                //Calculates the cross product of both of those lines which returns a single vector that will be pointing away from the face in the correct place that we wanted it too
                Vector3 normal = Vector3.Cross(side2, side1);
                normal.Normalize();

                Color colour = new Color((byte)colourGen.Next(180, 255), (byte)colourGen.Next(180, 255), (byte)colourGen.Next(10, 40));

                //The opints and normal are added to the array
                skyTriBotVpn[v++] = new VertexPositionNormal(vertexA, normal, colour);
                skyTriBotVpn[v++] = new VertexPositionNormal(vertexB, normal, colour);
                skyTriBotVpn[v++] = new VertexPositionNormal(vertexC, normal, colour);
            }
        }

        private void ConvertSkyTriSideToVertexPositionNormal()
        {
            // The array is made twice as long as the vertex list, and the loop fills only the
            // first half.
            skyTriSideVpn = new VertexPositionNormal[(skyTriSideVertices.Count()) * 2];
            int v = 0;

            foreach (IndexTri i in skyTriSideIndexTris)
            {
                //Calculates the position of each face
                Vector3 vertexA = skyTriSideVertices[i.a];
                Vector3 vertexB = skyTriSideVertices[i.b];
                Vector3 vertexC = skyTriSideVertices[i.c];

                //Calculates two lines originiting from the center to each of the points
                Vector3 side1 = vertexB - vertexA;
                Vector3 side2 = vertexC - vertexA;

                //Calculates the cross product of both of those lines which returns a single vector that will be pointing away from the face in the correct place that we wanted it too
                Vector3 normal = Vector3.Cross(side2, side1);
                normal.Normalize();

                Color colour = i.colour;

                //The opints and normal are added to the array
                skyTriSideVpn[v++] = new VertexPositionNormal(vertexA, normal, colour);
                skyTriSideVpn[v++] = new VertexPositionNormal(vertexB, normal, colour);
                skyTriSideVpn[v++] = new VertexPositionNormal(vertexC, normal, colour);
            }
        }


        //Creates an indexed array of planets
        //Each item will be a list of three vertices
        //All that needs to be done is that individual triangles need to be assigned Index unsigned short So we can just draw the entire planet including whatever attribute each triangle has
        private void ConvertPlanetToIndices()
        {
            numberOfPlanetTriangles = planetIndexTris.Count();

            // Three indices per triangle, cast to short. Any index above 32767 wraps to a negative
            // value.
            planetIndices = new short[(planetIndexTris.Count() * 3)];

            int i = -1;
            for (int j = 0; j < planetIndexTris.Count(); j++)
            {
                planetIndices[++i] = (short)planetIndexTris[j].a;
                planetIndices[++i] = (short)planetIndexTris[j].b;
                planetIndices[++i] = (short)planetIndexTris[j].c;
            }
        }

        private void ConvertSkyDomeToIndices()
        {
            numberOfSkyDomeTriangles = skyDomeIndexTris.Count();

            skyDomeIndices = new short[(skyDomeIndexTris.Count() * 3)];

            int i = -1;
            for (int j = 0; j < skyDomeIndexTris.Count(); j++)
            {
                skyDomeIndices[++i] = (short)skyDomeIndexTris[j].a;
                skyDomeIndices[++i] = (short)skyDomeIndexTris[j].b;
                skyDomeIndices[++i] = (short)skyDomeIndexTris[j].c;
            }
        }

        private void ConvertSkyTriBotToIndices()
        {
            numberOfSkyTriBotTriangles = skyTriBotIndexTris.Count();

            skyTriBotIndices = new short[(skyTriBotIndexTris.Count() * 3)];

            int i = -1;
            for (int j = 0; j < skyTriBotIndexTris.Count(); j++)
            {
                skyTriBotIndices[++i] = (short)skyTriBotIndexTris[j].a;
                skyTriBotIndices[++i] = (short)skyTriBotIndexTris[j].b;
                skyTriBotIndices[++i] = (short)skyTriBotIndexTris[j].c;
            }
        }

        private void ConvertSkyTriTopToIndices()
        {
            numberOfSkyTriTopTriangles = skyTriTopIndexTris.Count();

            skyTriTopIndices = new short[(skyTriTopIndexTris.Count() * 3)];

            int i = -1;
            for (int j = 0; j < skyTriTopIndexTris.Count(); j++)
            {
                skyTriTopIndices[++i] = (short)skyTriTopIndexTris[j].a;
                skyTriTopIndices[++i] = (short)skyTriTopIndexTris[j].b;
                skyTriTopIndices[++i] = (short)skyTriTopIndexTris[j].c;
            }
        }

        private void ConvertSkyTriSideToIndices()
        {
            numberOfSkyTriSideTriangles = skyTriSideIndexTris.Count();

            skyTriSideIndices = new short[(skyTriSideIndexTris.Count() * 3)];

            int i = -1;
            for (int j = 0; j < skyTriSideIndexTris.Count(); j++)
            {
                skyTriSideIndices[++i] = (short)skyTriSideIndexTris[j].a;
                skyTriSideIndices[++i] = (short)skyTriSideIndexTris[j].b;
                skyTriSideIndices[++i] = (short)skyTriSideIndexTris[j].c;
            }
        }

        private void CreatePlanetLines(GraphicsDevice g)
        {
            // The outline vertices copy the positions and normals exactly and only change the
            // colour to black. This lets the line index arrays point into them with the same
            // indices as the filled mesh.
            planetVpnLines = new VertexPositionNormal[planetVpn.Count()];

            for (int i = 0; i < planetVpn.Count(); i++)
            {
                planetVpnLines[i].Position = planetVpn[i].Position;
                planetVpnLines[i].Normal = planetVpn[i].Normal;
                planetVpnLines[i].Colour = Color.Black.ToVector3();
            }

            vbPlanetLines = new VertexBuffer(g, typeof(VertexPositionNormal), planetVpnLines.Count(), BufferUsage.WriteOnly);

            vbPlanetLines.SetData(planetVpnLines);
        }

        private void CreateSkyDomeLines(GraphicsDevice g)
        {
            skyDomeVpnLines = new VertexPositionNormal[skyDomeVpn.Count()];

            for (int i = 0; i < skyDomeVpn.Count(); i++)
            {
                skyDomeVpnLines[i].Position = skyDomeVpn[i].Position;
                skyDomeVpnLines[i].Normal = skyDomeVpn[i].Normal;
                skyDomeVpnLines[i].Colour = Color.Black.ToVector3();
            }

            vbSkyDomeLines = new VertexBuffer(g, typeof(VertexPositionNormal), skyDomeVpnLines.Count(), BufferUsage.WriteOnly);

            vbSkyDomeLines.SetData(skyDomeVpnLines);
        }

        private void CreateSkyTriTopLines(GraphicsDevice g)
        {
            skyTriTopVpnLines = new VertexPositionNormal[skyTriTopVpn.Count()];

            for (int i = 0; i < skyTriTopVpn.Count(); i++)
            {
                skyTriTopVpnLines[i].Position = skyTriTopVpn[i].Position;
                skyTriTopVpnLines[i].Normal = skyTriTopVpn[i].Normal;
                skyTriTopVpnLines[i].Colour = Color.Black.ToVector3();
            }

            vbSkyTriTopLines = new VertexBuffer(g, typeof(VertexPositionNormal), skyTriTopVpnLines.Count(), BufferUsage.WriteOnly);

            vbSkyTriTopLines.SetData(skyTriTopVpnLines);
        }

        private void CreateSkyTriBotLines(GraphicsDevice g)
        {
            skyTriBotVpnLines = new VertexPositionNormal[skyTriBotVpn.Count()];

            for (int i = 0; i < skyTriBotVpn.Count(); i++)
            {
                skyTriBotVpnLines[i].Position = skyTriBotVpn[i].Position;
                skyTriBotVpnLines[i].Normal = skyTriBotVpn[i].Normal;
                skyTriBotVpnLines[i].Colour = Color.Black.ToVector3();
            }

            vbSkyTriBotLines = new VertexBuffer(g, typeof(VertexPositionNormal), skyTriBotVpnLines.Count(), BufferUsage.WriteOnly);

            vbSkyTriBotLines.SetData(skyTriBotVpnLines);
        }

        private void CreateSkyTriSideLines(GraphicsDevice g)
        {
            skyTriSideVpnLines = new VertexPositionNormal[skyTriSideVpn.Count()];

            for (int i = 0; i < skyTriSideVpn.Count(); i++)
            {
                skyTriSideVpnLines[i].Position = skyTriSideVpn[i].Position;
                skyTriSideVpnLines[i].Normal = skyTriSideVpn[i].Normal;
                skyTriSideVpnLines[i].Colour = Color.Black.ToVector3();
            }

            vbSkyTriSideLines = new VertexBuffer(g, typeof(VertexPositionNormal), skyTriSideVpnLines.Count(), BufferUsage.WriteOnly);

            vbSkyTriSideLines.SetData(skyTriSideVpnLines);
        }

        //Sets the effect or shader for my planet
        public void SetEffect(GraphicsDevice g)
        {
        }

        //Updates the basic eeffect to be what you want
        public void UpdateLightData()
        {
            // Draw sends these fields to the shader. Until this method has been called they are
            // all zero.
            lightPos = new Vector3(-500, 0, 0);
            lightPower = 2;
            ambientPower = 1;
        }

        public void RotatePlanet(float Rotation)
        {
            // Post-multiplying applies the rotation about the world X axis after the existing
            // world transform. Repeated calls add up.
            Matrix RotationX = Matrix.CreateRotationX(Rotation);
            world = world * RotationX;
        }

        private void createWaterBoundingSphere()
        {
            // Centred on the origin with the highest land radius. If no land tile exists, the
            // radius is 0.
            boundingWaterSphere = new BoundingSphere(Vector3.Zero, boundingRadius);
        }

        public void CopyToBuffers(GraphicsDevice device)
        {
            // These buffers hold the same data that Draw passes directly through
            // DrawUserIndexedPrimitives.
            vbPlanet = new VertexBuffer(device, typeof(VertexPositionNormal), planetVpn.Count(), BufferUsage.WriteOnly);
            vbPlanet.SetData<VertexPositionNormal>(planetVpn);
            ibPlanet = new IndexBuffer(device, IndexElementSize.SixteenBits, planetIndices.Count(), BufferUsage.WriteOnly);
            ibPlanet.SetData<short>(planetIndices);

            vbSkyDome = new VertexBuffer(device, typeof(VertexPositionNormal), skyDomeVpn.Count(), BufferUsage.WriteOnly);
            vbSkyDome.SetData<VertexPositionNormal>(skyDomeVpn);
            ibSkyDome = new IndexBuffer(device, IndexElementSize.SixteenBits, skyDomeIndices.Count(), BufferUsage.WriteOnly);
            ibSkyDome.SetData<short>(skyDomeIndices);

            vbSkyTriTop = new VertexBuffer(device, typeof(VertexPositionNormal), skyTriTopVpn.Count(), BufferUsage.WriteOnly);
            vbSkyTriTop.SetData<VertexPositionNormal>(skyTriTopVpn);
            ibSkyTriTop = new IndexBuffer(device, IndexElementSize.SixteenBits, skyTriTopIndices.Count(), BufferUsage.WriteOnly);
            ibSkyTriTop.SetData<short>(skyTriTopIndices);

            vbSkyTriBot = new VertexBuffer(device, typeof(VertexPositionNormal), skyTriBotVpn.Count(), BufferUsage.WriteOnly);
            vbSkyTriBot.SetData<VertexPositionNormal>(skyTriBotVpn);
            ibSkyTriBot = new IndexBuffer(device, IndexElementSize.SixteenBits, skyTriBotIndices.Count(), BufferUsage.WriteOnly);
            ibSkyTriBot.SetData<short>(skyTriBotIndices);

            vbSkyTriSide = new VertexBuffer(device, typeof(VertexPositionNormal), skyTriSideVpn.Count(), BufferUsage.WriteOnly);
            vbSkyTriSide.SetData<VertexPositionNormal>(skyTriSideVpn);
            ibSkyTriSide = new IndexBuffer(device, IndexElementSize.SixteenBits, skyTriSideIndices.Count(), BufferUsage.WriteOnly);
            ibSkyTriSide.SetData<short>(skyTriSideIndices);
        }



        //Draws the properly layered and organised planet surface
        public void Draw(GraphicsDevice g, Matrix v, Matrix p, bool wireFrame, int step)
        {
            //Set all values in the shader
            shader.Parameters["World"].SetValue(world);
            shader.Parameters["View"].SetValue(v);
            shader.Parameters["Projection"].SetValue(p);
            shader.Parameters["xViewProjection"].SetValue(v * p);
            shader.Parameters["xLightPos"].SetValue(lightPos);
            shader.Parameters["xLightPower"].SetValue(lightPower);
            shader.Parameters["xAmbient"].SetValue(ambientPower);
           

            // The device passed in is replaced by the shader's own device, so the argument is
            // never used.
            g = shader.GraphicsDevice;

            g.SetVertexBuffer(vbPlanet);
            g.DepthStencilState = DepthStencilState.Default;
            // Culling is off because the dome is seen from inside, and islands are seen from both
            // above and below. Wireframe draws the same triangles as lines.
            g.RasterizerState = wireFrame ? wireFrameState : RasterizerState.CullNone;
            g.Indices = ibPlanet;

            shader.CurrentTechnique = shader.Techniques["Simplest"];

            //Draw each effect or technique
            foreach (EffectPass pass in shader.CurrentTechnique.Passes)
            {
                pass.Apply();
                // Without the attract flag, every layer is drawn in full. With it, step selects
                // how many layers appear.
                if (!isAttract)
                {
                    //Draws the triangles with the normal and colour found in planetVPN
                    g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyDomeVpn, 0, skyDomeVpn.Count(), skyDomeIndices, 0, numberOfSkyDomeTriangles);
                    g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, planetVpn, 0, planetVpn.Count(), planetIndices, 0, numberOfPlanetTriangles);

                    // The primitive count is the number of indices divided by 2, because each
                    // LineList segment takes two indices.
                    g.DrawUserIndexedPrimitives(PrimitiveType.LineList, planetVpnLines, 0, planetVpnLines.Count(), planetIndicesLine, 0, planetIndicesLine.Count() / 2);
                    g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyDomeVpnLines, 0, skyDomeVpnLines.Count(), skyDomeIndicesLine, 0, skyDomeIndicesLine.Count() / 2);

                    g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriTopVpn, 0, skyTriTopVpn.Count(), skyTriTopIndices, 0, numberOfSkyTriTopTriangles);
                    g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyTriTopVpnLines, 0, skyTriTopVpnLines.Count(), skyTriTopIndicesLine, 0, skyTriTopIndicesLine.Count() / 2);

                    g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriBotVpn, 0, skyTriBotVpn.Count(), skyTriBotIndices, 0, numberOfSkyTriBotTriangles);
                    g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyTriBotVpnLines, 0, skyTriBotVpnLines.Count(), skyTriBotIndicesLine, 0, skyTriBotIndicesLine.Count() / 2);

                    g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriSideVpn, 0, skyTriSideVpn.Count(), skyTriSideIndices, 0, numberOfSkyTriSideTriangles);
                    g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyTriSideVpnLines, 0, skyTriSideVpnLines.Count(), skyTriSideIndicesLine, 0, skyTriSideIndicesLine.Count() / 2);
                }
                else
                {
                    // Step 0 draws the dome only. Step 1 adds the filled planet, step 2 adds the
                    // planet outlines, and step 3 adds the filled islands without outlines. Step 4
                    // and any other value draw everything.
                    switch (step)
                    {
                        case 0:
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyDomeVpn, 0, skyDomeVpn.Count(), skyDomeIndices, 0, numberOfSkyDomeTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyDomeVpnLines, 0, skyDomeVpnLines.Count(), skyDomeIndicesLine, 0, skyDomeIndicesLine.Count() / 2);
                            break;
                        case 1:
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyDomeVpn, 0, skyDomeVpn.Count(), skyDomeIndices, 0, numberOfSkyDomeTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyDomeVpnLines, 0, skyDomeVpnLines.Count(), skyDomeIndicesLine, 0, skyDomeIndicesLine.Count() / 2);

                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, planetVpn, 0, planetVpn.Count(), planetIndices, 0, numberOfPlanetTriangles);
                            break;
                        case 2:

                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyDomeVpn, 0, skyDomeVpn.Count(), skyDomeIndices, 0, numberOfSkyDomeTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyDomeVpnLines, 0, skyDomeVpnLines.Count(), skyDomeIndicesLine, 0, skyDomeIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, planetVpn, 0, planetVpn.Count(), planetIndices, 0, numberOfPlanetTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, planetVpnLines, 0, planetVpnLines.Count(), planetIndicesLine, 0, planetIndicesLine.Count() / 2);
                            break;

                        case 3:

                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyDomeVpn, 0, skyDomeVpn.Count(), skyDomeIndices, 0, numberOfSkyDomeTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyDomeVpnLines, 0, skyDomeVpnLines.Count(), skyDomeIndicesLine, 0, skyDomeIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, planetVpn, 0, planetVpn.Count(), planetIndices, 0, numberOfPlanetTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, planetVpnLines, 0, planetVpnLines.Count(), planetIndicesLine, 0, planetIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriTopVpn, 0, skyTriTopVpn.Count(), skyTriTopIndices, 0, numberOfSkyTriTopTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriBotVpn, 0, skyTriBotVpn.Count(), skyTriBotIndices, 0, numberOfSkyTriBotTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriSideVpn, 0, skyTriSideVpn.Count(), skyTriSideIndices, 0, numberOfSkyTriSideTriangles);
                            break;

                        case 4:
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyDomeVpn, 0, skyDomeVpn.Count(), skyDomeIndices, 0, numberOfSkyDomeTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyDomeVpnLines, 0, skyDomeVpnLines.Count(), skyDomeIndicesLine, 0, skyDomeIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, planetVpn, 0, planetVpn.Count(), planetIndices, 0, numberOfPlanetTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, planetVpnLines, 0, planetVpnLines.Count(), planetIndicesLine, 0, planetIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriTopVpn, 0, skyTriTopVpn.Count(), skyTriTopIndices, 0, numberOfSkyTriTopTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyTriTopVpnLines, 0, skyTriTopVpnLines.Count(), skyTriTopIndicesLine, 0, skyTriTopIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriBotVpn, 0, skyTriBotVpn.Count(), skyTriBotIndices, 0, numberOfSkyTriBotTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyTriBotVpnLines, 0, skyTriBotVpnLines.Count(), skyTriBotIndicesLine, 0, skyTriBotIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriSideVpn, 0, skyTriSideVpn.Count(), skyTriSideIndices, 0, numberOfSkyTriSideTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyTriSideVpnLines, 0, skyTriSideVpnLines.Count(), skyTriSideIndicesLine, 0, skyTriSideIndicesLine.Count() / 2);
                            break;
                        default:
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyDomeVpn, 0, skyDomeVpn.Count(), skyDomeIndices, 0, numberOfSkyDomeTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyDomeVpnLines, 0, skyDomeVpnLines.Count(), skyDomeIndicesLine, 0, skyDomeIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, planetVpn, 0, planetVpn.Count(), planetIndices, 0, numberOfPlanetTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, planetVpnLines, 0, planetVpnLines.Count(), planetIndicesLine, 0, planetIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriTopVpn, 0, skyTriTopVpn.Count(), skyTriTopIndices, 0, numberOfSkyTriTopTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyTriTopVpnLines, 0, skyTriTopVpnLines.Count(), skyTriTopIndicesLine, 0, skyTriTopIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriBotVpn, 0, skyTriBotVpn.Count(), skyTriBotIndices, 0, numberOfSkyTriBotTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyTriBotVpnLines, 0, skyTriBotVpnLines.Count(), skyTriBotIndicesLine, 0, skyTriBotIndicesLine.Count() / 2);
                            g.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, skyTriSideVpn, 0, skyTriSideVpn.Count(), skyTriSideIndices, 0, numberOfSkyTriSideTriangles);
                            g.DrawUserIndexedPrimitives(PrimitiveType.LineList, skyTriSideVpnLines, 0, skyTriSideVpnLines.Count(), skyTriSideIndicesLine, 0, skyTriSideIndicesLine.Count() / 2);
                            break;
                    }
                }
            }
        }
    }
}
