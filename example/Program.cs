/*
 * Lists the top-level windows for the class names given as command-line arguments, sorted by
 * window text. Each window prints as one line: handle, root owner, class, quoted text, normal
 * bounds and show state. Any error message comes last.
 */
using System;
using nsCyriVel;

/// <summary>引数のクラス名のトップレベルウインドウを一覧表示する例です。</summary>
class Program
{
    static void Main(string[] aszArgs)
    {
        EnumWindows cEnumWindows = new EnumWindows();
        cEnumWindows.ValidClassNameList.AddRange(aszArgs);
        cEnumWindows.RunEnumWindows();
        // Sorting runs after enumeration because the list is empty until RunEnumWindows fills it.
        cEnumWindows.Sort();
        foreach (EnumWindowsOneData tyOne in cEnumWindows.Data)
        {
            Console.WriteLine("{0} {1} {2} \"{3}\" {4} {5} {6} {7} {8}", tyOne.WindowHandle, tyOne.ParentWindowHandle,
                tyOne.ClassName, tyOne.Name, tyOne.Left, tyOne.Top, tyOne.Width, tyOne.Height, tyOne.ShowCmd);
        }
        // The error is printed after the list, so whatever was collected is still shown.
        if (cEnumWindows.ErrorMessage != "")
        {
            Console.WriteLine(cEnumWindows.ErrorMessage);
        }
    }
}
