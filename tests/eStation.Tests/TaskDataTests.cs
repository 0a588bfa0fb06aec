/*
 * Checks how TaskData batches labels: the header it builds, the joined data, the count and byte
 * limits, and the reset done by GetEmptyResults.
 */
using System;
using System.Linq;
using eStation.Entity;
using Xunit;

namespace eStation.Tests;

public class TaskDataTests
{
    private static TagData Label(int size, byte fill = 1, string id = "T") =>
        new() { ID = id, Token = 7, Data = Enumerable.Repeat(fill, size).ToArray() };

    [Fact]
    public void HeaderAndDataDescribeTheBatch()
    {
        var task = new TaskData();
        Assert.True(task.AddTagData(Label(1000, 1)));
        Assert.True(task.AddTagData(Label(2, 2)));

        // After the four fixed bytes, 0x0003EA is 1002, the summed data of both labels, and the
        // final 0x0002 is the label count.
        Assert.Equal(new byte[] { 64, 64, 27, 35, 0x00, 0x03, 0xEA, 0, 0, 0x00, 0x02 }, task.GetHeader());
        Assert.Equal(Label(1000, 1).Data.Concat(Label(2, 2).Data), task.GetData());
    }

    [Fact]
    public void BatchLimitsRefuseWithoutChange()
    {
        var task = new TaskData();
        Assert.Empty(task.GetHeader());

        for (var i = 0; i < 69; i++)
            Assert.True(task.AddTagData(Label(1)));
        // A 70th label is refused, and Count and Size stay as they were.
        Assert.False(task.AddTagData(Label(1)));
        Assert.Equal((69, 69), (task.Count, task.Size));

        task.Clear();
        Assert.True(task.AddTagData(Label(1048576 - 10)));
        // 11 more bytes would go past 1048576 and are refused, while exactly 10 reaches that limit
        // and is accepted.
        Assert.False(task.AddTagData(Label(11)));
        Assert.Equal((1, 1048576 - 10), (task.Count, task.Size));
        Assert.True(task.AddTagData(Label(10)));
    }

    [Fact]
    public void EmptyResultsNameEachUnansweredLabel()
    {
        var task = new TaskData();
        task.AddTagData(Label(3, id: "A1"));
        task.AddTagData(Label(3, id: "B2"));

        var results = task.GetEmptyResults();

        Assert.Equal(new[] { "A1", "B2" }, results.Select(r => r.TagID));
        // Each placeholder keeps its label's token, and GetEmptyResults also empties the batch, so
        // a second call returns nothing.
        Assert.All(results, r => Assert.Equal((7, -256), (r.Token, r.RSSI)));
        Assert.Equal((0, 0), (task.Count, task.Size));
        Assert.Empty(task.GetEmptyResults());
    }
}
