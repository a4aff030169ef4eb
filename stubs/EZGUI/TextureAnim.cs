// Stand-in for the EZ GUI toolkit: a sprite animation (only named by ISpritePackable; the files
// call none of its members).
public class TextureAnim
{
}
