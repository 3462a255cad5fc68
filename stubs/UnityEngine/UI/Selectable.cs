// Stand-in for the engine's UI controls (namespace UnityEngine.UI). Nothing is clicked here: the host
// presses buttons by sending their handler; controls hold their values, and setting a Dropdown's value
// or an InputField's text calls its onValueChanged listeners as the engine does.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
	}

	public class Button : Selectable
	{
	}

	public class Toggle : Selectable
	{
		public bool isOn;
	}

	public class Scrollbar : Selectable
	{
		public float value;
	}

	public class ScrollRect : MonoBehaviour
	{
	}

	public class Dropdown : Selectable
	{
		public class OptionData
		{
			public string text;
			public OptionData(string text) { this.text = text; }
		}

		public class DropdownEvent : UnityEvent<int> { }

		public Text captionText;
		public List<OptionData> options = new List<OptionData>();
		public DropdownEvent onValueChanged = new DropdownEvent();
		int m_value;

		public int value
		{
			get { return m_value; }
			set
			{
				if (options.Count == 0) return;
				value = Mathf.Clamp(value, 0, options.Count - 1);
				if (value == m_value) return;
				m_value = value;
				RefreshShownValue();
				onValueChanged.Invoke(m_value);
			}
		}

		public void RefreshShownValue()
		{
			if (captionText != null && m_value < options.Count) captionText.text = options[m_value].text;
		}

		void Start() { RefreshShownValue(); }
	}

	public class InputField : Selectable
	{
		public class OnChangeEvent : UnityEvent<string> { }

		public OnChangeEvent onValueChanged = new OnChangeEvent();
		string m_text = "";

		public string text
		{
			get { return m_text; }
			set
			{
				value = value ?? "";
				if (value == m_text) return;
				m_text = value;
				onValueChanged.Invoke(m_text);
			}
		}
	}
}
