/*
 * Stand-in for the app store's billing service, which cannot be reached here. It always answers
 * unpaid, on the next frame, as a store answers later; only code among the tests may set it to
 * answer paid.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("Program.Tests")]

public static class Billing
{
    internal static bool answersPaid;

    public static void Buy(int item, Action<bool> answer)
    {
        Engine.Print("Store: buy item " + item);
        Engine.NextFrame(() => answer(answersPaid));
    }
}
