// Stand-in for Unity's UI components (UnityEngine.UI) and their events (UnityEngine.Events): they
// hold what the scripts set and read.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        Action<T0> listeners;

        public void AddListener(Action<T0> call) { listeners += call; }

        public void Invoke(T0 arg0) { listeners?.Invoke(arg0); }
    }
}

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

        public class SliderEvent : Events.UnityEvent<float> { }
    }

    public class Toggle : Behaviour
    {
        bool on = true;

        public ToggleEvent onValueChanged = new ToggleEvent();

        /// <summary>A tap flips it; setting a different value fires onValueChanged.</summary>
        public bool isOn
        {
            get { return on; }
            set { if (on == value) return; on = value; onValueChanged.Invoke(value); }
        }

        public class ToggleEvent : Events.UnityEvent<bool> { }
    }
}
