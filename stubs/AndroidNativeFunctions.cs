// Stand-in for the AndroidNativeFunctions plug-in's list dialog: the title and the numbered items go to
// standard output, the chosen number comes from standard input, and the action gets that item's text.
using System;
using UnityEngine.Events;

public static class AndroidNativeFunctions
{
    /// <summary>At the end of input nothing is chosen and the action is not called.</summary>
    public static void ShowAlertList(string title, string[] list, UnityAction<string> action)
    {
        Console.WriteLine(title);
        for (int i = 0; i < list.Length; i++)
            Console.WriteLine("  " + (i + 1) + ". " + list[i]);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            if (int.TryParse(line.Trim(), out int choice) && choice >= 1 && choice <= list.Length)
            {
                action(list[choice - 1]);
                return;
            }
            Console.WriteLine("choose 1 to " + list.Length);
        }
    }
}
