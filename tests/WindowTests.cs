/*
 * Shows two real forms, the second owned by the first, each with a random tag in its title. Each
 * test enumerates the windows and looks the forms up by title. The forms are created fresh for
 * each test and disposed after it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nsCyriVel;
using Xunit;

// Real windows on the X display (Xvfb), listed through stubs/user32.
public class WindowTests : IDisposable
{
    /// <summary>
    /// Eight hex characters of a new GUID keep the titles apart from other windows on the display.
    /// </summary>
    readonly string m_tag = Guid.NewGuid().ToString("N").Substring(0, 8);
    readonly Form m_first, m_second;

    public WindowTests()
    {
        // Manual start position makes the given Location apply, so the test expects Left 120 and
        // Top 80.
        m_first = Show(new Form { Text = "first " + m_tag, StartPosition = FormStartPosition.Manual, Location = new Point(120, 80) });
        m_second = Show(new Form { Text = "second " + m_tag, Owner = m_first });
    }

    public void Dispose()
    {
        // The owned form is disposed before its owner.
        m_second.Dispose();
        m_first.Dispose();
        Application.DoEvents();
    }

    static Form Show(Form form)
    {
        form.Show();
        // DoEvents pumps pending messages so that showing, hiding or destroying a form takes
        // effect before enumeration.
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// The optional callback sets options such as filters before the run, and every run must
    /// succeed with an empty error.
    /// </summary>
    static EnumWindows Run(Action<EnumWindows> setUp = null)
    {
        var ew = new EnumWindows();
        setUp?.Invoke(ew);
        Assert.True(ew.RunEnumWindows());
        Assert.Equal("", ew.ErrorMessage);
        return ew;
    }

    /// <summary>
    /// Casting to a nullable makes FirstOrDefault return null when no title matches, rather than a
    /// default record.
    /// </summary>
    static EnumWindowsOneData? Find(EnumWindows ew, Form form) =>
        ew.Data.Where(d => d.Name == form.Text).Cast<EnumWindowsOneData?>().FirstOrDefault();

    [Fact]
    public void ListsShownFormsWithPlacementAndOwner()
    {
        var ew = Run();
        var first = Find(ew, m_first).Value;
        var second = Find(ew, m_second).Value;
        Assert.Equal(120, first.Left);
        Assert.Equal(80, first.Top);
        // The expected width is the client width, not the outer form width.
        Assert.Equal(m_first.ClientSize.Width, first.Width);
        Assert.Equal(eShowWindowCommands.SW_SHOWNORMAL, first.ShowCmd);
        // An unowned window counts as its own root owner.
        Assert.Equal(first.WindowHandle, first.ParentWindowHandle);
        Assert.Equal(first.WindowHandle, second.ParentWindowHandle);
    }

    [Fact]
    public void HiddenFormIsListedOnlyWhenInvisibleWindowsAreKept()
    {
        m_second.Hide();
        Application.DoEvents();
        Assert.Null(Find(Run(), m_second));
        Assert.NotNull(Find(Run(ew => ew.IgnoreInvisibleWindow = false), m_second));
    }

    [Fact]
    public void ClassFilterKeepsOnlyListedClasses()
    {
        // The class name comes from an unfiltered run rather than being written into the test.
        string className = Find(Run(), m_first).Value.ClassName;
        Assert.NotNull(Find(Run(ew => ew.ValidClassNameList.Add(className)), m_first));
        var none = Run(ew => ew.ValidClassNameList.Add("NoSuchClass" + m_tag));
        Assert.Null(Find(none, m_first));
        Assert.Null(Find(none, m_second));

        // ClearData leaves the filter in place, so the rerun still excludes the form.
        none.ClearData();
        Assert.True(none.RunEnumWindows());
        Assert.Null(Find(none, m_first));
    }
}
