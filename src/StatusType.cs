/*
 * Enumerations naming the watchdogs, the outcomes of an operation and the states of a serial port.
 */
using System;
using System.Threading.Tasks;

namespace eStation
{
    internal enum DogName
    {
        Network,
        Task,
        Heartbeat,
    }
    internal enum Result
    {
        OK,Timeout,Wakeup,Reset,Data,Error,Version
    }
    public enum SPStatus
    {
        Init,
        Open,
        Working,
        OTA,
        Error
    }
}
