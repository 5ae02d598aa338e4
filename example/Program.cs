using System;
using UnityEngine;

// The start: reads one command a line and prints the state after each; Quit or the end of input ends it.
Oyun oyun = new Oyun();
oyun.Kare();
Console.WriteLine(oyun.Durum());
string satir;
while (!Application.quitRequested && (satir = Console.ReadLine()) != null)
{
	if (Console.IsInputRedirected)
	{
		Console.WriteLine("> " + satir);
	}
	oyun.Komut(satir);
	Console.WriteLine(oyun.Durum());
}
