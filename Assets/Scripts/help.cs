using UnityEngine;
using System;

/// <summary>
/// Line drawing for the IMGUI screens. A line is a texture stretched along it: the GUI matrix is
/// turned about the start by the line's angle, a rect as long as the line and as wide as the
/// stroke is drawn from the start, and the matrix is put back.
/// </summary>
public class help {
	// The one-pixel texture of the last colour drawn, kept so a colour costs one texture, not
	// one per line per frame.
	Texture2D colourTexture;
	Color textureColour;

	public void DrawLine(Vector2 pointA, Vector2 pointB, Texture2D texture, int width) {
		Matrix4x4 matrix = GUI.matrix;
		float dx = pointB.x - pointA.x;
		float dy = pointB.y - pointA.y;
		// GUI y grows downward, so a positive angle turns the line clockwise on screen.
		float angle = (float)(Math.Atan2(dy, dx) * 180.0 / Math.PI);
		float length = (float)Math.Sqrt(dx * dx + dy * dy);
		GUIUtility.RotateAroundPivot(angle, pointA);
		GUI.DrawTexture(new Rect(pointA.x, pointA.y - width / 2f, length, width), texture);
		GUI.matrix = matrix;
	}

	public void DrawLine(Vector2 pointA, Vector2 pointB, Color colour, int width) {
		if(colourTexture == null || textureColour.r != colour.r || textureColour.g != colour.g || textureColour.b != colour.b || textureColour.a != colour.a) {
			colourTexture = new Texture2D(1, 1);
			colourTexture.SetPixel(0, 0, colour);
			colourTexture.Apply();
			textureColour = colour;
		}
		DrawLine(pointA, pointB, colourTexture, width);
	}
}
