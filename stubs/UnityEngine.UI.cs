// Stand-in for Unity's UI (UnityEngine.UI): the widgets' values only, since nothing is drawn here.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Slider : Behaviour {
		public float value;
	}

	public class Toggle : Behaviour {
		public bool isOn;
	}

	public class Button : Behaviour { }
}
