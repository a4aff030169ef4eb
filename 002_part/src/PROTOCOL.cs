// using PROTOCOL; in CongratsHandler.cs names this namespace; nothing of it is used there.
namespace PROTOCOL
{
}
