// Stand-ins for what the game takes from beside the Unity engine, which can't run here: the UI text,
// the ads service's show options, UnityScript's Array and Unity's camera-follow script, with only
// the members that the game's scripts use.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.Advertisements
{
    public class ShowOptions { }
}

namespace UnityScript.Lang
{
    /// <summary>A list of objects indexed by int that grows when an index past its end is set.</summary>
    public class Array
    {
        readonly System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();

        public object this[int index]
        {
            get { return items[index]; }
            set
            {
                while (items.Count <= index) items.Add(null);
                items[index] = value;
            }
        }
    }
}

/// <summary>Unity's camera-follow script; the game only switches it on and off.</summary>
public class SmoothFollow : UnityEngine.MonoBehaviour { }
