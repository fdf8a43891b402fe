// Stand-in for the missing .fx source, which mgcb cannot compile here; Content.targets wraps it.
// "PointSprites" (Effect "effects"), vertex stage: all six vertices of a sprite sit at its centre;
// the texture coordinate picks the corner of a quad of side xPointSpriteSize facing the camera.
uniform vec4 vs_uniforms_vec4[15];
#define xWorld mat4(vs_uniforms_vec4[0], vs_uniforms_vec4[1], vs_uniforms_vec4[2], vs_uniforms_vec4[3])
#define xView mat4(vs_uniforms_vec4[4], vs_uniforms_vec4[5], vs_uniforms_vec4[6], vs_uniforms_vec4[7])
#define xProjection mat4(vs_uniforms_vec4[8], vs_uniforms_vec4[9], vs_uniforms_vec4[10], vs_uniforms_vec4[11])
#define xCamPos vs_uniforms_vec4[12].xyz
#define xCamUp vs_uniforms_vec4[13].xyz
#define xPointSpriteSize vs_uniforms_vec4[14].x

attribute vec4 vs_v0; // Position
attribute vec4 vs_v1; // TextureCoordinate
varying vec2 vTexCoord;

void main()
{
    vec3 centre = (vs_v0 * xWorld).xyz;
    vec3 eye = centre - xCamPos;
    vec3 side = normalize(cross(eye, xCamUp));
    vec3 up = normalize(cross(side, eye));

    vec3 corner = centre + (vs_v1.x - 0.5) * xPointSpriteSize * side
                         + (0.5 - vs_v1.y) * xPointSpriteSize * up;
    gl_Position = vec4(corner, 1.0) * xView * xProjection;
    // XNA's depth runs 0..w, OpenGL clips at -w..w.
    gl_Position.z = gl_Position.z * 2.0 - gl_Position.w;
    vTexCoord = vs_v1.xy;
}
