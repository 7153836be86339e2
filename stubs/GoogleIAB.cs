// Stand-in for the store's billing SDK (GoogleIAB): it prints and keeps the product asked for and
// always answers unpaid, so nothing is bought or granted.
using UnityEngine;

public class GoogleIAB
{
	static GoogleIAB instance = new GoogleIAB();
	public static GoogleIAB Instance() { return instance; }
	public void Purchase(string product, object listener)
	{
		Engine.Ask("GoogleIAB Purchase " + product + ": unpaid");
	}
}
