// Stand-in for the NGUI widgets: only the fields that the game's scripts set. It draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour {
    public string text;
}

public class UI2DSprite : MonoBehaviour {
    public Sprite sprite2D;
}
