// Stand-in for the missing .fx source, which mgcb cannot compile here; Content.targets wraps it.
// "Simplest" (Effect "shader"), vertex stage: World, then xViewProjection; the vertex's colour lit
// by a point light at xLightPos scaled by xLightPower, plus xAmbient.
uniform vec4 vs_uniforms_vec4[11];
#define World mat4(vs_uniforms_vec4[0], vs_uniforms_vec4[1], vs_uniforms_vec4[2], vs_uniforms_vec4[3])
#define xViewProjection mat4(vs_uniforms_vec4[4], vs_uniforms_vec4[5], vs_uniforms_vec4[6], vs_uniforms_vec4[7])
#define xLightPos vs_uniforms_vec4[8].xyz
#define xLightPower vs_uniforms_vec4[9].x
#define xAmbient vs_uniforms_vec4[10].x

attribute vec4 vs_v0; // Position
attribute vec4 vs_v1; // Normal
attribute vec4 vs_v2; // Color
varying vec4 vColour;

void main()
{
    // The matrices arrive column by column, so a row vector times them works as in XNA.
    vec4 worldPosition = vs_v0 * World;
    gl_Position = worldPosition * xViewProjection;
    // XNA's depth runs 0..w, OpenGL clips at -w..w.
    gl_Position.z = gl_Position.z * 2.0 - gl_Position.w;

    vec3 normal = (vec4(vs_v1.xyz, 0.0) * World).xyz;
    vec3 toLight = normalize(xLightPos - worldPosition.xyz);
    float diffuse = max(dot(normal, toLight), 0.0) * xLightPower;
    vColour = vec4(vs_v2.rgb * (diffuse + xAmbient), 1.0);
}
