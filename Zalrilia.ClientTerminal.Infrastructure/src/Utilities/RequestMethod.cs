/*
 * Two-member enum whose members Get and Post take values 0 and 1.
 */
namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    public enum RequestMethod
    {
        Get,
        Post
    }
}
