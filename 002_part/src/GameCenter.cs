// using GameCenter; in MultiPlayerUIHandler.cs names this namespace; nothing of it is used there.
namespace GameCenter
{
}
