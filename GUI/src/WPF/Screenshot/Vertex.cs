/*
 * Packs a 3D position followed by a 2D texture coordinate, in declared order, for native interop.
 */
using System;
using System.Runtime.InteropServices;
using SharpDX;

namespace GUI.WPF.Screenshot
{
	[StructLayout(LayoutKind.Sequential)]
	[Serializable]
	internal struct Vertex
	{
		public Vector3 Pos;

		public Vector2 TexCoord;
	}
}
