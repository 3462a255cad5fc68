using UnityEngine;

// The skip-level page of the in-game screens. GameController keeps a reference to it
// (skipLvlRef) but nothing in the game opens it or calls it.
public class SkipLevel_BM : MonoBehaviour {
}
