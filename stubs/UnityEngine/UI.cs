// Stand-in for Unity's UI package (UnityEngine.UI): the components the game sets, with their values kept.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}

	public class RawImage : Graphic
	{
		public Texture texture { get; set; }
		public void SetNativeSize() { }
	}

	public class Slider : Behaviour
	{
		public float value { get; set; }
	}

	public class CanvasScaler : Behaviour
	{
		public float matchWidthOrHeight { get; set; }
	}
}
