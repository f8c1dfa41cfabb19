/*
 * Tests the list-editing members of EnumWindows with hand-built records, without enumerating real
 * windows.
 */
using nsCyriVel;
using Xunit;

public class ListTests
{
    /// <summary>
    /// Only Name is set, so every other field keeps its default.
    /// </summary>
    static EnumWindowsOneData Item(string name) => new EnumWindowsOneData { Name = name };

    [Fact]
    public void AddRemoveIndexerAndClearEditTheList()
    {
        var ew = new EnumWindows();
        // On an empty list RemoveLast returns 0, and each Add returns the new count.
        Assert.Equal(0, ew.RemoveLast());
        Assert.Equal(1, ew.Add(Item("a")));
        Assert.Equal(2, ew.Add(Item("b")));
        // Each Add also appends a true to ValidData.
        Assert.Equal(new[] { true, true }, ew.ValidData);

        Assert.Equal("b", ew[1].Name);
        // An out-of-range index in either direction reads back a default record, so its Name is
        // null.
        Assert.Null(ew[2].Name);
        Assert.Null(ew[-1].Name);
        ew[1] = Item("c");
        // Writing past the end does not grow the list; DataCount stays 2.
        ew[2] = Item("d");
        Assert.Equal("c", ew[1].Name);
        Assert.Equal(2, ew.DataCount);

        Assert.Equal(1, ew.RemoveLast());
        Assert.Single(ew.ValidData);
        Assert.Equal("a", ew[0].Name);

        ew.ValidClassNameList.Add("xterm");
        // ClearData keeps the class filter; only AllClear empties it as well.
        ew.ClearData();
        Assert.Empty(ew.Data);
        Assert.Empty(ew.ValidData);
        Assert.Single(ew.ValidClassNameList);
        ew.AllClear();
        Assert.Empty(ew.ValidClassNameList);
    }

    [Fact]
    public void SortOrdersByName()
    {
        var ew = new EnumWindows();
        ew.Add(Item("b"));
        ew.Add(Item("c"));
        ew.Add(Item("a"));
        Assert.True(ew.Sort());
        Assert.Equal(new[] { "a", "b", "c" }, ew.Data.ConvertAll(d => d.Name));
    }
}
