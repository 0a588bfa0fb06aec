/*
 * Lists the connection states tracked for a client, from Init to Error.
 */
using System.Collections.Concurrent;
using System.Text.Json.Serialization;
namespace eStation.Entity
{
    public enum ClientStatus
    {
        Init,
        Connect,
        Disconnect,
        Duplicate,
        Error
    }
}
