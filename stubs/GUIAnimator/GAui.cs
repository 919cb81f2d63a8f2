// Replacement for the GUI Animator asset (GAui, GUIAnimSystem): moving a panel in shows its object,
// moving it out hides it. There is no animation to run and no raycaster: the host clicks directly.
using UnityEngine;

public class GAui : MonoBehaviour
{
    public void MoveIn(GUIAnimSystem.eGUIMove guiMove) { gameObject.SetActive(true); }

    public void MoveOut(GUIAnimSystem.eGUIMove guiMove) { gameObject.SetActive(false); }
}

public class GUIAnimSystem
{
    public enum eGUIMove { Self, SelfAndChildren }

    public static GUIAnimSystem Instance { get; } = new GUIAnimSystem();

    public bool m_AutoAnimation = true;

    public void SetGraphicRaycasterEnable(Canvas canvas, bool enable) { }
}
