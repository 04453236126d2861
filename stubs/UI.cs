// Stand-in for the game engine's UI controls (UnityEngine.UI) and for the two namespaces that the
// game's files only import (UnityEngine.SceneManagement, UnityEngine.EventSystems). The controls hold
// what they show; nothing is drawn. Pressing a button is calling the method its OnClick names.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}

	public class Scrollbar : Behaviour
	{
		public float size;
	}

	public class Slider : Behaviour
	{
		public float maxValue = 1;
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
	}
}
