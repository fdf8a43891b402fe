// Stand-in for the missing .fx source, which mgcb cannot compile here; Content.targets wraps it.
// "PointSprites" (Effect "effects"), pixel stage: the sprite's texture, xTexture.
uniform sampler2D xTextureSampler;
varying vec2 vTexCoord;

void main()
{
    gl_FragColor = texture2D(xTextureSampler, vTexCoord);
}
