// Stand-in for the missing .fx source, which mgcb cannot compile here; Content.targets wraps it.
// "Simplest" (Effect "shader"), pixel stage.
varying vec4 vColour;

void main()
{
    gl_FragColor = vColour;
}
