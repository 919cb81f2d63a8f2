// Stand-in for Unity's UI components (UnityEngine.UI): they hold what the scripts set and read.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Slider : Behaviour
    {
        float current;

        public SliderEvent onValueChanged = new SliderEvent();

        /// <summary>Setting a different value fires onValueChanged.</summary>
        public float value
        {
            get { return current; }
            set { if (current == value) return; current = value; onValueChanged.Invoke(value); }
        }

        public class SliderEvent
        {
            Action<float> listeners;

            public void AddListener(Action<float> call) { listeners += call; }

            internal void Invoke(float value) { listeners?.Invoke(value); }
        }
    }

    public class Toggle : Behaviour
    {
        public bool isOn = true;
    }
}
