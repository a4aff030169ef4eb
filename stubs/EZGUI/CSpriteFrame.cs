// Stand-in for the EZ GUI toolkit: a sprite frame (only named by ISpriteAggregator; the files
// call none of its members).
public class CSpriteFrame
{
}
