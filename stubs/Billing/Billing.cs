// Stand-in for the carrier billing SDK: the calls the game makes. No payment is ever taken: every payment answers
// unpaid, unless a test sets CmBillingAndroid.Paid itself.
using System;
using UnityEngine;

public class CmBillingAndroid
{
	public static readonly CmBillingAndroid Instance = new CmBillingAndroid ();
	/// <summary>Only a test sets this; while it is true, payments answer paid.</summary>
	public static bool Paid;

	public void ShowMoreGames () { Console.WriteLine ("[billing] ShowMoreGames"); }

	/// <summary>Asks the player to pay for an item; the answer (paid or not) comes at once.</summary>
	public void Pay (int item, Action<bool> answer) {
		Console.WriteLine ("[billing] pay for item " + item + ": " + (Paid ? "paid" : "unpaid"));
		answer (Paid);
	}
}

public class BuyTools
{
	public static readonly BuyTools Instance = new BuyTools ();

	/// <summary>The SDK's exit: the player confirms and the game quits.</summary>
	public void doExit () {
		Console.WriteLine ("[billing] doExit");
		Application.Quit ();
	}
}
