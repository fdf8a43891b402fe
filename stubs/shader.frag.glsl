// "Simplest" (Effect "shader"), pixel stage.
varying vec4 vColour;

void main()
{
    gl_FragColor = vColour;
}
