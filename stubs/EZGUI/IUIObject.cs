// Stand-in for the EZ GUI toolkit: the type under which controls reach their delegates.
public interface IUIObject
{
}
