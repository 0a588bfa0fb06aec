/*
 * Checks that TaskResult and TagResult survive a MessagePack round trip, and that these types are
 * written as positional arrays rather than keyed maps.
 */
using eStation.Entity;
using MessagePack;
using Xunit;

namespace eStation.Tests;

public class ExchangeFormatTests
{
    [Fact]
    public void ResultsTravelAsPositionalArrays()
    {
        var tag = new TagResult { TagID = "A1", Version = "2", Screen = "29", RSSI = -60, Power = 3, Temperature = 25, Token = 9 };
        var task = new TaskResult { Port = "S0", TotalCount = 2, SendCount = 1, Tags = { tag } };

        var bytes = MessagePackSerializer.Serialize(task);
        var back = MessagePackSerializer.Deserialize<TaskResult>(bytes);

        // 0x94 is a MessagePack fixarray header for four elements, so TaskResult is written as a
        // four-item array.
        Assert.Equal(0x94, bytes[0]);
        Assert.Equal(("S0", 2, 1), (back.Port, back.TotalCount, back.SendCount));
        var read = Assert.Single(back.Tags);
        Assert.Equal((tag.TagID, tag.Version, tag.Screen, tag.RSSI, tag.Power, tag.Temperature, tag.Token),
            (read.TagID, read.Version, read.Screen, read.RSSI, read.Power, read.Temperature, read.Token));

        var label = MessagePackSerializer.Serialize(new TagData { ID = "A1", Token = 9, Data = new byte[] { 5, 6 } });
        // 0x93 opens a three-element array, 0xA2 is a two-byte fixstr holding the ID, 9 is a
        // positive fixint for the token, and 0xC4 2 is a two-byte bin8 holding Data.
        Assert.Equal(new byte[] { 0x93, 0xA2, (byte)'A', (byte)'1', 9, 0xC4, 2, 5, 6 }, label);
        var data = MessagePackSerializer.Deserialize<TagData>(label);
        Assert.Equal(("A1", 9), (data.ID, data.Token));
        Assert.Equal(new byte[] { 5, 6 }, data.Data);
    }
}
