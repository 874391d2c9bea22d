/*
 * Keeps one static ClientInterface reference that any code can read or replace.
 */
using DebugInterface;

class ClientHolder
{
    public static ClientInterface singletonClient;
}
