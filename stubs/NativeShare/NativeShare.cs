// Stand-in for the phone's native share sheet (a device): prints the text and whether an image came with it.
using UnityEngine;

public static class NativeShare
{
	public static void Share(string text, Texture2D image)
	{
		Engine.Print("Share: " + text + (image != null ? " [image]" : ""));
	}
}
